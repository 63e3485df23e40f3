/*
 * Loads the hosts file into the text box when the form opens, and writes the box's text back over
 * that file when the button is clicked. The path is chosen once per instance from the OS platform.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GoogleEarthApp
{
    // 显示系统的hosts文件，修改后保存回去（谷歌地球用）
    public partial class 更新谷歌地球hosts : Form
    {
        // hosts文件的位置：Unix为/etc/hosts，Windows为%SystemRoot%\System32\drivers\etc\hosts
        public string hostsFile = Environment.OSVersion.Platform == PlatformID.Unix
            ? "/etc/hosts"
            : Environment.GetEnvironmentVariable("SystemRoot") + "\\System32\\drivers\\etc\\hosts";

        public 更新谷歌地球hosts()
        {
            InitializeComponent();
        }

        private void 更新谷歌地球hosts_Load(object sender, EventArgs e)
        {
            textBox1.Text = File.ReadAllText(hostsFile);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            保存hosts();
            MessageBox.Show("hosts文件已保存！");
        }

        // 把文本框中的内容写回hostsFile
        public void 保存hosts()
        {
            // Replaces the whole file with the box's text, so anything changed on disk since load
            // is overwritten.
            File.WriteAllText(hostsFile, textBox1.Text);
        }
    }
}
