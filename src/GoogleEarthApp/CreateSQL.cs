/*
 * A query window over one table of an Access file. CreateSQL_Load fills the field list from
 * testColumn, RunQuery runs a one-condition select and binds the result to the grid, and
 * ShowInGoogleEarth hands that grid's table to GoogleEarthKml. The caller must set datapath,
 * tablename, testColumn and the KML fields before Show, and a query must run before display.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace GoogleEarthApp
{
    /// <summary>
    /// 逻辑查询: 选择字段、运算符和值，查询数据库中的一个表，结果可在谷歌地球中显示
    /// </summary>
    public partial class CreateSQL : Form
    {
        public string[] testColumn;
        public EARTHLib.ApplicationGEClass GeApp;
        public string datapath;
        public string tablename;
        public int innertextstartnumber;
        public string inifile;
        /// <summary>
        /// A fixed file in the user's application data folder, rewritten on every display.
        /// </summary>
        public string tempkml = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\aaaabbbbccccquery.kml";

        public CreateSQL()
        {
            InitializeComponent();
        }

        private void CreateSQL_Load(object sender, EventArgs e)
        {
            // 字段名由调用者在Show()之前设置
            comboBox1.Items.AddRange(testColumn);
            // Guards against an empty field list; comboBox2 always has its five operators, so
            // index 0 selects "=".
            if (comboBox1.Items.Count > 0) comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            RunQuery(comboBox1.Text, comboBox2.Text, textBox1.Text);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ShowInGoogleEarth();
        }

        /// <summary>
        /// select * from [tablename] where [column] op ?，值作为参数传入；结果显示在表格中
        /// </summary>
        public DataTable RunQuery(string column, string op, string value)
        {
            DataTable dt = new DataTable();
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + datapath);
            conn.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand("select * from [" + tablename + "] where [" + column + "] " + op + " ?", conn);
                // For like, the value is wrapped for a substring match, so abc becomes %abc%. Jet
                // OLE DB binds parameters by position to ?, so the name @value is not matched.
                cmd.Parameters.AddWithValue("@value", op == "like" ? "%" + value + "%" : value);
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    dt.Load(reader);
                }
            }
            finally
            {
                conn.Close();
            }
            dataGridView1.DataSource = dt;
            return dt;
        }

        /// <summary>
        /// 把查询结果写成KML并在谷歌地球中打开，返回打开的文件
        /// </summary>
        public string ShowInGoogleEarth()
        {
            return GoogleEarthKml.Show((DataTable)dataGridView1.DataSource, GeApp, tablename, inifile, innertextstartnumber, tempkml);
        }
    }
}
