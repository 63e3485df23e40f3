/*
 * Shows full-text search results that the caller has already placed in dataGridView2, and sends
 * them to Google Earth through GoogleEarthKml using public fields set beforehand. The KML goes to
 * a fixed file in the user's application data folder and is rewritten on each call.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GoogleEarthApp
{
    /// <summary>
    /// 全文搜索结果: 调用者在Show()之前填好dataGridView2，结果可在谷歌地球中显示
    /// </summary>
    public partial class FullSearchResult : Form
    {
        public EARTHLib.ApplicationGEClass GeApp;
        public string tablename;
        public int innertextstartnumber;
        public string inifile;
        public string tempkml = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\aaaabbbbccccsearch.kml";

        public FullSearchResult()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ShowInGoogleEarth();
        }

        /// <summary>
        /// 把搜索结果写成KML并在谷歌地球中打开，返回打开的文件
        /// </summary>
        public string ShowInGoogleEarth()
        {
            return GoogleEarthKml.Show((DataTable)dataGridView2.DataSource, GeApp, tablename, inifile, innertextstartnumber, tempkml);
        }
    }
}
