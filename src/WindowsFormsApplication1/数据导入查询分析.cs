using KML处理专家;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ADOX;
using GMap.NET.WindowsForms;
using AccessDb;

namespace WindowsFormsApplication1
{
    public partial class 数据导入查询分析 : Form
    {
        /// <summary>
        /// Map control that receives the tables. Nothing in this class assigns it, so the code that
        /// creates the form must set it before openkmlorkmzfile or the three 导出…到地图 handlers run.
        /// </summary>
        public Map__text.mapcontrol buggis;
        /// <summary>
        /// Win32 ShowWindow. Load_1 calls it with nCmdShow 0 (SW_HIDE) on GeApp's main window
        /// handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
        /// <summary>
        /// Created with the form. The unshown Load handler, openkml and the point and line
        /// double-click handlers each replace it with a new instance. The query windows receive
        /// whichever instance is current at the moment they are opened.
        /// </summary>
        public EARTHLib.ApplicationGEClass GeApp = new EARTHLib.ApplicationGEClass();
        AutoSizeFormClass asc = new AutoSizeFormClass();
        /// <summary>
        /// One instance serves the whole form. The three grid double-click handlers call its create
        /// methods, and each call writes over the same tempkml.
        /// </summary>
        EXCEL转KML高级模式通用版本.Form1 exceltokml = new EXCEL转KML高级模式通用版本.Form1();
        string currentdatabase;
        /// <summary>
        /// Scratch KML in the roaming application data folder, shared by all three double-click
        /// handlers, so each preview replaces the one before it.
        /// </summary>
        public string tempkml = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\aaaabbbbcccc.kml";
        /// <summary>
        /// Opened with write access as the form is built. CreateSubKey makes both subkeys under
        /// HKCU\SOFTWARE if they are absent, so the key exists even on a first run. The unshown
        /// Load handler compares its subkey names with sr.GetRNum1("3").
        /// </summary>
        Microsoft.Win32.RegistryKey retkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE", true).CreateSubKey("txzdqrj").CreateSubKey("txzdqrj.INI");
        /// <summary>
        /// The unshown Load handler compares each serial that matchDriveLetterWithSerial returns
        /// with these entries using exact, case-sensitive Equals.
        /// </summary>
        string[] usbserailnumberList = { "20131230001636C" };
        photo2kml.SoftReg sr = new photo2kml.SoftReg();

        /// <summary>
        /// Fixed database in the startup folder. Only the one-argument pointdatatabletoaccess
        /// writes to it.
        /// </summary>
        public string accessdb = Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "经纬度数据.mdb";
        /// <summary>
        /// Current tables in point, line, polygon order. The open methods and the list double click
        /// replace or refill it, and the map export menus index it directly, so those menus need an
        /// earlier open to have filled it.
        /// </summary>
        public List<DataTable> ldt = new List<DataTable>();
        /// <summary>
        /// dt1 to dt3 are set only by the cache branch of openkmlorkmzfile, which also adds them to
        /// ldt in the same order.
        /// </summary>
        public DataTable dt1;
        public DataTable dt2;
        public DataTable dt3;
        /// <summary>
        /// One connection shared by GetTableColumn and GetTableColumndt. Each of them sets
        /// ConnectionString, opens it and closes it in finally. ConnectionString can only be
        /// changed while the connection is closed, so the two calls must not overlap.
        /// </summary>
        System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
        /// <summary>
        /// Never placed on the form. It only carries a single-row table into exceltokml's create
        /// methods, which take a grid as their input.
        /// </summary>
        DataGridView tempdgv = new DataGridView();

        public 数据导入查询分析()
        {
            InitializeComponent();
            // This static flag switches off the cross-thread check for every control in the
            // process, not only for this form.
            Control.CheckForIllegalCrossThreadCalls = false; //跨线程调用


        }

        /// <summary>
        /// Wipes savedir and everything under it first, so no file from an earlier KMZ is left to
        /// be picked up as the .kml. Each entry is then extracted on its own. An entry that throws
        /// is skipped and the rest are still extracted.
        /// </summary>
        public void unzip(string zipfilepath, string savedir)
        {
            if (System.IO.Directory.Exists(savedir))
            {
                DirectoryInfo root = new DirectoryInfo(savedir);
                root.Delete(true);
            }

            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(zipfilepath))
            {

                foreach (Ionic.Zip.ZipEntry e in zip)
                {
                    try
                    {
                        // Entries whose resolved path leaves savedir are skipped without any
                        // message.
                        if (!entryStaysInside(savedir, e.FileName))
                        {
                            continue;
                        }
                        e.Extract(savedir);
                    }
                    catch { }
                }
            }


        }

        /// <summary>
        /// Resolves savedir to a full path ending in a separator, so a root of C:\app\tempkmz\ does
        /// not match C:\app\tempkmz2\x.kml. The entry is combined and normalized before the prefix
        /// test, so "..\x.kml" resolves to C:\app\x.kml and fails. An empty savedir counts as the
        /// current directory. The comparison ignores case.
        /// </summary>
        private static bool entryStaysInside(string savedir, string entryName)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(savedir) ? "." : savedir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string target = Path.GetFullPath(Path.Combine(root, entryName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Same read as openkmlorkmzfile, but without the cache check. It writes only the point
        /// table, through the 18-column overload, into the fixed accessdb, and it leaves
        /// currentdatabase unchanged. The chosen file must end in .kml or .kmz, because the three
        /// tables are read by index afterwards.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ACCESS连接类.ConnDbForAcccess db1 = new ACCESS连接类.ConnDbForAcccess(Application.StartupPath + Path.DirectorySeparatorChar + "经纬度数据库.mdb");

            List<DataTable> datatablelist = null;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {


                XmlExplorer.Controls.TabbedXmlExplorerWindow tb = new XmlExplorer.Controls.TabbedXmlExplorerWindow();
                tb.WindowState = FormWindowState.Minimized;
                // The explorer window is shown minimized while it parses and is hidden again once
                // the grids are bound.
                tb.Show();
                string kmlpath = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";

                if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                {
                    unzip(openFileDialog1.FileName, kmlpath);


                    DirectoryInfo d = new DirectoryInfo(kmlpath);
                    FileInfo[] fileInfo = d.GetFiles();

                    // Only the top folder of the extracted KMZ is searched. The match is
                    // case-sensitive, and when there are several .kml files the last one GetFiles
                    // returns wins.
                    foreach (FileInfo f in fileInfo)
                    {
                        if (f.FullName.EndsWith(".kml"))
                        {
                            kmlpath = f.FullName;
                        }

                    }
                    // The list that Open returns is used by position: 0 goes to the point grid, 1
                    // to the line grid and 2 to the polygon grid.
                    datatablelist = tb.Open(kmlpath, true);
                }
                else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                {
                    datatablelist = tb.Open(openFileDialog1.FileName, true);

                }

                dataGridView1.DataSource = datatablelist[0];
                pointdatatabletoaccess(datatablelist[0]);
                dataGridView2.DataSource = datatablelist[1];
                dataGridView3.DataSource = datatablelist[2];



                tb.Visible = false;
                MessageBox.Show("完成");
            }



        }

        /// <summary>
        /// Decodes only &amp;lt; and &amp;gt;. Other entities such as &amp;amp; stay as they are,
        /// so "&amp;lt;b&amp;gt;" becomes "&lt;b&gt;".
        /// </summary>
        public string replaceXmlTag(string s)
        {
            string temp1 = "&lt;";
            string temp2 = "&gt;";

            s = s.Replace(temp1, "<");
            s = s.Replace(temp2, ">");

            return s;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, turning O'Neil
        /// into O''Neil. A DBNull cell gives an empty string, so empty cells are stored as ''.
        /// </summary>
        private static string sqlText(object value)
        {
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Inserts each row of dt into 点数据 of accessdb, taking cells 0 to 17 in the order of the
        /// column list, so dt needs at least 18 columns. Rows whose first cell is blank after
        /// trimming are skipped, which drops empty trailing rows. Each row is sent as its own
        /// ExeSQL statement.
        /// </summary>
        public void pointdatatabletoaccess(DataTable dt)
        {

            ACCESS连接类.ConnDbForAcccess db1 = new ACCESS连接类.ConnDbForAcccess(accessdb);
            foreach (DataRow dr in dt.Rows)
            {
                if (dr[0].ToString().Trim() != "")
                {
                    db1.ExeSQL("insert into 点数据(名称,经度,纬度,描述文本,StyleMapId,StyleMapIdText,NStyleId,HStyleId,正常标签颜色,正常标签大小,正常图标颜色,正常图标大小,正常图标链接,高亮标签颜色,高亮标签大小,高亮图标颜色,高亮图标大小,高亮图标链接) values('"
                               + sqlText(dr[0]) + "','" + sqlText(dr[1]) + "','" + sqlText(dr[2])
                               + "','" + sqlText(dr[3]) + "','"
                               + sqlText(dr[4]) + "','" + sqlText(dr[5]) + "','"
                              + sqlText(dr[6]) + "','" + sqlText(dr[7]) + "','"
                              + sqlText(dr[8]) + "','" + sqlText(dr[9]) + "','"
                              + sqlText(dr[10]) + "','" + sqlText(dr[11]) + "','"
                              + sqlText(dr[12]) + "','" + sqlText(dr[13])
                          + "','" + sqlText(dr[14]) + "','" + sqlText(dr[15])
                             + "','" + sqlText(dr[16]) + "','" + sqlText(dr[17])

                              + "')");


                }
            }
        }


        /// <summary>
        /// Creates the database file and a table holding dt's column names, then inserts every row,
        /// blank or not, over one connection. columlist keeps dt's column order, and
        /// createSQLfromColums reads row cells by the same index, so the nth value always lines up
        /// with the nth name.
        /// </summary>
        public void datatabletoaccess(DataTable dt, string accessname, string tablenme)
        {

            Table tb = new Table();
            List<string> columlist = new List<string>();

            WebRequestTest.Common.AccessDbHelper.CreateAccessDb(accessname);

            for (int i = 0; i < dt.Columns.Count; i++)
            {

                Column col = new Column();
                col.Type = ADOX.DataTypeEnum.adLongVarWChar;
                col.Name = dt.Columns[i].ColumnName;
                tb.Columns.Append(col, ADOX.DataTypeEnum.adLongVarWChar, 203);
                columlist.Add(dt.Columns[i].ColumnName);

            }


            WebRequestTest.Common.AccessDbHelper.CreateAccessTable(accessname, tablenme, columlist);

            // Opens with the Jet 4.0 provider. GetTableColumn later reads these same files with
            // the ACE 12.0 provider.
            string strConn2 = @"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + accessname;
            System.Data.OleDb.OleDbConnection conn2 = new System.Data.OleDb.OleDbConnection(strConn2);
            conn2.Open();
            var cmd = conn2.CreateCommand();
            foreach (DataRow dr in dt.Rows)
            {

                // The command object is reused, and only its text changes for each row.
                cmd.CommandText = createSQLfromColums(columlist, dt, dr, tablenme);
                cmd.ExecuteNonQuery();

            }
            conn2.Close();




        }
        /// <summary>
        /// 依据列明和数据表创建SQL插入语句
        /// </summary>
        /// <param name="colums"></param>
        /// <param name="dt"></param>
        /// <param name="dr"></param>
        /// <param name="tablenametext">表名</param>
        /// <returns></returns>
        public String createSQLfromColums(List<string> colums, DataTable dt, DataRow dr, string tablenametext)
        {
            // Builds the statement as text. With colums [名称, 经度] and a row holding "A'1" and " 5
            // ", the loops produce "insert into T(名称,经度) values('A''1','5')". Each value is
            // trimmed and has its quotes doubled.
            string strsql = "insert into " + tablenametext + "(";
            foreach (string cl in colums)
            {
                strsql += cl + ",";

            }
            // Drops the comma after the last column name.
            strsql = strsql.Substring(0, strsql.Length - 1);
            strsql += ") values('";


            for (int i = 0; i < colums.Count; i++)
            {

                strsql = strsql + sqlText(dr[i].ToString().Trim()) + "','";



            }
            // After the last value the text ends with "','". Cutting two characters removes the
            // comma and the opening quote, which leaves the value closed by its own quote.
            strsql = strsql.Substring(0, strsql.Length - 2);

            strsql += ")";

            return strsql;

        }


        public void conaccessdb(string accessdbpath)
        {

        }

        /// <summary>
        /// Writes points into an existing database at accessdbpath, using one command whose text
        /// and parameter are rebuilt for each row. Rows with a blank first cell are skipped. Jet
        /// reads the unknown name desTextByte as a parameter, and OleDb binds parameters by
        /// position, so the single parameter added below fills that slot.
        /// </summary>
        public void pointdatatabletoaccess(DataTable dt, string accessdbpath)
        {

            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + accessdbpath;
            System.Data.OleDb.OleDbConnection conn1 = new System.Data.OleDb.OleDbConnection(strConn);
            conn1.Open();
            var cmd = conn1.CreateCommand();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr[0].ToString().Trim() != "")
                {
                    // This list has 16 columns: the 18-column overload's without 正常图标颜色 (dr[10])
                    // and 高亮图标颜色 (dr[15]), so those two cells are skipped. dr[3] goes in
                    // through the parameter, not as a literal.
                    cmd.CommandText = "insert into 点数据(名称,经度,纬度,描述文本,StyleMapId,StyleMapIdText,NStyleId,HStyleId,正常标签颜色,正常标签大小,正常图标大小,正常图标链接,高亮标签颜色,高亮标签大小,高亮图标大小,高亮图标链接) values('"
                               + sqlText(dr[0]) + "','" + sqlText(dr[1]) + "','" + sqlText(dr[2])
                               + "',desTextByte,'" + sqlText(dr[4]) + "','"
                               + sqlText(dr[5]) + "','" + sqlText(dr[6]) + "','"
                                + sqlText(dr[7]) + "','" + sqlText(dr[8]) + "','" + sqlText(dr[9])
                                  + "','" + sqlText(dr[11]) + "','" + sqlText(dr[12]) + "','" + sqlText(dr[13])
                                    + "','" + sqlText(dr[14]) + "','" + sqlText(dr[16]) + "','" + sqlText(dr[17])

                              + "')";


                    // UTF-8 keeps Chinese and any other description text as it was typed.
                    byte[] ss = System.Text.Encoding.UTF8.GetBytes(dr[3].ToString());
                    // Clearing first keeps exactly one parameter on the reused command for the one
                    // placeholder.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("desTextByte", ss);

                    try
                    {
                        // A failing row ends the import: its error is shown instead of ok.
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // Closes the connection before showing the error and returning, so the
                        // rows already inserted stay in the table.
                        conn1.Close();
                        MessageBox.Show(ex.Message);
                        return;
                    }

                }

            }
            conn1.Close();

            MessageBox.Show("ok");


        }




        //http://stackoverflow.com/questions/2265087/search-a-text-string-from-a-data-table-and-create-new-table
        public DataTable ToDataTable(List<DataRow> rows)
        {
            // Returns null rather than an empty table when nothing matched. The point search
            // checks for that null before adding its trailing row.
            if (rows == null || rows.Count == 0)
                return null;

            // Clone copies only the schema. Each match is added as a new row built from its
            // values, so the source table is not touched.
            var table = rows[0].Table.Clone();
            foreach (var row in rows)
                table.Rows.Add(row.ItemArray);
            return table;
        }

        /// <summary>
        /// A row matches when every keyword appears in at least one of its cells, using
        /// case-sensitive Contains. For "北京,首都", a row with 北京 in its name and 首都 in its
        /// description matches, but a row holding only 北京 does not. Keywords are not trimmed, so "
        /// 首都" keeps its space. An empty keyword from a trailing comma matches every row.
        /// </summary>
        public static List<DataRow> FullTextSearch(DataTable dataTable, string[] keywords)
        {
            var query = from row in dataTable.AsEnumerable()
                        where keywords.All(key => row.ItemArray.Select(p => p.ToString()).Any(s => s.Contains(key)))
                        select row;

            return query.ToList();

        }
        /// <summary>
        /// Builds an all-string table from what the grid shows, using the grid's column Names. The
        /// designer leaves AllowUserToAddRows at its default, so the new-row line is copied too,
        /// and because Convert.ToString turns its null cells into "", it becomes a row of empty
        /// strings.
        /// </summary>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();

            // 列强制转换
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn dc = new DataColumn(dgv.Columns[count].Name.ToString());
                dt.Columns.Add(dc);
            }

            // 循环行
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    dr[countsub] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }


        /// <summary>
        /// Starts with the three query buttons disabled and enables them when any drive serial
        /// equals a listed serial or any subkey of retkey equals sr.GetRNum1("3"). Both checks can
        /// only enable the buttons, so their order does not matter. The designer wires Load to
        /// 数据导入查询分析_Load_1.
        /// </summary>
        private void 数据导入查询分析_Load(object sender, EventArgs e)
        {

            GeApp = new EARTHLib.ApplicationGEClass();

            PointSearchBtn.Enabled = false;
            LineSearchBtn.Enabled = false;
            PolygonSearchBtn.Enabled = false;

            WindowsFormsApplication7.GetUSBSerailNumber gun = new WindowsFormsApplication7.GetUSBSerailNumber();
            List<string> calist = gun.matchDriveLetterWithSerial();
            foreach (string str in calist)
            {

                foreach (string s in usbserailnumberList)
                {
                    if (str.Equals(s))
                    {
                        PointSearchBtn.Enabled = true;
                        LineSearchBtn.Enabled = true;
                        PolygonSearchBtn.Enabled = true;
                    }
                }

            }






            foreach (string ss in retkey.GetSubKeyNames())
            {
                if (ss == sr.GetRNum1("3"))
                {
                    PointSearchBtn.Enabled = true;
                    LineSearchBtn.Enabled = true;
                    PolygonSearchBtn.Enabled = true;
                }

            }



        }

        private void 打开kml或kmzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openkmlorkmzfile();


        }

        /// <summary>
        /// Three paths follow. With no cached database the file is parsed, shown and written to a
        /// new .mdb. With a cache and Yes, the three tables are read back from it. With No, the
        /// cache is deleted and the file is parsed again. The map push at the end runs even when
        /// the dialog is cancelled, and then sends whatever ldt still holds.
        /// </summary>
        public void openkmlorkmzfile()
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {


                // Set after the dialog has closed, so it only affects the next ShowDialog. The
                // first one shows the designer's default filter.
                openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";
                // The cache is keyed by file name and extension only, so D:\x\a.kmz and E:\y\a.kmz
                // share 已经导入的数据库\a.kmz.mdb.
                if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb") == false)
                {


                    XmlExplorer.Controls.TabbedXmlExplorerWindow tb = new XmlExplorer.Controls.TabbedXmlExplorerWindow();
                    tb.WindowState = FormWindowState.Minimized;
                    tb.Show();
                    // Starts as the extraction folder. For a KMZ it becomes the last .kml found in
                    // that folder.
                    string kmlpath = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";

                    if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                    {
                        unzip(openFileDialog1.FileName, kmlpath);
                        DirectoryInfo d = new DirectoryInfo(kmlpath);
                        FileInfo[] fileInfo = d.GetFiles();
                        foreach (FileInfo f in fileInfo)
                        {
                            if (f.FullName.EndsWith(".kml"))
                            {
                                kmlpath = f.FullName;
                            }
                        }
                        ldt = tb.Open(kmlpath, true);
                    }
                    else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                    {
                        ldt = tb.Open(openFileDialog1.FileName, true);
                    }

                    dataGridView1.DataSource = ldt[0];
                    dataGridView2.DataSource = ldt[1];
                    dataGridView3.DataSource = ldt[2];



                    tb.Visible = false;

                    currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";

                    // All three tables go into one file under the names that the query handlers,
                    // the cache branch and the list double click read back.
                    datatabletoaccess(ldt[2], currentdatabase, "多边形数据");
                    datatabletoaccess(ldt[0], currentdatabase, "点数据");
                    datatabletoaccess(ldt[1], currentdatabase, "线数据");

                    MessageBox.Show("完成");
                }
                else
                {
                    if (MessageBox.Show("缓存中有同名文件，是否直接导入?否则删除缓存后导入数据", "是否从缓存中导入", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";
                            // Cleared before reading, so a failed select leaves fewer than three
                            // tables and the map push below is skipped.
                            ldt.Clear();

                            AccessDbClass adb = new AccessDbClass(currentdatabase);

                            dt1 = adb.SelectToDataTable("select * from 点数据");



                            dt2 = adb.SelectToDataTable("select * from 线数据");

                            dt3 = adb.SelectToDataTable("select * from 多边形数据");
                            dataGridView1.DataSource = dt1;
                            dataGridView2.DataSource = dt2;
                            dataGridView3.DataSource = dt3;

                            ldt.Add(dt1);
                            ldt.Add(dt2);
                            ldt.Add(dt3);
                            MessageBox.Show("完成");

                        }
                        catch (Exception ex)
                        {

                            MessageBox.Show(ex.ToString());
                        }


                    }
                    else
                    {
                        // Deleting the cached file means the rebuilt database holds only this
                        // import's rows.
                        File.Delete(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb");
                        XmlExplorer.Controls.TabbedXmlExplorerWindow tb = new XmlExplorer.Controls.TabbedXmlExplorerWindow();
                        tb.WindowState = FormWindowState.Minimized;
                        tb.Show();
                        string kmlpath = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";

                        if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                        {
                            unzip(openFileDialog1.FileName, kmlpath);
                            DirectoryInfo d = new DirectoryInfo(kmlpath);
                            FileInfo[] fileInfo = d.GetFiles();
                            foreach (FileInfo f in fileInfo)
                            {
                                if (f.FullName.EndsWith(".kml"))
                                {
                                    kmlpath = f.FullName;
                                }
                            }
                            ldt = tb.Open(kmlpath, true);
                        }
                        else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                        {
                            ldt = tb.Open(openFileDialog1.FileName, true);
                        }

                        dataGridView1.DataSource = ldt[0];
                        dataGridView2.DataSource = ldt[1];
                        dataGridView3.DataSource = ldt[2];



                        tb.Visible = false;

                        currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";

                        datatabletoaccess(ldt[2], currentdatabase, "多边形数据");
                        datatabletoaccess(ldt[0], currentdatabase, "点数据");
                        datatabletoaccess(ldt[1], currentdatabase, "线数据");

                        MessageBox.Show("完成,缩放地图可以看到导入的数据");

                    }
                }

            }


            // Three tables are needed, because the map calls read indexes 0, 1 and 2.
            if (ldt.Count > 2)
            {
                buggis.datatabletopoint(ldt[0]);
                buggis.datatabletopline(ldt[1]);
                buggis.datatabletopolygon(ldt[2]);
            }



        }

        public void dtPolygonToGMap()
        {

        }

        /// <summary>
        /// Same import as openkmlorkmzfile, except that an existing cache is always reused without
        /// asking. The tables are returned in point, line, polygon order. A cancelled dialog or a
        /// failed cache read returns ldt as it was, and no map push happens here.
        /// </summary>
        public List<DataTable> openkmlorkmz()
        {


            // Set before ShowDialog here, so the dialog lists only .kml and .kmz files.
            openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {


                openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";
                if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb") == false)
                {


                    XmlExplorer.Controls.TabbedXmlExplorerWindow tb = new XmlExplorer.Controls.TabbedXmlExplorerWindow();
                    tb.WindowState = FormWindowState.Minimized;
                    tb.Show();
                    string kmlpath = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";

                    if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                    {
                        unzip(openFileDialog1.FileName, kmlpath);
                        DirectoryInfo d = new DirectoryInfo(kmlpath);
                        FileInfo[] fileInfo = d.GetFiles();
                        foreach (FileInfo f in fileInfo)
                        {
                            if (f.FullName.EndsWith(".kml"))
                            {
                                kmlpath = f.FullName;
                            }
                        }
                        ldt = tb.Open(kmlpath, true);
                    }
                    else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                    {
                        ldt = tb.Open(openFileDialog1.FileName, true);
                    }

                    dataGridView1.DataSource = ldt[0];
                    dataGridView2.DataSource = ldt[1];
                    dataGridView3.DataSource = ldt[2];



                    tb.Visible = false;

                    currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";

                    datatabletoaccess(ldt[2], currentdatabase, "多边形数据");
                    datatabletoaccess(ldt[0], currentdatabase, "点数据");
                    datatabletoaccess(ldt[1], currentdatabase, "线数据");

                    MessageBox.Show("完成");
                }
                else
                {
                    try
                    {

                        currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";

                        AccessDbClass adb = new AccessDbClass(currentdatabase);


                        dataGridView1.DataSource = adb.SelectToDataTable("select * from 点数据");
                        dataGridView3.DataSource = adb.SelectToDataTable("select * from 多边形数据");
                        dataGridView2.DataSource = adb.SelectToDataTable("select * from 线数据");
                        // The cached tables are returned in point, line, polygon order, as a fresh import's.
                        ldt = new List<DataTable> { (DataTable)dataGridView1.DataSource, (DataTable)dataGridView2.DataSource, (DataTable)dataGridView3.DataSource };

                        MessageBox.Show("完成");
                    }
                    catch
                    {
                        MessageBox.Show("导入数据库失败,请使用excel转kml专家生成正确的文件,并手动删除软件包中已经导入的数据库的相应文件的mdb数据");
                    }
                }
            }
            return ldt;

        }


        /// <summary>
        /// Opens the chosen file in a new GeApp before importing. A fresh import also copies the
        /// source into 已经导入的KML或KMZ文件, where the list double click looks for it. The cache branch
        /// reads the grids from the database but leaves ldt unchanged.
        /// </summary>
        public void openkml()
        {

            GeApp = new EARTHLib.ApplicationGEClass();
            openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                GeApp.OpenKmlFile(openFileDialog1.FileName, 1);



                if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb") == false)
                {


                    XmlExplorer.Controls.TabbedXmlExplorerWindow tb = new XmlExplorer.Controls.TabbedXmlExplorerWindow();
                    tb.WindowState = FormWindowState.Minimized;
                    tb.Show();
                    string kmlpath = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";

                    if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                    {
                        unzip(openFileDialog1.FileName, kmlpath);
                        DirectoryInfo d = new DirectoryInfo(kmlpath);
                        FileInfo[] fileInfo = d.GetFiles();
                        foreach (FileInfo f in fileInfo)
                        {
                            if (f.FullName.EndsWith(".kml"))
                            {
                                kmlpath = f.FullName;
                            }
                        }
                        ldt = tb.Open(kmlpath, true);
                    }
                    else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                    {
                        ldt = tb.Open(openFileDialog1.FileName, true);
                    }

                    dataGridView1.DataSource = ldt[0];
                    dataGridView2.DataSource = ldt[1];
                    dataGridView3.DataSource = ldt[2];
                    tb.Visible = false;

                    currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";

                    datatabletoaccess(ldt[2], currentdatabase, "多边形数据");
                    datatabletoaccess(ldt[0], currentdatabase, "点数据");
                    datatabletoaccess(ldt[1], currentdatabase, "线数据");

                    // A source of that name copied in by an earlier import is replaced.
                    File.Copy(openFileDialog1.FileName, Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的KML或KMZ文件" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName), true);


                    MessageBox.Show("完成");
                }
                else
                {
                    GeApp.OpenKmlFile(openFileDialog1.FileName, 1);



                    currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";

                    AccessDbClass adb = new AccessDbClass(currentdatabase);


                    dataGridView1.DataSource = adb.SelectToDataTable("select * from 点数据");
                    dataGridView3.DataSource = adb.SelectToDataTable("select * from 多边形数据");
                    dataGridView2.DataSource = adb.SelectToDataTable("select * from 线数据");

                    MessageBox.Show("完成");
                }

            }
        }

        /// <summary>
        /// Returns an open connection, and the caller is responsible for closing it.
        /// </summary>
        public OleDbConnection connectionAccess(string accesspath)
        {
            string strConn = @"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + accesspath;
            System.Data.OleDb.OleDbConnection conn1 = new System.Data.OleDb.OleDbConnection(strConn);
            conn1.Open();

            return conn1;
        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void 查看所有数据表ToolStripMenuItem_Click(object sender, EventArgs e)
        {



        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            getImportDataBase();


        }

        /// <summary>
        /// Fills listBox1 with the .mdb paths found in the import folder. The list double click
        /// uses the selected item as a database path.
        /// </summary>
        public void getImportDataBase()
        {
            filesearch fds = new filesearch();
            fds.SearchFileByExtensionReturnFileName(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库", new string[] { ".mdb" });
            listBox1.DataSource = fds.lfilepath;

        }

        /// <summary>
        /// The row check only tells whether the point grid has been filled. CreateSQL still reads
        /// its columns from currentdatabase, which is set only by the open methods and the list
        /// double click. 18 is the start number used for points everywhere in this form, and 10 is
        /// used for lines and polygons.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count != 0)
            {

                GoogleEarthApp.CreateSQL cs = new GoogleEarthApp.CreateSQL();
                cs.testColumn = GetTableColumn(currentdatabase, "点数据", "");
                cs.GeApp = GeApp;
                cs.datapath = currentdatabase;
                cs.tablename = "点数据";
                cs.innertextstartnumber = 18;
                cs.inifile = Application.StartupPath + "\\转点设置.ini";
                cs.Show();






            }
            else
            {
                MessageBox.Show("还没有导入要查询的点数据");
            }


        }


        /// <summary>
        /// Reads the column schema of one table, using the third restriction (TABLE_NAME), and
        /// places each name at ORDINAL_POSITION - 1 so the array follows the table's column order
        /// whatever order the schema rows arrive in. For example, a column at position 3 lands in
        /// ret[2]. Every caller in this form passes an empty password. The shared connection is
        /// closed in finally, even when an exception is thrown.
        /// </summary>
        public string[] GetTableColumn(string database_path, string varTableName, string database_password)
        {
            DataTable varSchemaTable = new DataTable();
            try
            {
                conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + database_path + ";Jet OLEDB:Database Password=" + database_password;
                conn.Open();
                varSchemaTable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, varTableName });
                int varSchemaTableRowCount = varSchemaTable.Rows.Count;
                string[] ret = new string[varSchemaTableRowCount];
                int varColumnNameIndex = varSchemaTable.Columns.IndexOf("COLUMN_NAME");
                int varOrdinalPositionIndex = varSchemaTable.Columns.IndexOf("ORDINAL_POSITION");//依指定顺序
                for (int i = 0; i < varSchemaTableRowCount; i++)
                {
                    DataRow varDataRow = varSchemaTable.Rows[i];
                    int item = Convert.ToInt32(varDataRow[varOrdinalPositionIndex]) - 1;
                    ret[item] = varDataRow.ItemArray.GetValue(varColumnNameIndex).ToString();
                }
                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Returns the raw schema table, one row per column, in the order the provider gives, with
        /// no reordering by position.
        /// </summary>
        public DataTable GetTableColumndt(string database_path, string varTableName, string database_password)
        {
            DataTable varSchemaTable = new DataTable();
            try
            {
                conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + database_path + ";Jet OLEDB:Database Password=" + database_password;
                conn.Open();
                varSchemaTable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, varTableName });

                return varSchemaTable;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Polygon version of the point query button, using start number 10 and the polygon ini
        /// file.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (dataGridView3.Rows.Count != 0)
            {
                GoogleEarthApp.CreateSQL cs = new GoogleEarthApp.CreateSQL();
                cs.testColumn = GetTableColumn(currentdatabase, "多边形数据", "");
                cs.GeApp = GeApp;
                cs.datapath = currentdatabase;
                cs.tablename = "多边形数据";
                cs.innertextstartnumber = 10;
                cs.inifile = Application.StartupPath + "\\转多边形设置.ini";
                cs.Show();





            }
            else
            {
                MessageBox.Show("还没有导入要查询的面数据");
            }
        }

        /// <summary>
        /// Copy followed by Clear leaves an empty table with the same schema, and the chosen row is
        /// then added to it. The row is taken through DefaultView because the grid shows the sorted
        /// view. Unlike the point and line handlers, this one reuses the current GeApp.
        /// </summary>
        private void dataGridView3_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataTable dt = (DataTable)dataGridView3.DataSource;
            if (e.RowIndex < 0 || e.RowIndex >= dt.Rows.Count) return;
            DataTable tdt = new DataTable();
            tdt = dt.Copy();
            tdt.Clear();
            // Mapping through DefaultView keeps the previewed row the same one the user clicked
            // when the grid has been sorted.
            DataRow dr = dt.DefaultView[e.RowIndex].Row;

            tdt.Rows.Add(dr.ItemArray);
            tempdgv.DataSource = tdt;


            exceltokml.createPolygon(tempdgv, Application.StartupPath + Path.DirectorySeparatorChar + "转多边形设置.ini", tempkml, 10);
            GeApp.OpenKmlFile(tempkml, 1);










        }

        /// <summary>
        /// Replaces GeApp, then builds the same kind of one-row table as the other previews,
        /// followed by an empty row.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GeApp = new EARTHLib.ApplicationGEClass();
            DataTable dt = (DataTable)dataGridView1.DataSource;
            // RowIndex is a position in the grid, which shows the table's DefaultView in the
            // order the user sorted it. The header (-1) and the new-row line have no row.
            if (e.RowIndex < 0 || e.RowIndex >= dt.Rows.Count) return;
            DataTable tdt = new DataTable();
            tdt = dt.Copy();
            tdt.Clear();
            DataRow dr = dt.DefaultView[e.RowIndex].Row;

            tdt.Rows.Add(dr.ItemArray);
            // The point search results end with the same empty row, whose purpose the point search
            // describes.
            tdt.Rows.Add();
            tempdgv.DataSource = tdt;


            exceltokml.createPoint20151213(tempdgv, Application.StartupPath + Path.DirectorySeparatorChar + "转点设置.ini", tempkml, 18);

            // Opens the .kmz with tempkml's folder and base name, ...\aaaabbbbcccc.kmz, and not
            // tempkml itself.
            GeApp.OpenKmlFile(Path.GetDirectoryName(tempkml) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(tempkml) + ".kmz", 1);








        }

        /// <summary>
        /// Line preview. Like the point preview it creates a new GeApp, but it adds no empty row
        /// and opens tempkml directly.
        /// </summary>
        private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GeApp = new EARTHLib.ApplicationGEClass();
            DataTable dt = (DataTable)dataGridView2.DataSource;
            if (e.RowIndex < 0 || e.RowIndex >= dt.Rows.Count) return;
            DataTable tdt = new DataTable();
            tdt = dt.Copy();
            tdt.Clear();
            DataRow dr = dt.DefaultView[e.RowIndex].Row;

            tdt.Rows.Add(dr.ItemArray);
            tempdgv.DataSource = tdt;


            exceltokml.createLine20151208(tempdgv, Application.StartupPath + Path.DirectorySeparatorChar + "转线设置.ini", tempkml, 10);
            GeApp.OpenKmlFile(tempkml, 1);


        }

        /// <summary>
        /// Line version of the point query button.
        /// </summary>
        private void LineSearchBtn_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count != 0)
            {

                GoogleEarthApp.CreateSQL cs = new GoogleEarthApp.CreateSQL();
                cs.testColumn = GetTableColumn(currentdatabase, "线数据", "");
                cs.GeApp = GeApp;
                cs.datapath = currentdatabase;
                cs.tablename = "线数据";
                cs.innertextstartnumber = 10;
                cs.inifile = Application.StartupPath + "\\转线设置.ini";
                cs.Show();





            }
            else
            {
                MessageBox.Show("还没有导入要查询的线数据");
            }


        }

        private void kml定位查询工具ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            数据导入查询分析 form = new 数据导入查询分析();



        }

        private void 查询点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu form of the point query. It skips the grid check, so currentdatabase must
            // already be set.
            GoogleEarthApp.CreateSQL cs = new GoogleEarthApp.CreateSQL();
            cs.testColumn = GetTableColumn(currentdatabase, "点数据", "");
            cs.GeApp = GeApp;
            cs.datapath = currentdatabase;
            cs.tablename = "点数据";
            cs.innertextstartnumber = 18;
            cs.inifile = Application.StartupPath + "\\转点设置.ini";
            cs.Show();

        }

        private void 查询线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GoogleEarthApp.CreateSQL cs = new GoogleEarthApp.CreateSQL();
            cs.testColumn = GetTableColumn(currentdatabase, "线数据", "");
            cs.GeApp = GeApp;
            cs.datapath = currentdatabase;
            cs.tablename = "线数据";
            cs.innertextstartnumber = 10;
            cs.inifile = Application.StartupPath + "\\转线设置.ini";
            cs.Show();

        }

        private void 查询多边形ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GoogleEarthApp.CreateSQL cs = new GoogleEarthApp.CreateSQL();
            cs.testColumn = GetTableColumn(currentdatabase, "多边形数据", "");
            cs.GeApp = GeApp;
            cs.datapath = currentdatabase;
            cs.tablename = "多边形数据";
            cs.innertextstartnumber = 10;
            cs.inifile = Application.StartupPath + "\\转多边形设置.ini";
            cs.Show();

        }

        private void 查看点数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TabPages order is 0 点数据, 1 线数据, 2 多边形数据, 3 所有数据库列表, 4 逻辑查询, so these four handlers
            // select pages by index.
            tabControl1.SelectedTab = tabControl1.TabPages[0];
        }

        private void 查看线数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabControl1.TabPages[1];
        }

        private void 查看多边形数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabControl1.TabPages[2];
        }

        private void 查看已导入数据库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabControl1.TabPages[3];
        }

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (MessageBox.Show("是否打开当前数据库") == DialogResult.OK)
            {
                // The selected database becomes the one the query windows read, and ldt is
                // refilled in point, line, polygon order.
                currentdatabase = listBox1.SelectedValue.ToString();
                AccessDbClass adb = new AccessDbClass(currentdatabase);

                ldt.Clear();
                ldt.Add(adb.SelectToDataTable("select * from 点数据"));

                dataGridView1.DataSource = ldt[0];

                ldt.Add(adb.SelectToDataTable("select * from 线数据"));

                dataGridView2.DataSource = ldt[1];

                ldt.Add(adb.SelectToDataTable("select * from 多边形数据"));

                dataGridView3.DataSource = ldt[2];
                MessageBox.Show(Path.GetFileNameWithoutExtension(currentdatabase));


                // The database is named after its source with the source's extension, a.kmz.mdb for
                // a.kmz, so the name without ".mdb" is the copied source's own name.
                if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的KML或KMZ文件" + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(currentdatabase)))
                {

                    GeApp.OpenKmlFile(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的KML或KMZ文件" + Path.DirectorySeparatorChar
                    + Path.GetFileNameWithoutExtension(currentdatabase), 1);
                }
                else
                {
                    // When the plain name is missing, a .kml is tried instead, so a.kmz.mdb leads
                    // to a.kmz.kml.
                    GeApp.OpenKmlFile(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的KML或KMZ文件" + Path.DirectorySeparatorChar
                 + Path.GetFileNameWithoutExtension(currentdatabase) + ".kml", 1);


                }

            }

        }

        private void 数据导入查询分析_SizeChanged(object sender, EventArgs e)
        {

        }

        private void 导出线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports what the line grid shows. saveFileDialog1.FileName is only the name that
            // ExportExcel's own dialog suggests.
            if (dataGridView2.Rows.Count != 0)
            {
                ExportExcel(saveFileDialog1.FileName, dataGridView2);
            }
            else
            {
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }
        }

        private void 导出点ToolStripMenuItem_Click(object sender, EventArgs e)
        {


            DataGridViewToExcel.Export export = new DataGridViewToExcel.Export();

            if (dataGridView1.Rows.Count != 0)
            {
                ExportExcel(saveFileDialog1.FileName, dataGridView1);
            }
            else
            {
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }
        }
        /// <summary>
        /// Fills a single object array and writes it with one set_Value call. Row 0 holds the
        /// headers and data row i sits at i + 1, so the array size matches the range from row 1 to
        /// Rows.Count + 1.
        /// </summary>
        public static void OutDataToExcel(DataTable srcDataTable, string excelFilePath)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            object missing = System.Reflection.Missing.Value;
            try
            {
                if (xlApp == null)
                {
                    System.Windows.Forms.MessageBox.Show("无法创建Excel对象，可能您的电脑未安装Excel!");
                    return;
                }
                Microsoft.Office.Interop.Excel.Workbooks workbooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
                xlApp.Visible = false;

                object[,] objData = new object[srcDataTable.Rows.Count + 1, srcDataTable.Columns.Count];

                for (int i = 0; i < srcDataTable.Columns.Count; i++)
                {
                    objData[0, i] = srcDataTable.Columns[i].ColumnName;
                }

                if (srcDataTable.Rows.Count > 0)
                {
                    for (int i = 0; i < srcDataTable.Rows.Count; i++)
                    {
                        for (int j = 0; j < srcDataTable.Columns.Count; j++)
                        {
                            objData[i + 1, j] = srcDataTable.Rows[i][j];
                        }
                    }
                }

                // Builds the last column letter. ncha counts the whole blocks of 26 before the last
                // column. For 26 columns, ncha is 0 and the letter is 'Z'. For 30 columns, ncha is
                // 1, the prefix is "A" and the second letter is 65+30-26-1 = 'D', giving "AD". The
                // range ends at the last data row: the header row plus Rows.Count.
                string rangeFirst = "A";
                int ncha = (srcDataTable.Columns.Count - 1) / 26;
                string firstFlag = (ncha == 0 ? "" : ((char)(65 + (ncha - 1))).ToString());

                string rangeEnd = firstFlag + ((char)(65 + srcDataTable.Columns.Count - ncha * 26 - 1)).ToString();

                Microsoft.Office.Interop.Excel.Range range = worksheet.get_Range(rangeFirst + "1", rangeEnd + (srcDataTable.Rows.Count + 1));
                range.set_Value(System.Reflection.Missing.Value, objData);
                range.EntireColumn.AutoFit();//列宽自适应
                // Only the header row is made bold.
                worksheet.get_Range(rangeFirst + "1", rangeEnd + "1").Font.Bold = 1;
                xlApp.DisplayAlerts = false;//设置禁欲保存时显示提示框
                xlApp.AlertBeforeOverwriting = false;//设置覆盖单元格前不提示
                if (worksheet != null)
                {
                    // SaveAs uses Excel's defaults for every argument except the path.
                    worksheet.SaveAs(excelFilePath, missing, missing, missing, missing, missing, missing, missing, missing, missing);

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




        public static bool ExportToExcel(DataTable dt, string AbosultedFilePath)
        {
            if (dt == null)
            {
                return false;
            }
            // Snapshots the EXCEL processes that already exist, so the process Excel starts for
            // this export can be told apart later.
            int[] running = System.Diagnostics.Process.GetProcessesByName("EXCEL").Select(p => p.Id).ToArray();
            Microsoft.Office.Interop.Excel.Application excelC = new Microsoft.Office.Interop.Excel.ApplicationClass();
            // The EXCEL process that came up with this Application is the only one this export may end.
            int[] started = System.Diagnostics.Process.GetProcessesByName("EXCEL").Select(p => p.Id).Except(running).ToArray();
            //创建一个新的excel文件，保存至appath。  
            Microsoft.Office.Interop.Excel.Workbook tmp_workbook = excelC.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
            Microsoft.Office.Interop.Excel.Worksheet tmp_sheet = (Microsoft.Office.Interop.Excel.Worksheet)tmp_workbook.Worksheets[1];
            int counter = dt.Rows.Count;
            double tmp_count = 0;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                tmp_sheet.Cells[1, i + 1] = dt.Columns[i].ColumnName;
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // Every value gets a leading apostrophe, so Excel stores it as text exactly as
                    // it is written.
                    tmp_sheet.Cells[i + 2, j + 1] = "'" + dt.Rows[i][j];//防止nnn.nnn.nnnn被当成日期
                    Microsoft.Office.Interop.Excel.Range range1 = (Microsoft.Office.Interop.Excel.Range)tmp_sheet.Cells[i + 2, j + 1]; //防止nnn.nnn.nnnn被当成日期
                }
                tmp_count++;
                float process = (float)(100 * tmp_count) / counter;
                // Pumps messages after each row so the form keeps repainting during long exports.
                Application.DoEvents();
            }

            int length = dt.Columns.Count;
            // The method returns false for a null table or when SaveCopyAs fails.
            bool saved = true;
            try
            {
                // Marking the workbook saved keeps Close and Quit from prompting. SaveCopyAs
                // writes the file without changing the workbook's own path.
                tmp_workbook.Saved = true;
                tmp_workbook.SaveCopyAs(AbosultedFilePath);
            }
            catch
            {
                saved = false;
            }
            tmp_workbook.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            if (excelC != null)
            {// 关闭Excel  

                excelC.Workbooks.Close();
                excelC.Quit();
                int generation = System.GC.GetGeneration(excelC);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(excelC);
                excelC = null;
                System.GC.Collect(generation);
            }

            System.GC.Collect();
            // Kills the EXCEL process this export started if it is still running. Excel windows the
            // user opened, before or during the export, are left alone.
            System.Diagnostics.Process[] excelProc = System.Diagnostics.Process.GetProcessesByName("EXCEL").Where(p => started.Contains(p.Id)).ToArray();
            // new DateTime() is DateTime.MinValue, so any process is later. Among the started
            // processes the one with the latest StartTime is killed, and with only one it stays
            // index 0.
            DateTime t = new DateTime();
            int index = 0;
            for (int ii = 0; ii < excelProc.Length; ii++)
            {
                if (t < excelProc[ii].StartTime)
                {
                    t = excelProc[ii].StartTime;
                    index = ii;
                }
            }
            if (excelProc.Length > 0 && !excelProc[index].HasExited)
                excelProc[index].Kill();

            return saved;
        }

        /// <summary>
        /// 将DataTable数据源导出到Excel文件中（excel文件使用绝对路径）
        /// </summary>
        /// <param name="dt">数据源</param>
        /// <param name="path">导出的绝对路径文件名</param>
        /// <returns>成功返回空字符串，失败返回异常字符串</returns>
        public static string ExportToExcelfast(DataTable dt, string path)
        {
            // Closes every running EXCEL process before writing, including windows the user has
            // open.
            KillSpecialExcel();
            string result = string.Empty;
            try
            {
                // Writes tab-separated text in GB2312. Every field, the last one included, is
                // followed by a tab. The file takes whatever name path gives it, .xls included.
                StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("gb2312"));
                StringBuilder sb = new StringBuilder();

                //填充标题  
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    sb.Append(dt.Columns[i].ColumnName.ToString() + "\t");
                }
                sb.Append(Environment.NewLine);

                //填充数据  
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        sb.Append(dr[j].ToString() + "\t");
                    }
                    sb.Append(Environment.NewLine);
                }

                sw.Write(sb.ToString());
                sw.Flush();
                sw.Close();
                sw.Dispose();
            }
            catch (Exception ex)
            {
                // An open or locked target file ends up here, and the message asks the user to
                // close it.
                result = "请保存或关闭可能已打开的Excel文件"; // 可能是excel文件打开冲突
            }
            finally
            {
                // The table passed in is disposed on return, whether the write succeeded or not.
                dt.Dispose();
            }
            return result;

        }
        /// <summary>
        /// CloseMainWindow only sends a close message and returns false when the process has no
        /// main window to send it to. Such processes are killed at once, while those that received
        /// the message are left to close on their own.
        /// </summary>
        private static void KillSpecialExcel()//这里的方法主要完成关闭不同的Excel进程
        {
            Process[] myProcesses; myProcesses = Process.GetProcessesByName("EXCEL"); //以下语句判断EXCEL进程是否被关闭。
            foreach (Process myProcess in myProcesses)
            {
                if (!myProcess.HasExited)    //没有关闭的进程和
                {
                    bool b = myProcess.CloseMainWindow();
                    //显示与进程关联的用户界面。这将只针对于进程所创建窗口的顶级窗口：在进程中创建    
                    //的任何子窗口或模式用户界面都将繁忙。    提示：  调用此方法请求进程自动关闭；然而，在试图关闭    
                    //进程之前,应用程序可能请求用户提交和保存数据。 因此,如果要求直接关闭,应当调用Kill。 说明：  
                    //此方法仅在进程有用户界面时才起作用；此方法将向这样的进程发送一条关闭消息。 因此,    如果这样的一个进当前处于有模式的状态中(例如：  当向用户显示一条消息)
                    //则这样的一个进程不    会关闭。    判断是否条约成功     

                    if (!b)
                    {
                        myProcess.Kill();    //杀死进程     
                    }
                    myProcess.Close();
                }
            }
        }
        /// <summary>
        /// 导出Excel测试
        /// </summary>
        /// <param name="dtTemp">data表，比如datasource</param>
        /// <param name="fileName">完整路径</param>
        /// <param name="append">是否追加</param>
        /// <param name="encoding"></param>
        public static void Export2Excel(DataTable dtTemp, string fileName, bool append = false, Encoding encoding = null
           )
        {
            // Encoding.Default is the system's ANSI code page on .NET Framework.
            if (encoding == null)
            {
                encoding = Encoding.Default;
            }
            // With append true, a second call adds another header line and block after the blank
            // line that ends the first.
            using (StreamWriter sw = new StreamWriter(fileName, append, encoding))
            {
                foreach (DataColumn column in dtTemp.Columns)
                {
                    sw.Write(column.ToString());
                    sw.Write('\t');
                }
                sw.Write("\r\n");
                object[] fvalues = new object[dtTemp.Columns.Count];
                foreach (DataRow dr in dtTemp.Rows)
                {
                    fvalues = dr.ItemArray;
                    foreach (var item in fvalues)
                    {
                        sw.Write(item.ToString());
                        sw.Write('\t');
                    }
                    sw.Write("\r\n");
                }
                sw.Write("\r\n");
                sw.Close();
            }



        }

        public static void DataTabletoExcel(DataTable tmpDataTable, String strFileName)
        {
            if (tmpDataTable == null)
                return;
            int rowNum = tmpDataTable.Rows.Count;
            int columnNum = tmpDataTable.Columns.Count;
            // Row 1 holds the headers, so the first data row is written at row 2.
            int rowIndex = 1;
            int columnIndex = 0;

            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

            xlApp.DefaultFilePath = "";

            xlApp.DisplayAlerts = true;
            xlApp.SheetsInNewWorkbook = 1;
            Microsoft.Office.Interop.Excel.Workbook xlBook = xlApp.Workbooks.Add(true);

            foreach (DataColumn col in tmpDataTable.Columns)
            {
                columnIndex++;
                // Written through xlApp.Cells, which addresses the active sheet of the workbook
                // just added.
                xlApp.Cells[rowIndex, columnIndex] = col.ColumnName;
            }


            for (int i = 0; i < rowNum; i++)
            {
                rowIndex++;
                columnIndex = 0;
                for (int j = 0; j < columnNum; j++)
                {
                    columnIndex++;
                    xlApp.Cells[rowIndex, columnIndex] = tmpDataTable.Rows[i][j].ToString();

                }
            }

            // SaveCopyAs writes the file and leaves the workbook open in that Excel instance.
            xlBook.SaveCopyAs(strFileName);
        }

        public static void DataTableToCSV(DataTable table, string file)
        {
            string title = "";
            FileStream fs = new FileStream(file, FileMode.Create);
            // Encoding.Default is the system's ANSI code page. Lines end with "\n", and values are
            // written as they are, without quoting.
            StreamWriter sw = new StreamWriter(new BufferedStream(fs), System.Text.Encoding.Default);
            for (int i = 0; i < table.Columns.Count; i++)
            {
                title += table.Columns[i].ColumnName + ",";
            }
            // Drops the comma after the last header, and the Substring on each line does the same
            // for values.
            title = title.Substring(0, title.Length - 1) + "\n";
            sw.Write(title);
            foreach (DataRow row in table.Rows)
            {
                string line = "";
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    line += row[i].ToString() + ",";
                }
                line = line.Substring(0, line.Length - 1) + "\n";
                sw.Write(line);
            }
            sw.Close();
            fs.Close();
        }


        /// <summary>
        /// Shows its own save dialog, with fileName as the suggested name, and adds .xls when the
        /// chosen name lacks it. Headers come from HeaderText, so they match what the grid shows.
        /// </summary>
        private void ExportExcel(string fileName, DataGridView myDGV)
        {
            string fileNameLast = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "xls";
            saveFileDialog.Filter = "Excel文件|*.xls";
            saveFileDialog.FileName = fileName;
            // The dialog result is not read, and the rooted-path test below is what decides
            // whether the export goes ahead.
            saveFileDialog.ShowDialog();
            if (saveFileDialog.FileName.EndsWith(".xls"))
                fileNameLast = saveFileDialog.FileName;
            else
                fileNameLast = saveFileDialog.FileName + ".xls";
            // A name that is not a full path counts as a cancel, such as the ".xls" left by a cancel.
            if (!Path.IsPathRooted(fileNameLast)) return; //被点了取消   
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            if (xlApp == null)
            {
                MessageBox.Show("无法创建Excel对象，可能您的机子未安装Excel");
                return;
            }
            Microsoft.Office.Interop.Excel.Workbooks workbooks = xlApp.Workbooks;
            Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
            Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];//取得sheet1
            //写入标题
            for (int i = 0; i < myDGV.ColumnCount; i++)
            {
                worksheet.Cells[1, i + 1] = myDGV.Columns[i].HeaderText;
            }
            //写入数值
            for (int r = 0; r < myDGV.Rows.Count; r++)
            {
                for (int i = 0; i < myDGV.ColumnCount; i++)
                {
                    // Null cells are skipped, so the empty new-row line of a bound grid writes
                    // nothing.
                    if (myDGV[i, r].Value != null)
                    {
                        if (myDGV[i, r].ValueType == typeof(string))
                        {
                            // String-typed cells get a leading apostrophe so Excel keeps them as
                            // text and does not turn them into numbers or dates.
                            worksheet.Cells[r + 2, i + 1] = "'" + myDGV[i, r].Value.ToString();
                        }
                        else
                        {
                            worksheet.Cells[r + 2, i + 1] = myDGV[i, r].Value.ToString();
                        }
                    }
                }
                System.Windows.Forms.Application.DoEvents();
            }
            if (fileNameLast != "")
            {
                try
                {
                    // Marking the workbook saved lets Quit close Excel without asking.
                    workbook.Saved = true;
                    workbook.SaveCopyAs(fileNameLast);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导出文件时出错,文件可能正被打开！\n" + ex.Message);
                    xlApp.Quit();
                    return;
                }
            }
            xlApp.Quit();
            GC.Collect();//强行销毁 
            MessageBox.Show("文件： " + fileNameLast + " 保存成功", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void 导出面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Polygon version of the grid export.
            if (dataGridView3.Rows.Count != 0)
            {
                ExportExcel(saveFileDialog1.FileName, dataGridView3);
            }
            else
            {
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }
        }


        /// <summary>
        /// With radioButton2 checked, the text is split at commas and every cell is searched with
        /// FullTextSearch. Otherwise only the first column is filtered with a LIKE pattern built
        /// from the whole text. Both paths search a string copy of the grid, so they work on what
        /// the grid shows.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count != 0)
            {
                GoogleEarthApp.FullSearchResult fs = new GoogleEarthApp.FullSearchResult();

                if (radioButton2.Checked == true)
                {
                    List<DataRow> dataRows = FullTextSearch(GetDgvToTable(dataGridView1), tBoxPointFullSearh.Text.Split(','));

                    DataTable dt = ToDataTable(dataRows);



                    if (dt != null)
                        dt.Rows.Add(); //最后添加一行空行便于读取kml时判断数据是否读取结束

                    fs.dataGridView2.DataSource = dt;
                }
                else
                {
                    DataTable dt_result = GetDgvToTable(dataGridView1);

                    // For column 名称 and the text O'Hare the filter becomes 名称 like '%O''Hare%'.
                    // Commas are not split in this mode.
                    string filterstr = dataGridView1.Columns[0].Name + " like '%" + sqlText(tBoxPointFullSearh.Text) + "%'";

                    DataRow[] selectedrows = dt_result.Select(filterstr);

                    // Clone gives the empty schema, and ImportRow copies each selected row into
                    // it.
                    DataTable returndt = dt_result.Clone();
                    for (int i = 0; i < selectedrows.Length; i++)
                    {
                        returndt.ImportRow(selectedrows[i]);
                    }

                    // Added in both modes for points, and not for lines or polygons.
                    returndt.Rows.Add();

                    fs.dataGridView2.DataSource = returndt;
                }

                if (fs.dataGridView2.Rows.Count != 0)
                {
                    // The result window gets the point table name, start number 18 and the point
                    // ini file, the same values the point preview and point query use.
                    fs.GeApp = GeApp;
                    fs.tablename = "点数据";
                    fs.innertextstartnumber = 18;
                    fs.inifile = Application.StartupPath + "\\转点设置.ini";
                    fs.Show();



                }
                else
                {
                    MessageBox.Show("没有找到相应的数据");
                }







            }
            else
            {
                MessageBox.Show("还没有导入数据呢");
            }

        }

        /// <summary>
        /// Line version of the point search. Neither mode adds an empty trailing row.
        /// </summary>
        private void BtnLineFullSearch_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count != 0)
            {
                GoogleEarthApp.FullSearchResult fs = new GoogleEarthApp.FullSearchResult();

                if (radioButton2.Checked == true)
                {
                    List<DataRow> dataRows = FullTextSearch(GetDgvToTable(dataGridView2), tBoxLineFullSearch.Text.Split(','));

                    DataTable dt = ToDataTable(dataRows);



                    fs.dataGridView2.DataSource = dt;
                }
                else
                {
                    DataTable dt_result = GetDgvToTable(dataGridView2);

                    // Same first-column LIKE filter as the point search, applied to the line
                    // grid's first column.
                    string filterstr = dataGridView2.Columns[0].Name + " like '%" + sqlText(tBoxLineFullSearch.Text) + "%'";

                    DataRow[] selectedrows = dt_result.Select(filterstr);

                    DataTable returndt = dt_result.Clone();
                    for (int i = 0; i < selectedrows.Length; i++)
                    {
                        returndt.ImportRow(selectedrows[i]);
                    }

                    fs.dataGridView2.DataSource = returndt;
                }
                if (fs.dataGridView2.Rows.Count != 0)
                {
                    fs.GeApp = GeApp;
                    fs.tablename = "线数据";
                    fs.innertextstartnumber = 10;
                    fs.inifile = Application.StartupPath + "\\转线设置.ini";
                    fs.Show();



                }
                else
                {
                    MessageBox.Show("没有找到相应的数据");
                }







            }
            else
            {
                MessageBox.Show("还没有导入数据呢");
            }

        }

        /// <summary>
        /// Polygon version of the point search, with start number 10 and the polygon ini file.
        /// </summary>
        private void BtnPolygonFullSearch_Click(object sender, EventArgs e)
        {
            if (dataGridView3.Rows.Count != 0)
            {
                GoogleEarthApp.FullSearchResult fs = new GoogleEarthApp.FullSearchResult();

                if (radioButton2.Checked == true)
                {
                    List<DataRow> dataRows = FullTextSearch(GetDgvToTable(dataGridView3), tBoxPolygonFullSearch.Text.Split(','));

                    DataTable dt = ToDataTable(dataRows);



                    fs.dataGridView2.DataSource = dt;
                }
                else
                {
                    DataTable dt_result = GetDgvToTable(dataGridView3);

                    // Same first-column LIKE filter, applied to the polygon grid.
                    string filterstr = dataGridView3.Columns[0].Name + " like '%" + sqlText(tBoxPolygonFullSearch.Text) + "%'";

                    DataRow[] selectedrows = dt_result.Select(filterstr);

                    DataTable returndt = dt_result.Clone();
                    for (int i = 0; i < selectedrows.Length; i++)
                    {
                        returndt.ImportRow(selectedrows[i]);
                    }

                    fs.dataGridView2.DataSource = returndt;
                }
                if (fs.dataGridView2.Rows.Count != 0)
                {
                    fs.GeApp = GeApp;
                    fs.tablename = "多边形数据";
                    fs.innertextstartnumber = 10;
                    fs.inifile = Application.StartupPath + "\\转多边形设置.ini";
                    fs.Show();



                }
                else
                {
                    MessageBox.Show("没有找到相应的数据");
                }







            }
            else
            {
                MessageBox.Show("还没有导入数据呢");
            }
        }

        private void 导出面到地图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends the point table ldt[0] to the map control.
            buggis.datatabletopoint(ldt[0]);
        }

        private void 数据导入查询分析_Load_1(object sender, EventArgs e)
        {
            // Hides the main window of the GeApp created with the form. Handlers that later create
            // a new GeApp get a window this call has not hidden.
            ShowWindow((IntPtr)GeApp.GetMainHwnd(), 0);
        }

        private void 导出线到地图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends the line table ldt[1] to the map control.
            buggis.datatabletopline(ldt[1]);
        }

        private void 导出面到地图ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Sends the polygon table ldt[2] to the map control.
            buggis.datatabletopolygon(ldt[2]);
        }

        private void 导出线ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Exports the line grid through ExportExcel.
            if (dataGridView2.Rows.Count != 0)
            {
                ExportExcel(saveFileDialog1.FileName, dataGridView2);
            }
            else
            {
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }
        }

        private void 导出点ToolStripMenuItem1_Click(object sender, EventArgs e)
        {



            DataGridViewToExcel.Export export = new DataGridViewToExcel.Export();

            // Exports the point grid through ExportExcel.
            if (dataGridView1.Rows.Count != 0)
            {
                ExportExcel(saveFileDialog1.FileName, dataGridView1);
            }
            else
            {
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }
        }

        private void 导出多边形ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports the polygon grid through ExportExcel.
            if (dataGridView3.Rows.Count != 0)
            {
                ExportExcel(saveFileDialog1.FileName, dataGridView3);
            }
            else
            {
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }
        }
    }
}
