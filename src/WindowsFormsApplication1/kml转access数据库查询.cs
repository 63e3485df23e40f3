/*
 * Imports KML or KMZ placemark data into per-file Access databases and lets the user browse,
 * search, preview on the map and export it from one form. Opening a file either parses it through
 * a TabbedXmlExplorerWindow into three tables (index 0 points, 1 lines, 2 polygons) and writes
 * them to a new .mdb under 已经导入的数据库, or, when that .mdb already exists, reads the three tables
 * back from it. Either way the tables are bound to dataGridView1–3 and, in most open paths, kept
 * in the shared ldt list. currentdatabase, set by each open path and by the database list, is what
 * the query buttons and menus pass to the CreateSQL windows, so a database must be opened first.
 * Double-clicking a grid row writes that single row to tempkml through exceltokml and opens it in
 * GeApp, and the export items copy a grid to an .xls file through Excel interop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ADODB;
using XmlExplorer.Controls;
using System.Data.OleDb;
using System.IO;
using ADOX;
using KML处理专家;


namespace WindowsFormsApplication1
{
    public partial class kml转access数据库查询 : Form
    {
        public kml转access数据库查询()
        {
            InitializeComponent();
            // Turns off the WinForms cross-thread access check for the whole process, so controls
            // can be touched from other threads without the usual InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;
        }
        public void unzip(string zipfilepath, string savedir)
        {
            // The target folder is wiped first, so the .kml search that follows only sees files
            // from this archive and not from an earlier KMZ.
            if (Directory.Exists(savedir))
            {
                DirectoryInfo di = new DirectoryInfo(savedir);
                di.Delete(true);
            }
            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(zipfilepath))
            {
                foreach (Ionic.Zip.ZipEntry e in zip)
                {
                    try
                    {
                        // Each entry is extracted on its own; an entry that throws is skipped and
                        // extraction goes on with the next one, so a partly broken archive still
                        // yields whatever could be written.
                        e.Extract(@savedir);


                    }
                    catch
                    {


                    }
                }
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            ACCESS连接类.ConnDbForAcccess connaccess = new ACCESS连接类.ConnDbForAcccess(Application.StartupPath + Path.DirectorySeparatorChar + "经纬度数据库.mdb");
            // This local list hides the form's ldt field, so this handler leaves the shared ldt
            // untouched.
            List<DataTable> ldt = null;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                XmlExplorer.Controls.TabbedXmlExplorerWindow tx = new TabbedXmlExplorerWindow();
                tx.WindowState = FormWindowState.Minimized;
                tx.Show();


                // For a KMZ this starts as the extraction folder and is replaced by the path of a
                // .kml found directly inside it; if none is found it stays a folder path.
                string xmlfilepath = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";
                if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                {


                    unzip(openFileDialog1.FileName, xmlfilepath);
                    DirectoryInfo dr = new DirectoryInfo(xmlfilepath);
                    FileInfo[] fi = dr.GetFiles();
                    // Only top-level files are searched, the match is case-sensitive on ".kml",
                    // and when several match the last one returned by GetFiles wins.
                    foreach (FileInfo f in fi)
                    {
                        if (f.FullName.EndsWith(".kml"))
                        {
                            xmlfilepath = f.FullName;
                        }
                    }
                    ldt = tx.Open(xmlfilepath, true);
                }
                else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                {
                    ldt = tx.Open(openFileDialog1.FileName, true);
                }


                // The parsed list is used by position: 0 is the point table, 1 the line table, 2
                // the polygon table; only the point table is written to the database here.
                dataGridView1.DataSource = ldt[0];
                pointdatatabletoaccess(ldt[0]);
                dataGridView2.DataSource = ldt[1];
                dataGridView3.DataSource = ldt[2];
               

                tx.Visible = false;
                MessageBox.Show("完成");
            }
        }
        public string replaceXmlTag(string s)
        {
            // Turns escaped angle brackets back into markup, e.g. "&lt;b&gt;" becomes "<b>"; other
            // entities are left as they are.
            string replacedLStr = "&lt;";
            string replacedRStr = "&gt;";
            s = s.Replace(replacedLStr, "<");
            s = s.Replace(replacedRStr, ">");
            return s;
        }
        private static string escapeSql(object value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; the value must not be null because ToString is called on it.
            return value.ToString().Replace("'", "''");
        }
        private static string quoteIdentifier(string name)
        {
            // The builder is used only for its quoting routine: with [ and ] as prefix and suffix
            // a name such as 点数据 becomes [点数据], and a ] inside the name is doubled.
            using (OleDbCommandBuilder builder = new OleDbCommandBuilder())
            {
                builder.QuotePrefix = "[";
                builder.QuoteSuffix = "]";
                return builder.QuoteIdentifier(name);
            }
        }
        /// <summary>
        /// Writes every point row whose first column (名称) is not blank into the 点数据 table of
        /// accessdb, one INSERT per row, taking the 18 values by position 0–17 in the column order
        /// listed in the statement.
        /// </summary>
        public void pointdatatabletoaccess(DataTable dt)
        {
            ACCESS连接类.ConnDbForAcccess connaccess = new ACCESS连接类.ConnDbForAcccess(accessdb);
            foreach (DataRow dr in dt.Rows)
            {
                if (dr[0].ToString().Trim() != "")
                {
                    connaccess.ExeSQL("insert into 点数据(名称,经度,纬度,描述文本,StyleMapId,StyleMapIdText,NStyleId,HStyleId,正常标签颜色,正常标签大小,正常图标颜色,正常图标大小,正常图标链接,高亮标签颜色,高亮标签大小,高亮图标颜色,高亮图标大小,高亮图标链接) values('" + escapeSql(dr[0]) + "','" + escapeSql(dr[1]) + "','" + escapeSql(dr[2]) + "','" + escapeSql(dr[3]) + "','" + escapeSql(dr[4]) + "','" + escapeSql(dr[5]) + "','" + escapeSql(dr[6]) + "','" + escapeSql(dr[7]) + "','" + escapeSql(dr[8]) + "','" + escapeSql(dr[9]) + "','" + escapeSql(dr[10]) + "','" + escapeSql(dr[11]) + "','" + escapeSql(dr[12]) + "','" + escapeSql(dr[13]) + "','" + escapeSql(dr[14]) + "','" + escapeSql(dr[15]) + "','" + escapeSql(dr[16]) + "','" + escapeSql(dr[17]) + "')");
                }
            }
        }

        /// <summary>
        /// Creates the database file and a table whose columns copy the DataTable's column names,
        /// then inserts every row with one INSERT per row over a single Jet connection.
        /// </summary>
        public void datatabletoaccess(DataTable dt, string accessname, string tablenme)
        {
            Table table = new ADOX.TableClass();
            List<string> colums = new List<string>();
            WebRequestTest.Common.AccessDbHelper.CreateAccessDb(accessname);
            // The column list built here fixes the order for both CREATE TABLE and the INSERT
            // values, which createSQLfromColums then reads from the row by the same index.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                ADOX.Column column = new ADOX.ColumnClass();

                column.Type = ADOX.DataTypeEnum.adLongVarWChar;
                column.Name = dt.Columns[i].ColumnName;
                     
                table.Columns.Append(column, ADOX.DataTypeEnum.adLongVarWChar, 203);
                colums.Add(dt.Columns[i].ColumnName);

            }
            WebRequestTest.Common.AccessDbHelper.CreateAccessTable(accessname, tablenme, colums);
            // Jet 4.0 is the provider here, while GetTableColumn opens the same files through ACE
            // 12.0.
            string strCon = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + accessname;
            OleDbConnection Conn = new OleDbConnection(strCon);
            Conn.Open();
            OleDbCommand sqlCmd = Conn.CreateCommand();
            // One command object is reused; only its text changes per row, and every value goes in
            // as a quoted string.
            foreach (DataRow dr in dt.Rows)
            {
                sqlCmd.CommandText = createSQLfromColums(colums, dt, dr, tablenme);
                sqlCmd.ExecuteNonQuery();
            }
            Conn.Close();
        }
        public string createSQLfromColums(List<string> colums, DataTable dt, DataRow dr, string tablenametext)
        {
            // Builds a full INSERT with quoted column names and quoted, escaped, trimmed values
            // taken from the row by index. Example: colums {名称, 经度}, row ("A点 ", "116") gives
            // insert into [t]([名称],[经度]) values('A点','116').
            String sql = "insert into " + quoteIdentifier(tablenametext) + "(";
            foreach (string str in colums)
            {
                sql = sql + quoteIdentifier(str) + ",";
            }
            // Drops the trailing comma after the last column name.
            sql = sql.Substring(0, sql.Length - 1);
            sql = sql + ") values('";
            for (int i = 0; i < colums.Count; i++)
            {
                sql = sql + escapeSql(dr[i].ToString().Trim()) + "','";
            }
            // Each value adds a trailing "','", so cutting two characters removes the final comma
            // and opening quote and leaves the last value's closing quote: "…'116','" becomes
            // "…'116'".
            sql = sql.Substring(0, sql.Length - 2);
            sql = sql + ")";
            return sql;
        }
        public void conaccessdb(string accessdbpath)
        {
            


        }
        /// <summary>
        /// Inserts point rows into 点数据 of the given database, skipping rows with a blank 名称; the
        /// description (column 3) is stored as UTF-8 bytes through a parameter, and columns 10 and
        /// 15 are not written because the statement's column list leaves out 正常图标颜色 and 高亮图标颜色.
        /// </summary>
        public void pointdatatabletoaccess(DataTable dt, string accessdbpath)
        {
            string strCon = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source="+accessdbpath;
            OleDbConnection Conn = new OleDbConnection(strCon);
            Conn.Open();
            OleDbCommand sqlCmd = Conn.CreateCommand();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr[0].ToString().Trim() != "")
                {
                    // desTextByte in the VALUES list is not a known column, so Jet treats it as a
                    // parameter; OleDb binds parameters by position, which is why exactly one
                    // parameter may be attached per row.
                    sqlCmd.CommandText = "insert into 点数据(名称,经度,纬度,描述文本,StyleMapId,StyleMapIdText,NStyleId,HStyleId,正常标签颜色,正常标签大小,正常图标大小,正常图标链接,高亮标签颜色,高亮标签大小,高亮图标大小,高亮图标链接) values('" + escapeSql(dr[0]) + "','" + escapeSql(dr[1]) + "','" + escapeSql(dr[2]) + "',desTextByte,'" + escapeSql(dr[4]) + "','" + escapeSql(dr[5]) + "','" + escapeSql(dr[6]) + "','" + escapeSql(dr[7]) + "','" + escapeSql(dr[8]) + "','" + escapeSql(dr[9]) + "','" + escapeSql(dr[11]) + "','" + escapeSql(dr[12]) + "','" + escapeSql(dr[13]) + "','" + escapeSql(dr[14]) + "','" + escapeSql(dr[16]) + "','" + escapeSql(dr[17]) + "')";
                    Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(dr[3].ToString());
                    // The command is reused for every row: only this row's description may be bound.
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Parameters.AddWithValue("desTextByte", bytes);//转换编码
                    // A failing row closes the connection, shows the error and ends the method;
                    // rows already inserted stay in the database and the final "ok" is not shown.
                    try
                    {
                        sqlCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Conn.Close();
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }
            }
            Conn.Close();
            MessageBox.Show("ok");
        }

        /// <summary>
        /// Copies a list of rows into a new table with the schema of the first row's table; returns
        /// null, not an empty table, when the list is null or empty, so callers must handle null.
        /// </summary>
        public DataTable ToDataTable(List<DataRow> rows)
        {
            if (rows == null || rows.Count == 0) return null;
            DataTable tmp = rows[0].Table.Clone(); // 复制DataRow的表结构
            foreach (DataRow row in rows)
                tmp.Rows.Add(row.ItemArray);  // 将DataRow添加到DataTable中
            return tmp;
        }
        /// <summary>
        /// A row matches only when every keyword occurs, as a case-sensitive substring, in at least
        /// one of its cells. Example: keywords {北京, 首都} match a row with cells "北京市" and "首都机场" but
        /// not a row holding only "北京市". An empty keyword, as from an empty text box split on
        /// commas, matches every row.
        /// </summary>
        public static List<DataRow> FullTextSearch(DataTable dataTable, string[] keywords)
        {
            var results = from row in dataTable.AsEnumerable()
                          where keywords.All(key => row.ItemArray.Select(p => p.ToString()).Any(s => s.Contains(key)))
                          select row;
            return results.ToList();
        }

        /// <summary>
        /// Rebuilds a string-only DataTable from what the grid currently holds, using the grid's
        /// column Name values as column names; null cells become "" through Convert.ToString.
        /// </summary>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            //实例化一个DataTable。
            DataTable tmpDataTable = new System.Data.DataTable();

            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn tmpDataColumn = new DataColumn(dgv.Columns[count].Name.ToString());
                tmpDataTable.Columns.Add(tmpDataColumn);
            }

            //添加行
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow tmpDataRow = tmpDataTable.NewRow();
                for (int countTemp = 0; countTemp < dgv.Columns.Count; countTemp++)
                {
                    tmpDataRow[countTemp] = Convert.ToString(dgv.Rows[count].Cells[countTemp].Value);
                }
                tmpDataTable.Rows.Add(tmpDataRow);

            }
            return tmpDataTable;

        }
        /// <summary>
        /// The three query buttons start disabled and are enabled if any drive serial from
        /// matchDriveLetterWithSerial equals an entry of usbserailnumberList, or if a subkey name
        /// under retkey equals the value of sr.GetRNum1("3"); either check alone is enough.
        /// </summary>
        private void kml转access数据库查询_Load(object sender, EventArgs e)
        {

            GeApp = new EARTHLib.ApplicationGEClass();
            PointSearchBtn.Enabled = false;
            LineSearchBtn.Enabled = false;
            PolygonSearchBtn.Enabled = false;
            WindowsFormsApplication7.GetUSBSerailNumber s = new WindowsFormsApplication7.GetUSBSerailNumber();
            List<string> drivedic = s.matchDriveLetterWithSerial();
            foreach (string str in drivedic)
            {
                foreach (string usb in usbserailnumberList)
                {
                    if (str.Equals(usb))
                    {
                        PointSearchBtn.Enabled = true;
                        LineSearchBtn.Enabled = true;
                        PolygonSearchBtn.Enabled = true;
                    }
                }
            }
            foreach (string valuename in retkey.GetSubKeyNames())
            {
                if (valuename == sr.GetRNum1("3"))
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
        /// Opens a KML/KMZ and uses a per-file database cache: the database path is 已经导入的数据库 plus
        /// the picked file's name plus ".mdb", so "a.kmz" maps to "a.kmz.mdb". Files with the same
        /// name in different folders share one cache entry.
        /// </summary>
        public void openkmlorkmzfile()
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";
                // Cache miss: parse the file, show the three tables and write them out; the tables
                // are written in the order polygon, point, line, each through its own
                // datatabletoaccess call.
                if (!File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb"))
                {
                    XmlExplorer.Controls.TabbedXmlExplorerWindow tx = new TabbedXmlExplorerWindow();
                    tx.WindowState = FormWindowState.Minimized;
                    tx.Show();


                    string xmlfilepath = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";
                    if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                    {


                        unzip(openFileDialog1.FileName, xmlfilepath);
                        DirectoryInfo dr = new DirectoryInfo(xmlfilepath);
                        FileInfo[] fi = dr.GetFiles();
                        foreach (FileInfo f in fi)
                        {
                            if (f.FullName.EndsWith(".kml"))
                            {
                                xmlfilepath = f.FullName;
                            }
                        }
                        ldt = tx.Open(xmlfilepath, true);
                    }
                    else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                    {
                        ldt = tx.Open(openFileDialog1.FileName, true);
                    }


                    dataGridView1.DataSource = ldt[0];

                    dataGridView2.DataSource = ldt[1];

                    dataGridView3.DataSource = ldt[2];

                    tx.Visible = false;
                    // currentdatabase is set before the writes, so the query windows opened
                    // afterwards point at the database just created.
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
                        // Cache hit: the three tables are read back from the existing database and
                        // ldt is refilled in place in the same 0 point, 1 line, 2 polygon order,
                        // so other code holding the list sees the new tables.
                        ldt.Clear();
                        AccessDb.AccessDbClass access = new AccessDb.AccessDbClass(currentdatabase);
                        // The tables are also kept in dt1–dt3; on a database read error the
                        // message box shows the exception and the grids keep what they showed
                        // before.
                        dt1 = access.SelectToDataTable("select * from 点数据");
                        dt2 = access.SelectToDataTable("select * from 线数据");
                        dt3 = access.SelectToDataTable("select * from 多边形数据");
                        dataGridView1.DataSource = dt1;
                       
                        dataGridView2.DataSource = dt2;
                        dataGridView3.DataSource = dt3;
                        ldt.Add(dt1);
                        ldt.Add(dt2);
                        ldt.Add(dt3);
                        MessageBox.Show("完成");
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
        }
        public void dtPolygonToGMap()
        {

        }
        /// <summary>
        /// Same open flow as openkmlorkmzfile but it also returns ldt; on a cache hit it builds a
        /// new list from the grid sources instead of refilling the old one, so references to the
        /// previous list keep the old tables.
        /// </summary>
        public List<DataTable> openkmlorkmz()
        {
            
            openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";
                if (!File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb"))
                {
                    XmlExplorer.Controls.TabbedXmlExplorerWindow tx = new TabbedXmlExplorerWindow();
                    tx.WindowState = FormWindowState.Minimized;
                    tx.Show();


                    string xmlfilepath = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";
                    if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                    {


                        unzip(openFileDialog1.FileName, xmlfilepath);
                        DirectoryInfo dr = new DirectoryInfo(xmlfilepath);
                        FileInfo[] fi = dr.GetFiles();
                        foreach (FileInfo f in fi)
                        {
                            if (f.FullName.EndsWith(".kml"))
                            {
                                xmlfilepath = f.FullName;
                            }
                        }
                        ldt = tx.Open(xmlfilepath, true);
                    }
                    else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                    {
                        ldt = tx.Open(openFileDialog1.FileName, true);
                    }


                    dataGridView1.DataSource = ldt[0];

                    dataGridView2.DataSource = ldt[1];

                    dataGridView3.DataSource = ldt[2];

                    tx.Visible = false;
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
                        AccessDb.AccessDbClass access = new AccessDb.AccessDbClass(currentdatabase);
                        dataGridView1.DataSource = access.SelectToDataTable("select * from 点数据");
                        dataGridView3.DataSource = access.SelectToDataTable("select * from 多边形数据");
                        dataGridView2.DataSource = access.SelectToDataTable("select * from 线数据");
                        // The grids were filled point, polygon, line, but the list is built in
                        // point, line, polygon order to keep the usual index meaning.
                        ldt = new List<DataTable> { (DataTable)dataGridView1.DataSource, (DataTable)dataGridView2.DataSource, (DataTable)dataGridView3.DataSource };

                        MessageBox.Show("完成");
                    }
                    catch
                    {
                        // Any failure reading the cached database only shows this message; the
                        // returned ldt is then whatever it held before.
                        MessageBox.Show("导入数据库失败,请使用excel转kml专家生成正确的文件,并手动删除软件包中已经导入的数据库的相应文件的mdb数据");
                    }
                }
            }
            // When the dialog is cancelled, or the file is neither .kml nor .kmz on a cache miss,
            // the previous ldt is returned unchanged.
            return ldt;
        }
        /// <summary>
        /// Like openkmlorkmzfile, but it also opens the file in GeApp and, on a cache miss, copies
        /// the source into 已经导入的KML或KMZ文件 under its own name, overwriting any earlier copy;
        /// listBox1_MouseDoubleClick later opens that copy.
        /// </summary>
        public void openkml()
        {
            // GeApp is replaced with a new application object each time this runs.
            GeApp = new EARTHLib.ApplicationGEClass();
            openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                GeApp.OpenKmlFile(openFileDialog1.FileName, 1);
                if (!File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb"))
                {
                    XmlExplorer.Controls.TabbedXmlExplorerWindow tx = new TabbedXmlExplorerWindow();
                    tx.WindowState = FormWindowState.Minimized;
                    tx.Show();


                    string xmlfilepath = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";
                    if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                    {


                        unzip(openFileDialog1.FileName, xmlfilepath);
                        DirectoryInfo dr = new DirectoryInfo(xmlfilepath);
                        FileInfo[] fi = dr.GetFiles();
                        foreach (FileInfo f in fi)
                        {
                            if (f.FullName.EndsWith(".kml"))
                            {
                                xmlfilepath = f.FullName;
                            }
                        }
                        ldt = tx.Open(xmlfilepath, true);
                    }
                    else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                    {
                        ldt = tx.Open(openFileDialog1.FileName, true);
                    }


                    dataGridView1.DataSource = ldt[0];

                    dataGridView2.DataSource = ldt[1];

                    dataGridView3.DataSource = ldt[2];

                    tx.Visible = false;
                    currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";
                    datatabletoaccess(ldt[2], currentdatabase, "多边形数据");
                    datatabletoaccess(ldt[0], currentdatabase, "点数据");
                    datatabletoaccess(ldt[1], currentdatabase, "线数据");
                    System.IO.File.Copy(openFileDialog1.FileName, Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的KML或KMZ文件" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName), true);
                    MessageBox.Show("完成");
                }
                else
                {
                    GeApp.OpenKmlFile(openFileDialog1.FileName, 1);
                    currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";
                    AccessDb.AccessDbClass access = new AccessDb.AccessDbClass(currentdatabase);
                    dataGridView1.DataSource = access.SelectToDataTable("select * from 点数据");
                    dataGridView3.DataSource = access.SelectToDataTable("select * from 多边形数据");
                    dataGridView2.DataSource = access.SelectToDataTable("select * from 线数据");

                    MessageBox.Show("完成");
                }
            }
        }
        /// <summary>
        /// Returns an already opened Jet connection; the caller owns it and must close it.
        /// </summary>
        public System.Data.OleDb.OleDbConnection connectionAccess(string accesspath)
        {
            string strCon = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + accesspath;
            OleDbConnection Conn = new OleDbConnection(strCon);
            Conn.Open();
            return Conn;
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
        /// Fills the database list with the .mdb files found under 已经导入的数据库; the double-click
        /// handler treats each entry's value as a database path.
        /// </summary>
        public void getImportDataBase()
        {
            filesearch fs = new KML处理专家.filesearch();
            fs.SearchFileByExtensionReturnFileName(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库", ".mdb");

            listBox1.DataSource = fs.lfilepath;

        }

        /// <summary>
        /// Opens a CreateSQL window for 点数据 of currentdatabase, giving it the table's column names
        /// in ordinal order and GeApp; 18 is the same start number the point double-click passes to
        /// createPoint20151213, so the two should stay in step.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            
            if (dataGridView1.Rows.Count != 0)
            {
                string[] columns = GetTableColumn(currentdatabase, "点数据", "");
                GoogleEarthApp.CreateSQL f = new GoogleEarthApp.CreateSQL();
                f.testColumn = columns;
                f.GeApp = GeApp;
                f.datapath = currentdatabase;
                f.tablename = "点数据";
                f.innertextstartnumber = 18;
                f.inifile = Application.StartupPath + "\\转点设置.ini";
                f.Show();
            }
            else
            {
                MessageBox.Show("还没有导入要查询的点数据");
            }
        }

        /// <summary>
        /// Returns the table's column names ordered by ORDINAL_POSITION, not by schema row order: a
        /// column whose ordinal is 3 goes into slot 2.
        /// </summary>
        public string[] GetTableColumn(string database_path, string varTableName, string database_password)
        {
            DataTable schemaTable = new DataTable();
            try
            {
                // conn is a shared field; the finally block always closes it, because changing
                // ConnectionString on an open OleDbConnection throws, which would break the next
                // call.
                conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + database_path + ";Jet OLEDB:Database Password=" + database_password;
                conn.Open();
                // The restriction array is catalog, schema, table, type, so only columns of
                // varTableName are returned; an unknown table gives zero rows and an empty array.
                schemaTable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, varTableName, null });
                int iAllFieldLength = schemaTable.Rows.Count;

                String[] columnNames = new string[iAllFieldLength];
                int index1 = schemaTable.Columns.IndexOf("COLUMN_NAME");
                int index2 = schemaTable.Columns.IndexOf("ORDINAL_POSITION");

                for (int i = 0; i < iAllFieldLength; i++)
                {
                    DataRow schemaRow1 = schemaTable.Rows[i];
                    int index = Convert.ToInt32(schemaRow1[index2]) - 1;

                    columnNames[index] = schemaRow1.ItemArray.GetValue(index1).ToString();

                }
                return columnNames;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Returns the raw OLE DB column schema for one table, one row per column, without sorting;
        /// like GetTableColumn it reuses and always closes the shared conn.
        /// </summary>
        public DataTable GetTableColumndt(string database_path, string varTableName, string database_password)
        {
            DataTable schemaTable = new DataTable();
            try
            {
                conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + database_path + ";Jet OLEDB:Database Password=" + database_password;
                conn.Open();
                schemaTable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, varTableName, null });
                return schemaTable;

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Opens a CreateSQL window for 多边形数据, using start number 10 and 转多边形设置.ini, the same
        /// values the polygon double-click passes to createPolygon.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            #region
            if (dataGridView3.Rows.Count != 0)
            {

                string[] columns = GetTableColumn(currentdatabase, "多边形数据", "");
                GoogleEarthApp.CreateSQL f = new GoogleEarthApp.CreateSQL();
                f.testColumn = columns;
                f.GeApp = GeApp;
                f.datapath = currentdatabase;
                f.tablename = "多边形数据";
                f.innertextstartnumber =10 ;
                f.inifile = Application.StartupPath + "\\转多边形设置.ini";
                f.Show();
            }
            else
            {
                MessageBox.Show("还没有导入要查询的面数据");
            }
            #endregion
        }

        private void dataGridView3_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header (row -1) or on the new-row placeholder fall outside the table's
            // row range and are ignored.
            DataTable dtvalue = (DataTable)dataGridView3.DataSource;
            if (e.RowIndex < 0 || e.RowIndex >= dtvalue.Rows.Count) return;
            DataTable tempdt = new DataTable();
            // Copy then Clear keeps the full schema but no rows, so the one-row table has the same
            // columns createPolygon expects.
            tempdt = dtvalue.Copy();
            tempdt.Clear();
            // The row is taken through DefaultView, so after the user sorts the grid the clicked
            // display index still maps to the row shown, not to the underlying table order.
            DataRow dr = dtvalue.DefaultView[e.RowIndex].Row;
            tempdt.Rows.Add(dr.ItemArray);
            // createPolygon reads from a grid, so the single row is bound to the hidden tempdgv
            // and that grid is passed on.
            tempdgv.DataSource = tempdt;
            exceltokml.createPolygon(tempdgv, Application.StartupPath + Path.DirectorySeparatorChar + "转多边形设置.ini", tempkml,10);
            GeApp.OpenKmlFile(tempkml, 1);
        }
        /// <summary>
        /// Same single-row preview as for polygons, but through createPoint20151213; a blank row is
        /// appended after the clicked row before the export.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GeApp = new EARTHLib.ApplicationGEClass();
            DataTable dtvalue = (DataTable)dataGridView1.DataSource;
            if (e.RowIndex < 0 || e.RowIndex >= dtvalue.Rows.Count) return;
            DataTable tempdt = new DataTable();
            tempdt = dtvalue.Copy();
            tempdt.Clear();
            DataRow dr = dtvalue.DefaultView[e.RowIndex].Row;
            tempdt.Rows.Add(dr.ItemArray);
            tempdt.Rows.Add();
            tempdgv.DataSource = tempdt;
            //确保有效的空行。
            exceltokml.createPoint20151213(tempdgv, Application.StartupPath + Path.DirectorySeparatorChar + "转点设置.ini", tempkml, 18);
            
            // The map opens the .kmz with the same folder and base name as tempkml, not tempkml
            // itself, which is the file the point export is expected to leave.
            GeApp.OpenKmlFile(Path.GetDirectoryName(tempkml) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(tempkml) + ".kmz", 1);
        }

        /// <summary>
        /// Single-row line preview: the clicked row is copied into a one-row table, written by
        /// createLine20151208 with 转线设置.ini and start number 10, and tempkml is opened in a fresh
        /// GeApp.
        /// </summary>
        private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GeApp = new EARTHLib.ApplicationGEClass();

            DataTable dtvalue = (DataTable)dataGridView2.DataSource;
            if (e.RowIndex < 0 || e.RowIndex >= dtvalue.Rows.Count) return;
            DataTable tempdt = new DataTable();
            tempdt = dtvalue.Copy();
            tempdt.Clear();
            DataRow dr = dtvalue.DefaultView[e.RowIndex].Row;
            tempdt.Rows.Add(dr.ItemArray);
            tempdgv.DataSource = tempdt;
            exceltokml.createLine20151208(tempdgv, Application.StartupPath + Path.DirectorySeparatorChar + "转线设置.ini", tempkml, 10);
            GeApp.OpenKmlFile(tempkml, 1);
            
        }
        /// <summary>
        /// Opens a CreateSQL window for 线数据 of currentdatabase with start number 10 and 转线设置.ini.
        /// </summary>
        private void LineSearchBtn_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count != 0)
            {
                string[] columns = GetTableColumn(currentdatabase, "线数据", "");
                GoogleEarthApp.CreateSQL f = new GoogleEarthApp.CreateSQL();
                f.testColumn = columns;
                f.GeApp = GeApp;
                f.datapath = currentdatabase;
                f.tablename = "线数据";
                f.innertextstartnumber = 10;
                f.inifile = Application.StartupPath + "\\转线设置.ini";
                f.Show();
            }
            else
            {
                MessageBox.Show("还没有导入要查询的线数据");
            }
        }

        private void kml定位查询工具ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new kml转access数据库查询();
        }

        /// <summary>
        /// Unlike the query buttons this menu item checks neither the grid nor the license state;
        /// currentdatabase must already be set by an open or GetTableColumn gets a bad path.
        /// </summary>
        private void 查询点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            GoogleEarthApp.CreateSQL f = new GoogleEarthApp.CreateSQL();
            
            f.testColumn = GetTableColumn(currentdatabase, "点数据", "");
            f.GeApp = GeApp;
            f.datapath = currentdatabase;
            f.tablename = "点数据";
            f.innertextstartnumber = 18;
            f.inifile = Application.StartupPath + "\\转点设置.ini";
            f.Show();

        }
        private void 查询线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            GoogleEarthApp.CreateSQL f = new GoogleEarthApp.CreateSQL();
            f.testColumn = GetTableColumn(currentdatabase, "线数据", "");
            f.GeApp = GeApp;
            f.datapath = currentdatabase;
            f.tablename = "线数据";
            f.innertextstartnumber = 10;
            f.inifile = Application.StartupPath + "\\转线设置.ini";
            f.Show();

        }

        private void 查询多边形ToolStripMenuItem_Click(object sender, EventArgs e)
        {
         
            GoogleEarthApp.CreateSQL f = new GoogleEarthApp.CreateSQL();
            f.GeApp = GeApp;
            f.testColumn = GetTableColumn(currentdatabase, "多边形数据", "");
            f.datapath = currentdatabase;
            f.tablename = "多边形数据";
            f.innertextstartnumber = 10;
            f.inifile = Application.StartupPath + "\\转多边形设置.ini";
            f.Show();
        }

        private void 查看点数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tab indexes follow the designer's add order: 0 points, 1 lines, 2 polygons, 3
            // database list, 4 logic query.
            tabControl1.SelectedTab = this.tabControl1.TabPages[0];

        }

        private void 查看线数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = this.tabControl1.TabPages[1];
        }

        private void 查看多边形数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = this.tabControl1.TabPages[2];
        }

        private void 查看已导入数据库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = this.tabControl1.TabPages[3];
        }

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            if (MessageBox.Show("是否打开当前数据库") == DialogResult.OK)
            {
                // The selected list value becomes the working database, and the three tables are
                // reloaded into ldt and the grids in point, line, polygon order.
                currentdatabase = listBox1.SelectedValue.ToString();
                AccessDb.AccessDbClass access = new AccessDb.AccessDbClass(currentdatabase);
                ldt.Clear();
                ldt.Add(access.SelectToDataTable("select * from 点数据"));
                dataGridView1.DataSource = ldt[0];
                ldt.Add(access.SelectToDataTable("select * from 线数据"));
                dataGridView2.DataSource = ldt[1];
                ldt.Add(access.SelectToDataTable("select * from 多边形数据"));
                dataGridView3.DataSource = ldt[2];
                MessageBox.Show(Path.GetFileNameWithoutExtension(currentdatabase));
                // The source copy is looked up by the database's base name: "a.kmz.mdb" gives
                // "a.kmz" in 已经导入的KML或KMZ文件; when no file of that exact name exists, the same name
                // plus ".kml" is opened instead.
                if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的KML或KMZ文件"+Path.DirectorySeparatorChar+Path.GetFileNameWithoutExtension(currentdatabase)))
                {
                    GeApp.OpenKmlFile(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的KML或KMZ文件" + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(currentdatabase), 1);
                }
                else
                {
                    GeApp.OpenKmlFile(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的KML或KMZ文件" + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(currentdatabase) + ".kml", 1);
                }
            }

        }

        private void kml转access数据库查询_SizeChanged(object sender, EventArgs e)
        {
        }



        private void 导出线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count != 0)
            {

                // saveFileDialog1's current FileName only seeds the save dialog that ExportExcel
                // shows; the user picks the real path there.
                ExportExcel(saveFileDialog1.FileName, dataGridView2);
            }
            else
            {
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }
        }
        private void 导出点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the point grid to ExportExcel, which asks for the path and writes the sheet.
            DataGridViewToExcel.Export et = new DataGridViewToExcel.Export();
      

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
        /// 将DataTable数据转为excel文件存储
        /// </summary>
        /// <param name="srcDataTable">要转为excel的DataTable数据</param>
        /// <param name="excelFilePath">excel文件存储路径</param>
        public static void OutDataToExcel(DataTable srcDataTable, string excelFilePath)
        {
            // Writes a header row of column names and every data row to the first sheet in one
            // bulk Value2 assignment, bolds the header row and saves to excelFilePath with
            // overwrite prompts turned off.
            var xlApp = (Microsoft.Office.Interop.Excel.Application)new Microsoft.Office.Interop.Excel.ApplicationClass();

            object missing = System.Reflection.Missing.Value;
            try
            {
                if (xlApp == null)
                {
                    MessageBox.Show("无法创建Excel对象，可能您的电脑未安装Excel!");
                    return;
                }

                Microsoft.Office.Interop.Excel.Workbooks workbooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];//取得sheet1
                xlApp.Visible = false;

                //写入标题
                object[,] objData = new object[srcDataTable.Rows.Count + 1, srcDataTable.Columns.Count];
                for (int i = 0; i < srcDataTable.Columns.Count; i++)
                {
                    objData[0, i] = srcDataTable.Columns[i].ColumnName;
                }

                //写入数值

                if (srcDataTable.Rows.Count > 0)
                {
                    for (int r = 0; r < srcDataTable.Rows.Count; r++)
                    {
                        for (int i = 0; i < srcDataTable.Columns.Count; i++)
                        {
                            objData[r + 1, i] = srcDataTable.Rows[r][i];
                        }

                    }
                }

                string startChar = "A";
                // Works out the last column letter for up to two letters. Example: 30 columns
                // gives up = 29/26 = 1, prefix "A", last letter 65+30-26-1 = 'D', so the range is
                // A1:AD(n+1); 26 columns gives up = 0 and 'Z'.
                int up = (srcDataTable.Columns.Count - 1) / 26;
                string startUp = (up == 0 ? "" : ((char)(65 + up - 1)).ToString());
                string endChar = startUp + (char)(65 + srcDataTable.Columns.Count - up * 26 - 1);
                Microsoft.Office.Interop.Excel.Range range = worksheet.get_Range(startChar + 1, endChar + (srcDataTable.Rows.Count + 1));

                range.Value2 = objData;
                range.EntireColumn.AutoFit();

                worksheet.Cells.get_Range(startChar + 1, endChar + 1).Font.Bold = true;
                xlApp.DisplayAlerts = false;
                xlApp.AlertBeforeOverwriting = false;

                if (worksheet != null)
                {
                    worksheet.SaveAs(excelFilePath,
                        missing, missing, missing, missing, missing, missing, missing, missing, missing);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Writes the table to a new workbook one cell at a time and saves a copy to the path;
        /// returns false when dt is null or the save fails.
        /// </summary>
        public static bool ExportToExcel(DataTable dt, string AbosultedFilePath)
        {

            if (dt == null)
                return false;
            // Excel process IDs are recorded before and after starting Excel, so the set
            // difference names only the processes this export started; Excel windows the user
            // already had are left alone.
            int[] running = System.Diagnostics.Process.GetProcessesByName("EXCEL").Select(p => p.Id).ToArray();
            //创建Application对象
            Microsoft.Office.Interop.Excel.Application Excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            //本次导出启动的EXCEL进程
            int[] started = System.Diagnostics.Process.GetProcessesByName("EXCEL").Select(p => p.Id).Except(running).ToArray();

            //创建工作簿（WorkBook）：即Excel文档主体本身
            Microsoft.Office.Interop.Excel.Workbook xBk = Excel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);


            //创建工作表（WorkSheet）即Excel具体的某一页
            Microsoft.Office.Interop.Excel.Worksheet xSt = (Microsoft.Office.Interop.Excel.Worksheet)xBk.Worksheets[1];
            //设置进度条
            int mrow = dt.Rows.Count;
            int sp = 0;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                xSt.Cells[1, i + 1] = dt.Columns[i].ColumnName;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // A leading apostrophe makes Excel store the value as text, so values such as
                    // "007" keep their leading zeros.
                    xSt.Cells[i + 2, j + 1] = "'" + dt.Rows[i][j].ToString();
                    Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range)xSt.Cells[i + 2, j + 1];
                }
                sp++;
                float p = (float)(100 * sp) / mrow;
                Application.DoEvents();
            }
            int colCount = dt.Columns.Count;
            bool saved = true;
            try
            {
                // Marking the workbook as saved before SaveCopyAs keeps Close from prompting about
                // unsaved changes.
                xBk.Saved = true;
                xBk.SaveCopyAs(AbosultedFilePath);
            }
            catch
            {
                saved = false;
            }
            xBk.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            if (Excel != null)
            {

                Excel.Workbooks.Close();
                Excel.Quit();
                // The COM object is released and the garbage collector run so Excel can exit; only
                // then is any leftover process checked.
                int generation = System.GC.GetGeneration(Excel);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(Excel);
                Excel = null;
                System.GC.Collect(generation);
            }
            System.GC.Collect();
            //检查本次导出启动的EXCEL进程是否关闭，用户自己打开的Excel不动
            System.Diagnostics.Process[] Processes = System.Diagnostics.Process.GetProcessesByName("EXCEL").Where(p => started.Contains(p.Id)).ToArray();
            DateTime startTime = new DateTime();
            int m, killId = 0;
            // Among processes this export started, the one with the latest start time is killed if
            // it is still running.
            for (m = 0; m < Processes.Length; m++)
            {
                if (startTime < Processes[m].StartTime)
                {
                    startTime = Processes[m].StartTime;
                    killId = m;
                }
            }
            if (Processes.Length > 0 && !Processes[killId].HasExited)
            {
                Processes[killId].Kill();
            }

            return saved;

        }
        /// <summary>
        /// Writes the table as tab-separated text in GB2312 to the path after closing every running
        /// Excel process; returns "" on success or a message asking to close the file on failure,
        /// and always disposes dt.
        /// </summary>
        public static string ExportToExcelfast(DataTable dt, string path)
        {
            KillSpecialExcel();
            string reString = string.Empty;
            try
            {

                StreamWriter sw = new StreamWriter(path, false, System.Text.Encoding.GetEncoding("gb2312"));

                System.Text.StringBuilder strColumns = new System.Text.StringBuilder();

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Every column and every value is followed by a tab, so each line ends with a
                    // tab before the newline.
                    strColumns.Append(dt.Columns[i].ColumnName.ToString() + "\t");
                }
                strColumns.Append(Environment.NewLine);

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow dr = dt.Rows[j];

                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        strColumns.Append(dr[k].ToString() + "\t");
                    }

                    strColumns.Append(Environment.NewLine);
                }

                sw.Write(strColumns.ToString());
                sw.Flush();
                sw.Close();
                sw.Dispose();
            }
            catch (Exception)
            {
                reString = "请保存或关闭可能已打开的Excel文件";
            }
            finally
            {
                dt.Dispose();
            }
            return reString;
        }
        /// <summary>
        /// 杀死所有的Excel进程，只适用于杀死非正常退出时，残留在内存中的Excel进程。
        /// </summary>
        private static void KillSpecialExcel()
        {
            // Asks each running Excel process to close its main window and kills it when that
            // request cannot be sent; this includes Excel windows the user opened.
            foreach (System.Diagnostics.Process theProc in System.Diagnostics.Process.GetProcessesByName("EXCEL"))
            {
                if (!theProc.HasExited)
                {
                    bool b = theProc.CloseMainWindow();

                    if (!b)
                        theProc.Kill();
                    theProc.Close();
                }
            }
        }
        /// <summary>
        /// Writes the table as tab-separated text with Encoding.Default unless another encoding is
        /// given; append adds to an existing file, and an extra blank line ends each write.
        /// </summary>
        public static void Export2Excel(DataTable dtTemp, string fileName, bool append = false, Encoding encoding = null)
        {
            if (encoding == null)
            {
                encoding = Encoding.Default;
            }
            using (StreamWriter sw = new StreamWriter(fileName, append, encoding))
            {

                foreach (DataColumn col in dtTemp.Columns)
                {
                    sw.Write(col.ToString());
                    sw.Write('\t');
                }
                sw.Write("\r\n");
                object[] values = new object[dtTemp.Columns.Count];
                foreach (DataRow row in dtTemp.Rows)
                {
                    values = row.ItemArray;
                    foreach (object value in values)
                    {
                        // value.ToString() on DBNull gives "", so null fields become empty cells.
                        sw.Write(value.ToString());
                        sw.Write('\t');
                    }
                    sw.Write("\r\n");
                }
                sw.Write("\r\n");

                sw.Close();
            }
        }

        /// <summary>
        /// 将DataTable的数据导出到Excel文件中
        /// </summary>
        /// <param name="tmpDataTable"></param>
        /// <param name="strFileName"></param>
        public static void DataTabletoExcel(System.Data.DataTable tmpDataTable, string strFileName)
        {
            // Fills the first sheet cell by cell with 1-based indexes: row 1 holds the column
            // names and table row i goes to sheet row i+2; the workbook is saved as a copy and the
            // Excel application is left running.
            if (tmpDataTable == null)
                return;
            int rowNum = tmpDataTable.Rows.Count;
            int columnNum = tmpDataTable.Columns.Count;
            int rowIndex = 1;
            int columnIndex = 0;

            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            xlApp.DefaultFilePath = "";
            xlApp.DisplayAlerts = true;
            xlApp.SheetsInNewWorkbook = 1;
            Microsoft.Office.Interop.Excel.Workbook xlBook = xlApp.Workbooks.Add(true);

            //将DataTable的列名导入Excel表第一行
            foreach (DataColumn dc in tmpDataTable.Columns)
            {
                columnIndex++;
                xlApp.Cells[rowIndex, columnIndex] = dc.ColumnName;
            }

            //将DataTable中的数据导入Excel中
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
            xlBook.SaveCopyAs(strFileName);
        }

        /// <summary>
        /// Writes a comma-separated file in Encoding.Default with a header line; fields are not
        /// quoted, so a comma inside a value splits it into two columns. The table needs at least
        /// one column, as the trailing comma is cut with Substring.
        /// </summary>
        public static void DataTableToCSV(DataTable table, string file)
        {
            string title = "";
            FileStream fs = new FileStream(file, FileMode.Create);
            StreamWriter sw = new StreamWriter(new BufferedStream(fs), Encoding.Default);
            //写出列名称
            for (int i = 0; i < table.Columns.Count; i++)
            {
                title += table.Columns[i].ColumnName + ",";
            }

            title = title.Substring(0, title.Length - 1) + "\n";
            sw.Write(title);

            //写出各行数据
            foreach (System.Data.DataRow row in table.Rows)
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
        /// Exports a grid to .xls: asks for a file name, adds ".xls" when missing, copies headers
        /// and cell values into a new workbook, saves a copy and quits Excel.
        /// </summary>
        private void ExportExcel(string fileName, DataGridView myDGV)
        {
            // 这时要另存为文件名称
            string saveFileName = "";
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.DefaultExt = "xls";
            saveDialog.Filter = "Excel文件|*.xls";
            saveDialog.FileName = fileName;
            saveDialog.ShowDialog();
            // When the dialog is cancelled with an empty name the result is ".xls", which is not a
            // rooted path, so the next check ends the export.
            if (saveDialog.FileName.EndsWith(".xls"))
            {
                saveFileName = saveDialog.FileName;
            }
            else
            {
                saveFileName = saveDialog.FileName + ".xls";
            }
            //若为"",即没有选择文件名称则退出
            if (!Path.IsPathRooted(saveFileName)) return;
            //建立Microsoft Office Excel 对象
            Microsoft.Office.Interop.Excel.Application newExcel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            //判断是否以建立Microsfot Office Excel 对象
            if (newExcel == null)
            {
                MessageBox.Show("无法创建Excel对象，可能您的机子未安装Excel");
                return;
            }
            //新增加一个工作簿
            Microsoft.Office.Interop.Excel.Workbooks workbooks = newExcel.Workbooks;
            Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
            //新增加一个工作表
            Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
            //第一步得到列名
            for (int j = 0; j < myDGV.ColumnCount; j++)
            {
                worksheet.Cells[1, j + 1] = myDGV.Columns[j].HeaderText;
            }
            //第二步得到具体数据
            for (int i = 0; i < myDGV.Rows.Count; i++)
            {
                for (int j = 0; j < myDGV.ColumnCount; j++)
                {
                    // Null cells are skipped and stay blank; string values get the apostrophe
                    // prefix so Excel keeps them as text, other types are written as their
                    // ToString text.
                    if (myDGV[j, i].Value != null)
                    {
                        //将第i行第j列赋值给excel表格第i+1行 j+1列 (excel表格的行列是从第一行开始的，不是零)
                        //不知道数据是什么类型，所以把它变为字符串存储
                        if (myDGV[j, i].ValueType == typeof(string))
                        {
                            worksheet.Cells[i + 2, j + 1] = "'" + myDGV[j, i].Value.ToString();
                        }
                        else
                        {
                            worksheet.Cells[i + 2, j + 1] = myDGV[j, i].Value.ToString();
                        }
                    }
                }
                // DoEvents after each row keeps the form repainting during long exports.
                System.Windows.Forms.Application.DoEvents();
            }
            //此步表示以saveFileName = saveDialog.FileName 把表格保存在saveFileName里面。
            if (saveFileName != "")
            {
                try
                {
                    // Marking the workbook as saved keeps Quit from prompting; on a save error
                    // Excel is quit and the success message is skipped.
                    workbook.Saved = true;
                    workbook.SaveCopyAs(saveFileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导出文件时出错,文件可能正被打开！\n" + ex.Message);
                    newExcel.Quit();
                    return;
                }
            }
            newExcel.Quit();
            GC.Collect();//强行销毁
            MessageBox.Show("文件： " + saveFileName + " 保存成功", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void 导出面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
        /// Point search. With radioButton2 every keyword from the comma-separated text must occur
        /// somewhere in a row; otherwise the text is matched as a substring of the first column
        /// only. Matches go to a FullSearchResult window set up for 点数据 with start number 18.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count != 0)
            {

                GoogleEarthApp.FullSearchResult f = new GoogleEarthApp.FullSearchResult();


                if (radioButton2.Checked)
                {
                    List<DataRow> table = FullTextSearch(GetDgvToTable(dataGridView1), tBoxPointFullSearh.Text.Split(','));
                    DataTable tabletodt = ToDataTable(table);
                    // ToDataTable gives null when nothing matched; only a non-null result gets the
                    // blank trailing row the point export path uses.
                    if (tabletodt != null)
                        tabletodt.Rows.Add();
                    f.dataGridView2.DataSource = tabletodt;
                }
                else
                {
                    DataTable dtvalue = GetDgvToTable(dataGridView1);
                    // Builds a DataTable.Select filter with doubled quotes, e.g. text "北京" on
                    // column 名称 gives 名称 like '%北京%'; the column name is not bracketed.
                    string paral = dataGridView1.Columns[0].Name + " like '%" + tBoxPointFullSearh.Text.Replace("'", "''") + "%'";
                    DataRow[] dv2 = dtvalue.Select(paral);
                    // Clone copies the schema without rows; ImportRow then copies each match into
                    // it.
                    DataTable tempsearchdatadt = dtvalue.Clone();
                    for (int i = 0; i < dv2.Length; i++)
                    {
                        tempsearchdatadt.ImportRow(dv2[i]);
                    }
                    tempsearchdatadt.Rows.Add();
                    f.dataGridView2.DataSource = tempsearchdatadt;
                }
                if (f.dataGridView2.Rows.Count != 0)
                {
                    f.GeApp = GeApp;
                    f.tablename = "点数据";
                    f.innertextstartnumber = 18;
                    f.inifile = Application.StartupPath + "\\转点设置.ini";
                    f.Show();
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
        /// Line search, same two modes as the point search, but results are shown without a
        /// trailing blank row and the window is set up for 线数据 with start number 10 and 转线设置.ini.
        /// </summary>
        private void BtnLineFullSearch_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count != 0)
            {

                GoogleEarthApp.FullSearchResult f = new GoogleEarthApp.FullSearchResult();


                if (radioButton2.Checked)
                {
                    List<DataRow> table = FullTextSearch(GetDgvToTable(dataGridView2), tBoxLineFullSearch.Text.Split(','));
                    f.dataGridView2.DataSource = ToDataTable(table);
                }
                else
                {
                    DataTable dtvalue = GetDgvToTable(dataGridView2);
                    string paral = dataGridView2.Columns[0].Name + " like '%" + tBoxLineFullSearch.Text.Replace("'", "''") + "%'";
                    DataRow[] dv2 = dtvalue.Select(paral);
                    
                    DataTable tempsearchdatadt = dtvalue.Clone();
                    for (int i = 0; i < dv2.Length; i++)
                    {
                        tempsearchdatadt.ImportRow(dv2[i]);
                    }
                    f.dataGridView2.DataSource = tempsearchdatadt;
                }
                if (f.dataGridView2.Rows.Count != 0)
                {
                    f.GeApp = GeApp;
                    f.tablename = "线数据";
                    f.innertextstartnumber = 10;
                    f.inifile = Application.StartupPath + "\\转线设置.ini";
                    f.Show();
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
        /// Polygon search, same two modes as the point search, with no trailing blank row; the
        /// window is set up for 多边形数据 with start number 10 and 转多边形设置.ini.
        /// </summary>
        private void BtnPolygonFullSearch_Click(object sender, EventArgs e)
        {
            if (dataGridView3.Rows.Count != 0)
            {

                GoogleEarthApp.FullSearchResult f = new GoogleEarthApp.FullSearchResult();


                if (radioButton2.Checked)
                {
                    List<DataRow> table = FullTextSearch(GetDgvToTable(dataGridView3), tBoxPolygonFullSearch.Text.Split(','));
                    f.dataGridView2.DataSource = ToDataTable(table);
                }
                else
                {
                    DataTable dtvalue = GetDgvToTable(dataGridView3);
                    string paral = dataGridView3.Columns[0].Name + " like '%" + tBoxPolygonFullSearch.Text.Replace("'", "''") + "%'";
                    DataRow[] dv2 = dtvalue.Select(paral);
                    DataTable tempsearchdatadt = dtvalue.Clone();
                    for (int i = 0; i < dv2.Length; i++)
                    {
                        tempsearchdatadt.ImportRow(dv2[i]);
                    }
                    f.dataGridView2.DataSource = tempsearchdatadt;
                }
                if (f.dataGridView2.Rows.Count != 0)
                {
                    f.GeApp = GeApp;
                    f.tablename = "多边形数据";
                    
                    f.innertextstartnumber = 10;
                    f.inifile = Application.StartupPath + "\\转多边形设置.ini";
                    f.Show();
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
            // Sends ldt[0], the point table of the last open, to buggis; ldt must already hold
            // tables from an open or from the database list.
            buggis.datatabletopoint(ldt[0]);
        }
    }
}
