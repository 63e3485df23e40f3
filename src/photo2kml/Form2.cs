/*
 * Registration window. It shows this machine's code from SoftReg and checks a typed registration
 * code against the three codes SoftReg derives with seeds "1", "2" and "3". A matching code is
 * recorded as a registry subkey under the current user.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace photo2kml
{
    /// <summary>
    /// 注册窗口
    /// </summary>
    public partial class Form2 : Form
    {
        private SoftReg sr = new SoftReg();

        public Form2()
        {
            InitializeComponent();
            textBox1.Text = sr.GetMNum();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            register(textBox2.Text.Trim());
        }

        // 注册码正确时写入 HKCU\SOFTWARE\txzdqrj\txzdqrj.INI 的子键
        public bool register(string code)
        {
            // Comparison is exact and case-sensitive. The codes from SoftReg are upper-case hex,
            // and the typed text is only trimmed.
            if (code == sr.GetRNum1("1") || code == sr.GetRNum1("2") || code == sr.GetRNum1("3"))
            {
                // The code itself becomes the name of the created subkey. The form closes only on
                // success and stays open after a wrong code.
                Registry.CurrentUser.OpenSubKey("SOFTWARE", true).CreateSubKey("txzdqrj").CreateSubKey("txzdqrj.INI").CreateSubKey(code);
                MessageBox.Show("注册成功，请重新启动软件！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return true;
            }
            MessageBox.Show("注册码错误！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
