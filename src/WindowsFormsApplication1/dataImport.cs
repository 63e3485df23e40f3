/*
 * Imports KML or KMZ files into per-file Access databases, then lets the user browse, query,
 * search, map and export the point, line and polygon data. An import extracts a KMZ into the
 * tempkmz folder with unzip and parses the KML in a minimized TabbedXmlExplorerWindow. Its Open
 * result is read by index as points, lines and polygons, bound to dataGridView1, dataGridView2 and
 * dataGridView3, and written to 已经导入的数据库 as the source file name plus ".mdb". The fields ldt,
 * currentdatabase and GeApp carry that state to the query forms, the grid double-click previews,
 * the full-text searches and the map menu items. The export methods write grids or DataTables to
 * Excel workbooks or to tab- or comma-separated text.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using EXCEL转KML高级模式通用版本;
using GoogleEarthApp;
using System.IO;
using KML处理专家;
using DataGridViewToExcel;
using System.Diagnostics;
using ACCESS连接类;


using Ionic.Zip;
using System.Text;
using XmlExplorer.Controls;
using System.Data.OleDb;
using System.Collections.Generic;
using WebRequestTest.Common;
using Excel = Microsoft.Office.Interop.Excel;
using photo2kml;
using System.Linq;
using ADOX;
using System.Reflection;
using WindowsFormsApplication7;
using Microsoft.Win32;
using AccessDb;

namespace WindowsFormsApplication1
{
    public partial class dataImport : Form
    {
        public dataImport()
        {
            // InitializeComponent must run first: every handler below reads the grids, dialogs and
            // buttons it creates.
            InitializeComponent();
            // This switch is static, so it turns off the cross-thread access check for every
            // control in the process, not only for this form.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        //压缩解压函数
        public void unzip(string zipfilepath, string savedir)
        {
            // The target folder and all its contents are deleted first. Each extraction therefore
            // starts empty, and the scan for .kml files that callers run afterwards sees only this
            // archive's entries.
            if (Directory.Exists(savedir))
            {
                DirectoryInfo    dir = new DirectoryInfo(savedir);
                dir.Delete(true);
            }
            // baseDir is the absolute folder path with a trailing separator. The separator matters
            // for the prefix test below: without it, a sibling folder such as "tempkmz2" would
            // also pass the test.
            string baseDir = Path.GetFullPath(savedir);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            // The using block disposes the archive reader once every entry has been tried,
            // including when an entry fails.
            using (ZipFile zip = ZipFile.Read(zipfilepath))
            {
                foreach (ZipEntry e in zip)
                {
                    // An exception on one entry is caught and ignored, so the other entries are
                    // still extracted.
                    try
                    {
                        // Worked example: baseDir "C:\app\tempkmz\" and entry "..\x.kml" resolve
                        // to "C:\app\x.kml", which fails the StartsWith test and is skipped. Entry
                        // "doc.kml" resolves to "C:\app\tempkmz\doc.kml" and is extracted.
                        string target = Path.GetFullPath(Path.Combine(baseDir, e.FileName));
                        if (!target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        // The entry is written under savedir and keeps its relative folder path
                        // from the archive.
                        e.Extract(savedir);
                    }
                    catch
                    {
                    }
                }
            }
        }

        //选择文件按钮
        private void button1_Click(object sender, EventArgs e)
        {
            // The helper is built on 经纬度数据库.mdb. pointdatatabletoaccess further down writes to
            // accessdb, which names 经纬度数据.mdb instead.
            new ACCESS连接类.ConnDbForAcccess(Application.StartupPath + Path.DirectorySeparatorChar + "经纬度数据库.mdb");
            // tables is assigned only when the chosen name ends in ".kmz" or ".kml"; the test
            // ignores case.
            List<DataTable> tables = null;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The explorer window does the KML parsing. It is shown minimized here and hidden
                // again once the grids are bound.
                XmlExplorer.Controls.TabbedXmlExplorerWindow window = new XmlExplorer.Controls.TabbedXmlExplorerWindow();
                window.WindowState = FormWindowState.Minimized;
                window.Show();
                string tempresult = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";
                if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                {
                    unzip(openFileDialog1.FileName, tempresult);
                    DirectoryInfo dir = new DirectoryInfo(tempresult);
                    System.IO.FileInfo[] files = dir.GetFiles();
                    // GetFiles lists only the top folder of the extracted archive, and the
                    // EndsWith test here is case-sensitive. When several files match, the last one
                    // listed wins; when none match, tempresult stays the folder path.
                    foreach (var variable in files)
                    {
                        if (variable.FullName.EndsWith(".kml"))
                        {
                            tempresult = variable.FullName;
                        }
                    }
                    // Open returns a list of DataTables. This method and the others read entries
                    // 0, 1 and 2 as point, line and polygon data.
                    tables = window.Open(tempresult, true);
                }
                else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                {
                    tables = window.Open(openFileDialog1.FileName, true);
                }
                dataGridView1.DataSource = tables[0];
                // Only the point table is saved, through the one-argument overload, into the
                // shared accessdb file. The line and polygon tables are only displayed.
                pointdatatabletoaccess(tables[0]);
                dataGridView2.DataSource = tables[1];
                dataGridView3.DataSource = tables[2];
                window.Visible = false;
                MessageBox.Show("完成");
            }
        }

        public string replaceXmlTag(string s)
        {
            string lt = "&lt;";
            string gt = "&gt;";
            // Only &lt; and &gt; are decoded, for example "&lt;b&gt;" becomes "<b>". Other
            // entities stay as they are.
            s = s.Replace(lt, "<");
            s = s.Replace(gt, ">");
            return s;
        }

        //点数据表写入经纬度数据库
        public void pointdatatabletoaccess(System.Data.DataTable dt)
        {
            // A new helper is opened on accessdb, next to the executable, on every call. Rows from
            // successive imports accumulate in the same 点数据 table.
            ACCESS连接类.ConnDbForAcccess mdbop = new ACCESS连接类.ConnDbForAcccess(accessdb);
            foreach (DataRow row in dt.Rows)
            {
                // Rows whose first cell, the name, is empty or whitespace are not written.
                if (row[0].ToString().Trim() != "")
                {
                    // Exactly cells 0 to 17 are read by position, so the table needs at least 18
                    // columns in the order of the column list. Every value is quoted through
                    // sqlText; for example, a name O'Hare becomes the literal 'O''Hare'.
                    mdbop.ExeSQL("insert into 点数据(名称,经度,纬度,描述文本,StyleMapId,StyleMapIdText,NStyleId,HStyleId,正常标签颜色,正常标签大小,正常图标颜色,正常图标大小,正常图标链接,高亮标签颜色,高亮标签大小,高亮图标颜色,高亮图标大小,高亮图标链接) values('"
                        + sqlText(row[0]) + "','" + sqlText(row[1]) + "','" + sqlText(row[2]) + "','" + sqlText(row[3]) + "','"
                        + sqlText(row[4]) + "','" + sqlText(row[5]) + "','" + sqlText(row[6]) + "','" + sqlText(row[7]) + "','"
                        + sqlText(row[8]) + "','" + sqlText(row[9]) + "','" + sqlText(row[10]) + "','" + sqlText(row[11]) + "','"
                        + sqlText(row[12]) + "','" + sqlText(row[13]) + "','" + sqlText(row[14]) + "','" + sqlText(row[15]) + "','"
                        + sqlText(row[16]) + "','" + sqlText(row[17]) + "')");
                }
            }
        }

        //将datatable建表并写入access数据库
        public void datatabletoaccess(System.Data.DataTable dt, string accessname, string tablenme)
        {
            // Column names are collected in table order into columns. CreateAccessTable and
            // createSQLfromColums both work from that list.
            ADOX.Table table = new ADOX.TableClass();
            List<string> columns = new List<string>();
            AccessDbHelper.CreateAccessDb(accessname);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                ADOX.ColumnClass column = new ADOX.ColumnClass();
                column.Type = ADOX.DataTypeEnum.adLongVarWChar;
                column.Name = dt.Columns[i].ColumnName;
                table.Columns.Append(column, ADOX.DataTypeEnum.adLongVarWChar, 203);
                columns.Add(dt.Columns[i].ColumnName);
            }
            AccessDbHelper.CreateAccessTable(accessname, tablenme, columns);
            // The Jet 4.0 provider opens the .mdb here. GetTableColumn reads the same files
            // through the ACE 12.0 provider.
            string accessConstr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + accessname;
            OleDbConnection accessConn = new OleDbConnection(accessConstr);
            accessConn.Open();
            OleDbCommand cmd = accessConn.CreateCommand();
            // Each row becomes its own INSERT on one open command. Unlike pointdatatabletoaccess,
            // rows with an empty first cell are also written.
            foreach (DataRow row in dt.Rows)
            {
                cmd.CommandText = createSQLfromColums(columns, dt, row, tablenme);
                cmd.ExecuteNonQuery();
            }
            accessConn.Close();
        }

        public string createSQLfromColums(List<string> colums, System.Data.DataTable dt, DataRow dr, string tablenametext)
        {
            // Worked example: columns [名称, 经度] and row ("A", "1") give "insert into 点数据(名称,经度,".
            // The trailing comma is cut, then "values('A','1','" is built, the last two characters
            // are cut and ")" is added. The result is "insert into 点数据(名称,经度) values('A','1')".
            string sql = "insert into " + tablenametext + "(";
            foreach (string colum in colums)
            {
                sql = sql + colum + ",";
            }
            // This removes the comma left after the last column name.
            sql = sql.Substring(0, sql.Length - 1);
            sql += ") values('";
            for (int i = 0; i < colums.Count; i++)
            {
                // Cells are read by position i, not by name, so colums must list the row's columns
                // in the table's order. Each cell is trimmed and has its quotes doubled before it
                // is placed between single quotes.
                sql = sql + sqlText(dr[i].ToString().Trim()) + "','";
            }
            // This cuts the "',"-style tail: the string ends in "','" and only the closing quote
            // of the last value is kept.
            sql = sql.Substring(0, sql.Length - 2);
            sql += ")";
            return sql;
        }

        private static string sqlText(object value)
        {
            // Doubling each single quote keeps the value inside its '...' literal, for example
            // it's becomes it''s. A DBNull cell converts to an empty string, but a null reference
            // throws on ToString.
            return value.ToString().Replace("'", "''");
        }

        public void conaccessdb(string accessdbpath)
        {
        }

        public void pointdatatabletoaccess(System.Data.DataTable dt, string accessdbpath)
        {
            // The database must already hold a 点数据 table with the columns named in the INSERT;
            // this method creates nothing.
            string accessConstr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + accessdbpath;
            byte[] desTextByte;
            OleDbConnection accessConn = new OleDbConnection(accessConstr);
            accessConn.Open();
            OleDbCommand cmd = accessConn.CreateCommand();
            foreach (DataRow row in dt.Rows)
            {
                // As in the other overload, rows with a blank name are skipped.
                if (row[0].ToString().Trim() != "")
                {
                    // The point table has the 18 columns of the overload above. 正常图标颜色 (10) and
                    // 高亮图标颜色 (15) are not written here, so those two cells are skipped.
                    cmd.CommandText = "insert into 点数据(名称,经度,纬度,描述文本,StyleMapId,StyleMapIdText,NStyleId,HStyleId,正常标签颜色,正常标签大小,正常图标大小,正常图标链接,高亮标签颜色,高亮标签大小,高亮图标大小,高亮图标链接) values('"
                        + sqlText(row[0]) + "','" + sqlText(row[1]) + "','" + sqlText(row[2]) + "',desTextByte,'"
                        + sqlText(row[4]) + "','" + sqlText(row[5]) + "','" + sqlText(row[6]) + "','" + sqlText(row[7]) + "','"
                        + sqlText(row[8]) + "','" + sqlText(row[9]) + "','" + sqlText(row[11]) + "','" + sqlText(row[12]) + "','"
                        + sqlText(row[13]) + "','" + sqlText(row[14]) + "','" + sqlText(row[16]) + "','" + sqlText(row[17]) + "')";
                    // The description cell is stored as its UTF-8 bytes. Jet reads the bare name
                    // desTextByte in the VALUES list as a parameter, and OleDb binds parameters by
                    // position, so the single parameter added below fills it.
                    desTextByte = Encoding.UTF8.GetBytes(row[3].ToString());
                    // The command is reused for every row: only this row's description may be bound.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("desTextByte", desTextByte);
                    // The first failing row closes the connection, shows the error and returns.
                    // Rows inserted before it stay in the table, and the rows after it are not
                    // tried.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        accessConn.Close();
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }
            }
            accessConn.Close();
            // "ok" is shown only when every non-blank row was inserted.
            MessageBox.Show("ok");
        }

        private void dataImport_Load(object sender, EventArgs e)
        {
            // A new Earth application object replaces the one created by the field initializer.
            // Later previews and queries use this new one.
            GeApp = new EARTHLib.ApplicationGEClass();
            // The three logic-query buttons start disabled. Only the two checks below turn them
            // on, and neither check turns them off again.
            PointSearchBtn.Enabled = false;
            LineSearchBtn.Enabled = false;
            PolygonSearchBtn.Enabled = false;
            GetUSBSerailNumber gu = new GetUSBSerailNumber();
            // Each serial number returned for the attached drives is compared with every entry of
            // usbserailnumberList.
            List<string> lload = gu.matchDriveLetterWithSerial();


                // Any single equal pair enables all three buttons. The loops keep running
                // afterwards, but nothing can disable the buttons again.
                foreach (string variable in lload)
                {
                    foreach (string s in usbserailnumberList)
                    {
                        if (variable.Equals(s))
                        {
                            PointSearchBtn.Enabled = true;
                            LineSearchBtn.Enabled = true;
                            PolygonSearchBtn.Enabled = true;
                        }
                    }
                }


            // retkey is the writable HKCU SOFTWARE\soldetro\soldetro.INI key opened or created by
            // the field initializer. A subkey whose name equals sr.GetRNum1("3") also enables the
            // buttons.
            foreach (string subKeyName in retkey.GetSubKeyNames())
            {

                if (subKeyName == sr.GetRNum1("3"))
                {
                    PointSearchBtn.Enabled = true;
                    LineSearchBtn.Enabled = true;
                    PolygonSearchBtn.Enabled = true;
                }
            }
        }


        private void 打开kml或kmzToolStripMenuItem_Click(object sender, EventArgs e)
        {
          // This menu entry runs the import that also sends the three tables to buggis.
          openkmlorkmzfile();
        }
        public void openkmlorkmzfile()
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                // The filter is set after ShowDialog has already returned. It therefore applies
                // from the next time this dialog is shown, not to the pick just made.
                openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";

                // The cache is keyed by file name only. D:\a\roads.kmz and E:\b\roads.kmz both map
                // to 已经导入的数据库\roads.kmz.mdb.
                if (!File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb"))
                {

                    XmlExplorer.Controls.TabbedXmlExplorerWindow window = new XmlExplorer.Controls.TabbedXmlExplorerWindow();
                    window.WindowState = FormWindowState.Minimized;
                    window.Show();
                    string tempresult = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";
                    #region kmz和kml处理
                    if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                    {
                        unzip(openFileDialog1.FileName, tempresult);
                        DirectoryInfo dir = new DirectoryInfo(tempresult);
                        System.IO.FileInfo[] files = dir.GetFiles();
                        foreach (var variable in files)
                        {
                            if (variable.FullName.EndsWith(".kml"))
                            {
                                tempresult = variable.FullName;
                            }
                        }
                        // ldt is replaced by the parsed list, so later map and menu actions read
                        // this file's tables.
                        ldt = window.Open(tempresult, true);
                    }
                    else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                    {
                        ldt = window.Open(openFileDialog1.FileName, true);
                    }
                    // Grids 1 to 3 take ldt[0] to ldt[2], the same point, line and polygon order
                    // the database writes use.
                    dataGridView1.DataSource = ldt[0];

                    dataGridView2.DataSource = ldt[1];
                    dataGridView3.DataSource = ldt[2];
                    window.Visible = false;
                    // currentdatabase is set before the writes. The query forms opened later read
                    // the same file.
                    currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";
                    //将各datatable转换进数据库
                    datatabletoaccess(ldt[2], currentdatabase, "多边形数据");
                    datatabletoaccess(ldt[0], currentdatabase, "点数据");
                    datatabletoaccess(ldt[1], currentdatabase, "线数据");
                    #endregion
                    MessageBox.Show("完成");
                }
                else
                {
                    // Yes reloads the tables from the cached database. No deletes that database
                    // and runs a fresh import from the chosen file.
                    if (MessageBox.Show("缓存中有同名文件，是否直接导入?否则删除缓存后导入数据", "是否从缓存中导入", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";
                            // ldt is emptied before the reads. If a read throws, ldt stays empty
                            // and the buggis step at the end is skipped.
                            ldt.Clear();
                            AccessDbClass ac1 = new AccessDbClass(currentdatabase);
                            dt1 = ac1.SelectToDataTable("select * from 点数据");
                            dt2 = ac1.SelectToDataTable("select * from 线数据");
                            dt3 = ac1.SelectToDataTable("select * from 多边形数据");

                            dataGridView1.DataSource = dt1;

                            dataGridView2.DataSource = dt2;
                            dataGridView3.DataSource = dt3;
                            // The tables are added in point, line, polygon order, matching the
                            // index order a fresh import produces.
                            ldt.Add(dt1);
                            ldt.Add(dt2);
                            ldt.Add(dt3);
                            MessageBox.Show("完成");
                        }
                        catch (Exception ec)
                        {
                            MessageBox.Show(ec.ToString());
                        }
                    }
                    else
                    {
                        // Deleting the cached .mdb lets datatabletoaccess build a new one under
                        // the same name.
                        File.Delete(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb");

                        XmlExplorer.Controls.TabbedXmlExplorerWindow window = new XmlExplorer.Controls.TabbedXmlExplorerWindow();
                        window.WindowState = FormWindowState.Minimized;
                        window.Show();
                        string tempresult = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";
                        #region kmz和kml处理
                        if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                        {
                            unzip(openFileDialog1.FileName, tempresult);
                            DirectoryInfo dir = new DirectoryInfo(tempresult);
                            System.IO.FileInfo[] files = dir.GetFiles();
                            foreach (var variable in files)
                            {
                                if (variable.FullName.EndsWith(".kml"))
                                {
                                    tempresult = variable.FullName;
                                }
                            }
                            ldt = window.Open(tempresult, true);
                        }
                        else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                        {
                            ldt = window.Open(openFileDialog1.FileName, true);
                        }
                        dataGridView1.DataSource = ldt[0];

                        dataGridView2.DataSource = ldt[1];
                        dataGridView3.DataSource = ldt[2];
                        window.Visible = false;
                        currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";
                        //将各datatable转换进数据库
                        datatabletoaccess(ldt[2], currentdatabase, "多边形数据");
                        datatabletoaccess(ldt[0], currentdatabase, "点数据");
                        datatabletoaccess(ldt[1], currentdatabase, "线数据");
                        #endregion
                        MessageBox.Show("完成");
                    }
                }

            }
            // The map step runs whenever ldt holds at least three tables. That also happens when
            // the dialog was cancelled but an earlier import had already filled ldt.
            if (ldt.Count > 2)
            {
                // buggis receives the tables by index: points, then lines, then polygons.
                buggis.datatabletopoint(ldt[0]);
                buggis.datatabletopline(ldt[1]);
                buggis.datatabletopolygon(ldt[2]);
            }
        }
        public void dtPolygonToGMap()
        {
        }
        


        /// <summary>
        /// Returns ldt. On cancel, or when the cache read fails, the caller gets whatever ldt
        /// already held: an earlier file's tables, or the empty list from the field initializer.
        /// </summary>
        public List<DataTable> openkmlorkmz()
        {
            // Here the filter is set before the dialog opens, so only .kml and .kmz files are
            // offered.
            openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";
                // The same cache rule applies as in openkmlorkmzfile: the database is named after
                // the source file name plus ".mdb".
                if (!File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb"))
                {

                    XmlExplorer.Controls.TabbedXmlExplorerWindow window = new XmlExplorer.Controls.TabbedXmlExplorerWindow();
                    window.WindowState = FormWindowState.Minimized;
                    window.Show();
                    string tempresult = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";
                    #region kmz和kml处理
                    if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                    {
                        
                        unzip(openFileDialog1.FileName, tempresult);
                        DirectoryInfo dir = new DirectoryInfo(tempresult);
                        System.IO.FileInfo[] files = dir.GetFiles();
                        foreach (var variable in files)
                        {
                            if (variable.FullName.EndsWith(".kml"))
                            {
                                tempresult = variable.FullName;
                            }
                        }
                        ldt = window.Open(tempresult, true);
                    }
                    else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                    {
                        ldt = window.Open(openFileDialog1.FileName, true);
                    }
                    dataGridView1.DataSource = ldt[0];

                    dataGridView2.DataSource = ldt[1];
                    dataGridView3.DataSource = ldt[2];
                    window.Visible = false;
                    // The path is built the same way as the existence test above. Changing one
                    // requires changing the other.
                    currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";
                    //将各datatable转换进数据库
                    datatabletoaccess(ldt[2],currentdatabase,"多边形数据");
                    datatabletoaccess(ldt[0],currentdatabase,"点数据");
                    datatabletoaccess(ldt[1],currentdatabase,"线数据");
                    #endregion
                    MessageBox.Show("完成");
                }
                else
                {
                    // In this branch the grids are filled from the cached database, and ldt is set
                    // to their tables, so the opened file's tables are what gets returned.
                    try
                    {
                        currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";
                        AccessDb.AccessDbClass ac1 = new AccessDb.AccessDbClass(currentdatabase);
                        dataGridView1.DataSource = ac1.SelectToDataTable("select * from 点数据");
                        dataGridView3.DataSource = ac1.SelectToDataTable("select * from 多边形数据");
                        dataGridView2.DataSource = ac1.SelectToDataTable("select * from 线数据");
                        // ldt is filled in point, line, polygon order, even though the grids were
                        // filled in a different order.
                        ldt = new List<DataTable> { (DataTable)dataGridView1.DataSource, (DataTable)dataGridView2.DataSource, (DataTable)dataGridView3.DataSource };
                        MessageBox.Show("完成");
                    }
                    catch
                    {
                        // On failure ldt and currentdatabase keep their values; currentdatabase
                        // may already point at the unreadable file.
                        MessageBox.Show("导入数据库失败,请使用excel转kml专家生成正确的文件,并手动删除软件包中已经导入的数据库的相应文件的mdb数据");
                    }
                }
            }
            return ldt;
        }
        public void openkml()
        {
            // Each call creates a new Earth application object and keeps it in GeApp. The previews
            // and query forms opened later use it.
            GeApp = new EARTHLib.ApplicationGEClass();
            openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is opened in the Earth application before any import or cache
                // lookup.
                GeApp.OpenKmlFile(openFileDialog1.FileName, 1);
                if (!File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb"))
                {

                    XmlExplorer.Controls.TabbedXmlExplorerWindow window = new XmlExplorer.Controls.TabbedXmlExplorerWindow();
                    window.WindowState = FormWindowState.Minimized;
                    window.Show();
                    string tempresult = Application.StartupPath + Path.DirectorySeparatorChar + "tempkmz";
                    #region kmz和kml处理
                    if (openFileDialog1.FileName.ToLower().EndsWith(".kmz"))
                    {
                        unzip(openFileDialog1.FileName, tempresult);
                        DirectoryInfo dir = new DirectoryInfo(tempresult);
                        System.IO.FileInfo[] files = dir.GetFiles();
                        foreach (var variable in files)
                        {
                            if (variable.FullName.EndsWith(".kml"))
                            {
                                tempresult = variable.FullName;
                            }
                        }
                        ldt = window.Open(tempresult, true);
                    }
                    else if (openFileDialog1.FileName.ToLower().EndsWith(".kml"))
                    {
                        ldt = window.Open(openFileDialog1.FileName, true);
                    }
                    dataGridView1.DataSource = ldt[0];

                    dataGridView2.DataSource = ldt[1];
                    dataGridView3.DataSource = ldt[2];
                    window.Visible = false;
                    currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";
                    //将各datatable转换进数据库
                    datatabletoaccess(ldt[2], currentdatabase, "多边形数据");
                    datatabletoaccess(ldt[0], currentdatabase, "点数据");
                    // Only this import method also keeps a copy of the source file.
                    // listBox1_MouseDoubleClick opens that copy later.
                    datatabletoaccess(ldt[1], currentdatabase, "线数据");
                    // A source of that name copied in by an earlier import is replaced.
                    File.Copy(openFileDialog1.FileName, Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的KML或KMZ文件" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName), true);
                    #endregion
                    MessageBox.Show("完成");
                }
                else
                {//如果已经存在数据库，就不再导入了
                    // In the cached branch the file is passed to OpenKmlFile again after the call
                    // made above.
                    GeApp.OpenKmlFile(openFileDialog1.FileName, 1);
                    currentdatabase = Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库" + Path.DirectorySeparatorChar + Path.GetFileName(openFileDialog1.FileName) + ".mdb";
                    // Only the grids are refilled in this branch; ldt keeps its earlier tables.
                    AccessDb.AccessDbClass ac1 = new AccessDb.AccessDbClass(currentdatabase);
                    dataGridView1.DataSource = ac1.SelectToDataTable("select * from 点数据");
                    dataGridView3.DataSource = ac1.SelectToDataTable("select * from 多边形数据");
                    dataGridView2.DataSource = ac1.SelectToDataTable("select * from 线数据");
                    MessageBox.Show("完成");
                }
            }
        }
        /// <summary>
        /// Returns an already opened connection; the caller owns it and has to close it.
        /// </summary>
        public OleDbConnection connectionAccess(string accesspath)
        {
            string accessConstr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + accesspath;
          
            OleDbConnection accessConn = new OleDbConnection(accessConstr);
            
            accessConn.Open();
            return (accessConn);
            
            
        }



        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void 查看所有数据表ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // The refresh button rebuilds the list of imported databases.
            getImportDataBase();
        }

        public void getImportDataBase()
        {
            filesearch fs = new filesearch();
            fs.SearchFileByExtensionReturnFileName(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的数据库", new string[] { ".mdb" });
            // listBox1_MouseDoubleClick opens SelectedValue as a database path, so the list bound
            // here must hold full .mdb paths.
            listBox1.DataSource = fs.lfilepath;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Rows.Count also counts the grid's new-row line when one is shown. A bound but empty
            // point table can therefore still pass this test.
            if (dataGridView1.Rows.Count != 0)
            {
             
                

                CreateSQL fi = new CreateSQL();
                // currentdatabase is set only by an import, a cache load or a double-click in the
                // database list. Until one of those runs, the schema read has no file to open.
                fi.testColumn = GetTableColumn(currentdatabase, "点数据", "");
                fi.GeApp = GeApp;
                fi.datapath = currentdatabase;
                fi.tablename = "点数据";
                // 18 is the same number the point preview passes to createPoint20151213. Lines and
                // polygons use 10, matching their preview calls.
                fi.innertextstartnumber = 18;
                fi.inifile =Application.StartupPath + "\\转点设置.ini";
                fi.Show();
            }
            else { MessageBox.Show("还没有导入要查询的点数据"); }
            
        }
        public string[] GetTableColumn(string database_path, string varTableName, string database_password)
        {
            DataTable userSchemaTable = new DataTable();
            try
            {
                // The shared conn field is reused. Its ConnectionString can be reassigned only
                // while it is closed, which the finally block ensures after every call. The
                // password clause is sent even when the password is empty.
                conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + database_path + ";Jet OLEDB:Database Password=" + database_password;
                conn.Open();
                // The restriction array is catalog, schema, table, so only the columns of
                // varTableName are returned.
                userSchemaTable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, varTableName });
                int rowcnt = userSchemaTable.Rows.Count;
                string[] strArray = new string[rowcnt];
                int colname = userSchemaTable.Columns.IndexOf("COLUMN_NAME");
                int indexcol = userSchemaTable.Columns.IndexOf("ORDINAL_POSITION");
                for (int i = 0; i < rowcnt; i++)
                {
                    DataRow rwrow = userSchemaTable.Rows[i];
                    // ORDINAL_POSITION is 1-based, so each name lands at its position minus one. A
                    // column at position 3 goes to strArray[2]. The array is in table order
                    // whatever order the schema rows arrive in; a table that does not exist gives
                    // an empty array.
                    int index = Convert.ToInt32(rwrow[indexcol]) - 1;
                    strArray[index] = rwrow.ItemArray.GetValue(colname).ToString();
                }
                return strArray;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed on success and on failure, so the next call can set a
                // new ConnectionString.
                conn.Close();
            }
        }
        /// <summary>
        /// Returns the raw schema table, one row per column with fields such as COLUMN_NAME and
        /// ORDINAL_POSITION, in the provider's row order.
        /// </summary>
        public System.Data.DataTable GetTableColumndt(string database_path, string varTableName, string database_password)
        {
            DataTable userSchemaTable = new DataTable();
            try
            {
                conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + database_path + ";Jet OLEDB:Database Password=" + database_password;
                conn.Open();
                userSchemaTable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, varTableName });
                return userSchemaTable;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // This polygon query mirrors the point button, with the polygon table, 10 and the
            // polygon settings file.
            if (dataGridView3.Rows.Count != 0)
            {
            CreateSQL fi = new CreateSQL();
            fi.testColumn = GetTableColumn(currentdatabase, "多边形数据", "");
            fi.GeApp = GeApp;
            fi.datapath = currentdatabase;
            fi.tablename = "多边形数据";
            fi.innertextstartnumber = 10;
            fi.inifile =Application.StartupPath + "\\转多边形设置.ini";
            fi.Show();
            }
            else { MessageBox.Show("还没有导入要查询的面数据"); }
        }




        private void dataGridView3_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            
                // Build a one-row table with the same columns as the clicked row. Copy then Clear
                // keeps the schema, and the bounds check skips header clicks (RowIndex -1). The grid
                // shows the table's DefaultView, in the order the user sorted it, so RowIndex is a
                // position in that view, as in the point and line handlers below.
                System.Data.DataTable pdt = (System.Data.DataTable)dataGridView3.DataSource;
                // The pdt.Rows.Count bound applies to the view as well, because an unfiltered
                // DefaultView has the same number of rows as its table.
                if (pdt == null || e.RowIndex < 0 || e.RowIndex >= pdt.Rows.Count) return;
                System.Data.DataTable pdt2 = new DataTable();
                pdt2 = pdt.Copy();
                pdt2.Clear();//先清除复制过来的结构里的数据
                System.Data.DataRow d1 = pdt.DefaultView[e.RowIndex].Row;//当前选中的行设置成绑定源
                pdt2.Rows.Add(d1.ItemArray);//pdt2添加行
                tempdgv.DataSource = pdt2;
                // createPolygon writes the one-row table to tempkml using the polygon settings.
                // Every double-click overwrites that same file.
                exceltokml.createPolygon(tempdgv, Application.StartupPath + Path.DirectorySeparatorChar + "转多边形设置.ini", tempkml, 10);
                // This handler opens the preview in the existing GeApp. The point and line
                // handlers create a new one first.
                GeApp.OpenKmlFile(tempkml, 1);

        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Each point double-click creates a new Earth application object and stores it in
            // GeApp. The point query forms opened later get this object.
            GeApp = new EARTHLib.ApplicationGEClass();
                System.Data.DataTable pdt = (System.Data.DataTable)dataGridView1.DataSource;
                if (pdt == null || e.RowIndex < 0 || e.RowIndex >= pdt.Rows.Count) return;
                System.Data.DataTable pdt2 = new DataTable();
                pdt2 = pdt.Copy();
                pdt2.Clear();//先清除复制过来的结构里的数据
                System.Data.DataRow d1 = pdt.DefaultView[e.RowIndex].Row;//当前选中的行设置成绑定源
                pdt2.Rows.Add(d1.ItemArray);//pdt2添加行
                pdt2.Rows.Add();//添加个空行防止首行起始符被抓掉
                tempdgv.DataSource = pdt2;
                // 18 is the number the point query button and search also pass as
                // innertextstartnumber.
                exceltokml.createPoint20151213(tempdgv, Application.StartupPath + Path.DirectorySeparatorChar + "转点设置.ini", tempkml, 18);
                // The preview is opened as a .kmz with the same folder and base name as tempkml.
                // For example, ...\name.kml becomes ...\name.kmz, so createPoint20151213 is
                // expected to have written that file.
                string tempkmltemp=Path.GetDirectoryName(tempkml)+Path.DirectorySeparatorChar+Path.GetFileNameWithoutExtension(tempkml)+".kmz";
                GeApp.OpenKmlFile(tempkmltemp, 1);
        }


        private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The line preview works like the point one but without the extra blank row. It writes
            // tempkml directly and opens that file.
            GeApp = new EARTHLib.ApplicationGEClass();
            System.Data.DataTable pdt = (System.Data.DataTable)dataGridView2.DataSource;
            if (pdt == null || e.RowIndex < 0 || e.RowIndex >= pdt.Rows.Count) return;
            System.Data.DataTable pdt2 = new DataTable();
            pdt2 = pdt.Copy();
            pdt2.Clear();//先清除复制过来的结构里的数据
            System.Data.DataRow d1 = pdt.DefaultView[e.RowIndex].Row;//当前选中的行设置成绑定源
            pdt2.Rows.Add(d1.ItemArray);//pdt2添加行
            tempdgv.DataSource = pdt2;
            // The line settings file and 10 here match the values LineSearchBtn_Click and the line
            // search pass to their forms.
            exceltokml.createLine20151208(tempdgv, Application.StartupPath + Path.DirectorySeparatorChar + "转线设置.ini", tempkml, 10);
            GeApp.OpenKmlFile(tempkml, 1);
        }

        private void LineSearchBtn_Click(object sender, EventArgs e)
        {
            // The line query needs rows in dataGridView2 and reads the schema of 线数据 from
            // currentdatabase.
            if (dataGridView2.Rows.Count != 0)
            {
                CreateSQL fi = new CreateSQL();
                fi.testColumn = GetTableColumn(currentdatabase, "线数据", "");
                fi.GeApp = GeApp;
                fi.datapath = currentdatabase;
                fi.tablename = "线数据";
                fi.innertextstartnumber = 10;
                fi.inifile =Application.StartupPath + "\\转线设置.ini";
                fi.Show();
                
            }
            else { MessageBox.Show("还没有导入要查询的线数据"); }    
        }

        private void kml定位查询工具ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataImport di1 = new dataImport();
        }

        private void 查询点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
            // Unlike the query buttons, this menu entry does not check for loaded rows. It passes
            // whatever currentdatabase holds to GetTableColumn.
            CreateSQL fi = new CreateSQL();
            fi.testColumn = GetTableColumn(currentdatabase, "点数据", "");
            fi.GeApp = GeApp;
            fi.datapath =currentdatabase;
            fi.tablename = "点数据";
            fi.innertextstartnumber = 18;
            fi.inifile =Application.StartupPath+"\\转点设置.ini";
            fi.Show();
        }

        private void 查询线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is the line counterpart of the point menu entry, with the line table, 10 and
            // the line settings file.
            CreateSQL fi = new CreateSQL();
            fi.testColumn = GetTableColumn(currentdatabase, "线数据", "");
            fi.GeApp = GeApp;
            fi.datapath = currentdatabase;
            fi.tablename = "线数据";
            fi.innertextstartnumber = 10;
            fi.inifile = Application.StartupPath + "\\转线设置.ini";
            fi.Show();
        }

        private void 查询多边形ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is the polygon counterpart, with the polygon table, 10 and the polygon settings
            // file.
            CreateSQL fi = new CreateSQL();
            fi.testColumn = GetTableColumn(currentdatabase, "多边形数据", "");
            fi.GeApp = GeApp;
            fi.datapath = currentdatabase;
            fi.tablename = "多边形数据";
            fi.innertextstartnumber = 10;
            fi.inifile = Application.StartupPath + "\\转多边形设置.ini";
            fi.Show();
        }

        private void 查看点数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tab indexes follow the order the pages were added: 点数据, 线数据, 多边形数据, then 所有数据库列表 at
            // index 3.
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
            // Index 3 is the database list page, not the fourth page created, because the pages
            // were added as tabPage1, 2, 3, 5, 6.
            tabControl1.SelectedTab = tabControl1.TabPages[3];
        }

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {//双击已经导入的数据库列表中的某个数据库
            // The message box shows only an OK button, so this test gives no way to decline.
            if (MessageBox.Show("是否打开当前数据库") == DialogResult.OK)
            {
                // The selected list item is used directly as the database path and becomes
                // currentdatabase for the later queries.
                currentdatabase = listBox1.SelectedValue.ToString();
                AccessDb.AccessDbClass ac1 = new AccessDb.AccessDbClass(currentdatabase);
                // ldt is refilled in point, line, polygon order, so the map menu items send this
                // database's tables.
                ldt.Clear();
                ldt.Add(ac1.SelectToDataTable("select * from 点数据"));
                dataGridView1.DataSource = ldt[0];
                ldt.Add(ac1.SelectToDataTable("select * from 线数据"));
                dataGridView2.DataSource = ldt[1];
                ldt.Add(ac1.SelectToDataTable("select * from 多边形数据"));
                dataGridView3.DataSource = ldt[2];
                // The name without ".mdb" is shown; for example, roads.kmz.mdb shows "roads.kmz".
                MessageBox.Show(Path.GetFileNameWithoutExtension(currentdatabase));
                
                // The database is named after its source with the source's extension, a.kmz.mdb for
                // a.kmz, so the name without ".mdb" is the copied source's own name.
                if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的KML或KMZ文件"+Path.DirectorySeparatorChar+Path.GetFileNameWithoutExtension(currentdatabase)))//如果已经缓存了源文件就显示源文件
                { 
                    GeApp.OpenKmlFile(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的KML或KMZ文件"+Path.DirectorySeparatorChar+Path.GetFileNameWithoutExtension(currentdatabase), 1);
                }
                else{
                    // Otherwise ".kml" is appended to that name and the result is opened without
                    // an existence check. For roads.kml.mdb that gives roads.kml.kml.
                    GeApp.OpenKmlFile(Application.StartupPath + Path.DirectorySeparatorChar + "已经导入的KML或KMZ文件" + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(currentdatabase) + ".kml", 1);
                }
            }
        }

        private void dataImport_SizeChanged(object sender, EventArgs e)
        {
        

        }

        private void 导出线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count != 0)
            {
                // saveFileDialog1.FileName is only the suggested name; ExportExcel shows its own
                // save dialog.
                ExportExcel(saveFileDialog1.FileName, dataGridView2);
            }
            else
            {
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }
        }

        private void 导出点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Export kx = new Export();
            // Only a non-empty point grid is exported; otherwise a message is shown.
            if(dataGridView1.Rows.Count!=0){
            ExportExcel(saveFileDialog1.FileName, dataGridView1);
            }else{
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }
           }

        #region 导出

        /// <summary>
        /// DataTableC#导出Excel（两种方式）
        /// </summary>
        /// <param name="srcDataTable"></param>
        /// <param name="excelFilePath"></param>
        /// 



        public static void OutDataToExcel(System.Data.DataTable srcDataTable, string excelFilePath)
        {
            // The whole table is written to the first worksheet with one range assignment, not
            // cell by cell, and then saved to excelFilePath.
            Microsoft.Office.Interop.Excel.ApplicationClass excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

            object missing = System.Reflection.Missing.Value;

            try
            {
                if (excelApp == null)
                {
                    MessageBox.Show("无法创建Excel对象，可能您的电脑未安装Excel!");
                    return;
                }

                Microsoft.Office.Interop.Excel.Workbooks workBooks = excelApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook workBook = workBooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);

                Microsoft.Office.Interop.Excel.Worksheet xlsstt = (Microsoft.Office.Interop.Excel.Worksheet)workBook.Worksheets[1];
                excelApp.Visible = false;
                // Row 0 of the array holds the column names, and data row i goes to array row i+1.
                // A table with 3 rows and 4 columns gives a 4 by 4 array.
                object[,] objData = new object[srcDataTable.Rows.Count + 1, srcDataTable.Columns.Count];
                //列标题   

                for (int i = 0; i < srcDataTable.Columns.Count; i++)
                {
                    objData[0, i] = srcDataTable.Columns[i].ColumnName;
                }
                //数据   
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
                //
                // 计算出完成的数据大小范围,且将数据放入到当中。从  A1 到  |最大行a|最大列a|
                //
                string Begin_Row = "A";
                // k counts completed blocks of 26 columns. For 5 columns, k is 0 and the last
                // column is "E". For 30 columns, k is 1, the prefix is "A" and the letter is
                // 'A'+30-26-1, so the last column is "AD". For 27 columns the result is "AA".
                int k = (srcDataTable.Columns.Count - 1) / 26;
                string byk = k == 0 ? "" : ((char)('A' + (k - 1))).ToString();
                string str_Column_End = byk + ((char)('A' + srcDataTable.Columns.Count - k * 26 - 1)).ToString();
                // The range spans from A1 to the last column letter on row Rows.Count+1. Its shape
                // must equal the array's, or the values shift.
                Microsoft.Office.Interop.Excel.Range Full_Range = xlsstt.get_Range(Begin_Row + "1", str_Column_End + (srcDataTable.Rows.Count + 1).ToString());
                Full_Range.set_Value(System.Reflection.Missing.Value, objData);
                Full_Range.EntireColumn.AutoFit();
                // Only the header row, row 1, is set to bold.
                xlsstt.get_Range(Begin_Row + "1", str_Column_End + "1").Font.Bold = true;//标题粗体
                // With alerts and overwrite warnings turned off, SaveAs replaces an existing file
                // without asking.
                excelApp.DisplayAlerts = false;//是否弹出对话框
                excelApp.AlertBeforeOverwriting = false;//是否警告覆盖
                if (xlsstt != null)
                {
                    xlsstt.SaveAs(excelFilePath, missing, missing, missing, missing, missing, missing, missing, missing, missing);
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
                return false;

            // The IDs of the EXCEL processes already running are recorded before this Application
            // starts, so they can be told apart from the one it launches.
            int[] running = Process.GetProcessesByName("EXCEL").Select(p => p.Id).ToArray();
            Excel.Application excel = new Excel.Application();
            // The EXCEL process that came up with this Application is the only one this export may end.
            int[] started = Process.GetProcessesByName("EXCEL").Select(p => p.Id).Except(running).ToArray();
            Excel.Workbook workbook = excel.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];
            int rowCount = dt.Rows.Count;
            int progressCount = 0;

            //写入标题
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Excel cells are 1-based: the headers go to row 1 and data row i goes to row i+2.
                worksheet.Cells[1, i + 1] = dt.Columns[i].ColumnName;
            }
            //写入内容
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // The leading apostrophe makes Excel store the cell as text, so a value such
                    // as 007 keeps its zeros.
                    worksheet.Cells[i + 2, j + 1] = "'" + dt.Rows[i][j].ToString();
                    Excel.Range r = (Excel.Range)worksheet.Cells[i + 2, j + 1];
                }
                //应用程序进度
                progressCount++;
                // With 4 rows, the third row gives 100*3/4 = 75.
                int percentProgess = (int)(((float)(100 * progressCount)) / rowCount);
                // DoEvents lets the window repaint between rows during a long export.
                Application.DoEvents();
            }
            int colCount = dt.Columns.Count;
            bool saved = true;
            try
            {
                // Marking the workbook as saved lets Close run without a save prompt. SaveCopyAs
                // writes the file without changing the workbook's own path.
                workbook.Saved = true;
                workbook.SaveCopyAs(AbosultedFilePath);

            }
            catch { saved = false; }
            // The workbook is closed whether or not the save succeeded; saved carries the result
            // to the caller.
            workbook.Close(Missing.Value, Missing.Value, Missing.Value);

            if (excel != null)
            {
                excel.Workbooks.Close();
                excel.Quit();
                // The generation of the COM wrapper is taken before the wrapper is released, then
                // that generation is collected.
                int generation = System.GC.GetGeneration(excel);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                excel = null;
                System.GC.Collect(generation);
            }
            GC.Collect();
            // After quitting, the EXCEL process this export started is killed if it is still
            // running. Excel windows the user opened, before or during the export, are left alone.
            Process[] proc = Process.GetProcessesByName("EXCEL").Where(p => started.Contains(p.Id)).ToArray();
            DateTime startTime;
            startTime = new DateTime();
            // startTime starts at DateTime.MinValue, so any real start time is later. With a
            // single process, n stays 0.
            int m, n = 0;
            for (m = 0; m < proc.Length; m++)
            {
                if (startTime < proc[m].StartTime)
                {
                    startTime = proc[m].StartTime;
                    n = m;
                }
            }

            // proc.Length > 0 is tested first, so proc[n] is read only when there is a process to
            // end.
            if (proc.Length > 0 && !proc[n].HasExited)
            {
                proc[n].Kill();
            }

            return saved;
        }

        /// <summary>
        /// 将DataTable数据导出到excel并指定保存路径  将DataTable数据导出到excel并指定保存路径
        /// </summary>
        /// <param name="dt">要导出的DataTable</param>
        /// <param name="path">导出的excel保存路径</param>
        /// <returns>保存成功返回空字符串，失败返回错误信息</returns>
        public static string ExportToExcelfast(System.Data.DataTable dt, string path)
        {

            // Before the file is written, every running EXCEL process is closed or killed,
            // including windows the user opened.
            KillSpecialExcel();
            string msg = string.Empty;

            try
            {
                // The text is tab-separated and encoded as GB2312, whatever extension path has.
                StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("gb2312"));
                StringBuilder data = new StringBuilder();
                //写出列名称
                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    // Each name is followed by a tab, the last one included, so every line ends in
                    // a tab before the line break.
                    data.Append(dt.Columns[k].ColumnName.ToString() + "\t");
                }
                data.Append(System.Environment.NewLine);
                //写出各行数据
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        data.Append(row[j].ToString() + "\t");
                    }
                    data.Append(System.Environment.NewLine);
                }
                sw.Write(data.ToString());

                sw.Flush();
                sw.Close();
                sw.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure, from opening the file to writing it, returns this message; the
                // exception's own text is not passed on.
                msg = "请保存或关闭可能已打开的Excel文件";
            }
            finally
            {
                // The caller's table is disposed on success as well as failure, so it must not be
                // used after this call.
                dt.Dispose();
            }
            return msg;
        }
        private static void KillSpecialExcel()
        {
            Process[] process = Process.GetProcessesByName("EXCEL");

            foreach (Process p in process)
            {

                if (!p.HasExited)
                {

                    // CloseMainWindow returns false when the process has no main window or that
                    // window is disabled, for example behind a modal dialog. In that case the
                    // process is killed.
                    bool b = p.CloseMainWindow();

                    if (!b)
                        p.Kill();
                    // Close releases this Process object's handle; it does not end the process.
                    p.Close();

                }

            }

        }
        /// <summary>  
        /// 转成以制表符分隔的文本文件  
        /// </summary>  
        /// <param name="dtTemp">导出数据表</param>  
        /// <param name="fileName">保存文件名称</param>  
        /// <param name="append">追加或覆盖文件</param>  
        /// <param name="encoding">编码格式</param>  
        public static void Export2Excel(DataTable dtTemp, string fileName, bool append = false, Encoding encoding = null)
        {
            //空编码  
            if (encoding == null)
            {
                // Encoding.Default is the system's ANSI code page.
                encoding = System.Text.Encoding.Default;
            }
            using (StreamWriter sw = new StreamWriter(fileName, append, encoding))
            {

                foreach (DataColumn dc in dtTemp.Columns)
                {
                    // Each header is written followed by a tab, like the data cells.
                    sw.Write(dc.ToString()); ;
                    sw.Write('\t');
                }
                sw.Write("\r\n");
                object[] values = new object[dtTemp.Columns.Count];
                foreach (DataRow dr in dtTemp.Rows)
                {
                    values = dr.ItemArray;
                    foreach (object value in values)
                    {
                        sw.Write(value.ToString());
                        sw.Write('\t');
                    }
                    sw.Write("\r\n");
                }
                // An extra blank line ends the output, so tables appended to one file with append
                // set to true are separated by an empty line.
                sw.Write("\r\n");

                sw.Close();
            }
        }

        /// <summary>  
        /// 将数据集(DataTable)导出Excel(xls)文件。
        /// </summary>  
        /// <param name="tmpDataTable">作为数据源的数据集。</param>  
        /// <param name="strFileName">欲存储的完整路径及文件名。</param>  
        public static void DataTabletoExcel(DataTable tmpDataTable, string strFileName)
        {
            if (tmpDataTable == null)
                return;
            // rowIndex starts at 1 for the header, and each data row increments it first, so data
            // begins on row 2.
            int rowNum = tmpDataTable.Rows.Count;
            int columnNum = tmpDataTable.Columns.Count;
            int rowIndex = 1;
            int columnIndex = 0;

            //建立Excel对象  
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            excel.DefaultFilePath = "";
            excel.DisplayAlerts = true;
            // New workbooks get a single sheet, and excel.Cells below writes to that active sheet.
            excel.SheetsInNewWorkbook = 1;
            Microsoft.Office.Interop.Excel.Workbook workbookDat = excel.Workbooks.Add(true);

            //生成字段名称         
            foreach (DataColumn col in tmpDataTable.Columns)
            {
                columnIndex++;
                excel.Cells[rowIndex, columnIndex] = col.ColumnName;
            }

            //填充数据         
            for (int i = 0; i < rowNum; i++)
            {
                rowIndex++;
                columnIndex = 0;
                for (int j = 0; j < columnNum; j++)
                {
                    columnIndex++;
                    // Values are written as plain strings, without the apostrophe prefix the other
                    // exporters use.
                    excel.Cells[rowIndex, columnIndex] = tmpDataTable.Rows[i][j].ToString();
                }
            }

            //保存         
            workbookDat.SaveCopyAs(strFileName);
        }
        #endregion
        /// <summary>
        /// 转成CSV文
        /// </summary>
        /// <param name="table">table</param>
        /// <param name="file">保存文件名称</param>
        public static void DataTableToCSV(DataTable table, string file)
        {
            string title = "";
            FileStream fs = new FileStream(file, FileMode.Create);
            StreamWriter sw = new StreamWriter(new BufferedStream(fs), System.Text.Encoding.Default);

            //写标题  
            for (int i = 0; i < table.Columns.Count; i++)
            {
                title += table.Columns[i].ColumnName + ",";
            }
            // The trailing comma is cut and a newline added. With no columns the title is empty,
            // and Substring(0, -1) throws ArgumentOutOfRangeException.
            title = title.Substring(0, title.Length - 1) + "\n";
            sw.Write(title);

            //写内容  
            string item;
            foreach (DataRow row in table.Rows)
            {
                item = "";
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    // Values are written unquoted. A row ("a,b", "c") becomes the line a,b,c,
                    // which reads back as three fields.
                    item += row[i].ToString() + ",";
                }
                item = item.Substring(0, item.Length - 1) + "\n";
                sw.Write(item);
            }
            // Closing the writer flushes the buffered stream before the file stream is closed.
            sw.Close();
            fs.Close();
        }
       


       


        //导出数据到excel
        private void ExportExcel(string fileName, DataGridView myDGV)
        {
            string saveFileName = "";
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.DefaultExt = "xls";
            saveDialog.Filter = "Excel文件|*.xls";
            saveDialog.FileName = fileName;
            // The dialog result is not read; the chosen name alone decides whether to continue.
            saveDialog.ShowDialog();
            // A name without ".xls" gets it appended, so "report" becomes "report.xls".
            if (saveDialog.FileName.EndsWith(".xls"))
            {
                saveFileName = saveDialog.FileName;
            }
            else
            {
                saveFileName = saveDialog.FileName + ".xls";
            }
            // A name that is not a full path counts as a cancel, such as the ".xls" left by a cancel.
            if (!Path.IsPathRooted(saveFileName)) return; //被点了取消 
            // A new Excel instance is started for each export and quit at the end.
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
                // The header texts shown in the grid are written, not the underlying column names.
                worksheet.Cells[1, i + 1] = myDGV.Columns[i].HeaderText;
            }

            //写入内容
            for (int i = 0; i < myDGV.Rows.Count; i++)
            {
                // Rows.Count includes the grid's new-row line. Its cells are null, so it leaves an
                // empty row in the sheet.
                for (int j = 0; j < myDGV.ColumnCount; j++)
                {
                   // A null cell is skipped, which leaves that Excel cell empty.
                   if(myDGV[j,i].Value==null){continue;}
                    // Only string-typed cells get the apostrophe that forces text. Other types are
                    // written as their ToString text and left to Excel to interpret.
                    if (myDGV[j, i].ValueType == typeof(string))
                    {
                        worksheet.Cells[i + 2, j + 1] = "'" + myDGV[j, i].Value.ToString();
                    }
                    else
                    {
                        worksheet.Cells[i + 2, j + 1] = myDGV[j, i].Value.ToString();
                    }
                }
                System.Windows.Forms.Application.DoEvents();
            }

            if (saveFileName != "")
            {
                try
                {
                    workbook.Saved = true;
                    workbook.SaveCopyAs(saveFileName);
                }
                catch (Exception ex)
                {
                    // When saving fails, Excel is quit and the method returns before the success
                    // message.
                    MessageBox.Show("导出文件时出错,文件可能正被打开！\n" + ex.Message);
                    xlApp.Quit();
                    return;
                }
            }
            xlApp.Quit();
            GC.Collect();//强行销毁 
            MessageBox.Show("文件： " + saveFileName + " 保存成功", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void 导出面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This polygon export follows the same pattern as the point and line exports.
            if (dataGridView3.Rows.Count != 0)
            {
                ExportExcel(saveFileDialog1.FileName, dataGridView3);
            }
            else
            {
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }
           }


        private void button3_Click_1(object sender, EventArgs e)
            //点数据搜索按钮
        {
            // Searching needs rows in the point grid; the matches are shown in a new
            // FullSearchResult form.
            if (dataGridView1.Rows.Count != 0)
            {
                GoogleEarthApp.FullSearchResult fs = new GoogleEarthApp.FullSearchResult();

                // radioButton2 searches every cell for every comma-separated keyword. Otherwise,
                // with radioButton1, the first column is matched against the whole text as one
                // pattern, commas included.
                if (radioButton2.Checked)
                {
                    List<DataRow> foundRows = FullTextSearch(GetDgvToTable(dataGridView1),
                    tBoxPointFullSearh.Text.Split(','));

                    // ToDataTable returns null when nothing matched, so the blank row is added
                    // only when rows were found. This follows the same blank-row rule as the point
                    // preview.
                    System.Data.DataTable dt = ToDataTable(foundRows);
                    if (dt != null) dt.Rows.Add();//添加空行
                    fs.dataGridView2.DataSource = dt;
                }
                else
                {
                    System.Data.DataTable dtt = GetDgvToTable(dataGridView1);
                    // Worked example: first column 名称 and text A'B give the filter 名称 like
                    // '%A''B%'. The quote is doubled so the literal stays closed.
                    string dtsearchstr = dataGridView1.Columns[0].Name + " like '%" + tBoxPointFullSearh.Text.Replace("'", "''") + "%'";
                    DataRow[] foundRows = dtt.Select(dtsearchstr);
                    // Clone copies only the schema; ImportRow then copies each matched row into
                    // it.
                    System.Data.DataTable dt = dtt.Clone();
                    for (int i = 0; i < foundRows.Length; i++)
                        dt.ImportRow(foundRows[i]);
                    // This branch always adds the blank row, so fs.dataGridView2 has at least one
                    // row afterwards.
                    dt.Rows.Add();//添加空行
                    fs.dataGridView2.DataSource = dt;
                }


                if (fs.dataGridView2.Rows.Count != 0)
                {
                    // The result form gets the same Earth object and point settings (18 and the
                    // point .ini) as the point query and the preview.
                    fs.GeApp = GeApp;
                    fs.tablename = "点数据";
                    fs.innertextstartnumber = 18;
                    fs.inifile = Application.StartupPath + "\\转点设置.ini";
                    fs.Show();
                }
                else { MessageBox.Show("没有找到相应的数据"); }
            }
            else { MessageBox.Show("还没有导入数据呢"); }
        }
        public static List<DataRow> FullTextSearch(DataTable dataTable, string[] keywords)
        {
            // A row matches only if each keyword is a substring of some cell; the test is
            // case-sensitive. Text "北京," splits into "北京" and "", and the empty keyword matches
            // every cell.
            var found = from row in dataTable.AsEnumerable()
                        where keywords.All(key => row.ItemArray.Select(p => p.ToString()).Any(s => s.Contains(key)))
                        select row;
            // ToList runs the query once and returns the source rows themselves, not copies.
            return found.ToList();
        }
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            // 创建表
            DataTable dt = new DataTable();

            // 创建列
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                // Columns take the grid column Name, not its HeaderText, and every column is
                // string-typed.
                DataColumn dc = new DataColumn(dgv.Columns[count].Name.ToString());
                dt.Columns.Add(dc);
            }

            // 创建行
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    // Convert.ToString turns null into "". The grid's new-row line, when shown,
                    // therefore becomes a row of empty strings.
                    dr[countsub] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        private void BtnLineFullSearch_Click(object sender, EventArgs e)
        {
            // The line search works like the point search but adds no blank row, so finding
            // nothing leads to the not-found message.
            if (dataGridView2.Rows.Count != 0)
            {
                GoogleEarthApp.FullSearchResult fs = new GoogleEarthApp.FullSearchResult();
                if (radioButton2.Checked)
                {
                    List<DataRow> foundRows = FullTextSearch(GetDgvToTable(dataGridView2),
                    tBoxLineFullSearch.Text.Split(','));

                    // A null table from ToDataTable leaves the result grid with no rows.
                    fs.dataGridView2.DataSource = ToDataTable(foundRows);
                }
                else
                {
                    System.Data.DataTable dt = GetDgvToTable(dataGridView2);
                    // The first column name of the line grid is used as the filter column.
                    string dtsearchstr = dataGridView2.Columns[0].Name + " like '%" + tBoxLineFullSearch.Text.Replace("'", "''") + "%'";
                    System.Data.DataRow[] foundRows = dt.Select(dtsearchstr);
                    System.Data.DataTable dt2 = dt.Clone();
                    for (int i = 0; i < foundRows.Length; i++)
                        dt2.ImportRow(foundRows[i]);
                    fs.dataGridView2.DataSource = dt2;
                }


            
                    
                        if (fs.dataGridView2.Rows.Count != 0)
                        {
                            fs.GeApp = GeApp;
                            fs.tablename = "线数据";
                            fs.innertextstartnumber = 10;
                            fs.inifile = Application.StartupPath + "\\转线设置.ini";
                            fs.Show();
                        }
                        else { MessageBox.Show("没有找到相应的数据"); }
                    
            }
            else { MessageBox.Show("还没有导入数据呢"); }
        }
        public System.Data.DataTable ToDataTable(System.Collections.Generic.List<System.Data.DataRow> rows)
        {
            // Null or empty input returns null, not an empty table; callers treat that as "nothing
            // found".
            if (rows == null || rows.Count == 0) return null;

            // The schema comes from the first row's table, so every row in the list must come from
            // a table with the same columns.
            var tmp = rows[0].Table.Clone(); 

            foreach (var row in rows)
            {
                // Adding the ItemArray copies the values into new rows; the source rows stay in
                // their table.
                tmp.Rows.Add(row.ItemArray);  
            }
            return tmp;
        }

        private void BtnPolygonFullSearch_Click(object sender, EventArgs e)
        {
            // The polygon search matches the line search, with polygon settings and 10 passed to
            // the result form.
            if (dataGridView3.Rows.Count != 0)
            {
                GoogleEarthApp.FullSearchResult fs = new GoogleEarthApp.FullSearchResult();
                if (radioButton2.Checked)
                {
                    List<DataRow> foundRows = FullTextSearch(GetDgvToTable(dataGridView3),
                    tBoxPolygonFullSearch.Text.Split(','));
                    fs.dataGridView2.DataSource = ToDataTable(foundRows);
                }
                else
                {
                    System.Data.DataTable dt = GetDgvToTable(dataGridView3);
                    string dtsearchstr = dataGridView3.Columns[0].Name + " like '%" + tBoxPolygonFullSearch.Text.Replace("'", "''") + "%'";
                    System.Data.DataRow[] foundRows = dt.Select(dtsearchstr);
                    System.Data.DataTable dt2 = dt.Clone();
                    for (int i = 0; i < foundRows.Length; i++)
                        dt2.ImportRow(foundRows[i]);

                    fs.dataGridView2.DataSource = dt2;
                }

               

                
                    if (fs.dataGridView2.Rows.Count != 0)
                    {
                        fs.GeApp = GeApp;
                        fs.tablename = "多边形数据";
                        fs.innertextstartnumber = 10;
                        fs.inifile = Application.StartupPath + "\\转多边形设置.ini";
                        fs.Show();
                    }
                    else { MessageBox.Show("没有找到相应的数据"); }
                
            }
            else { MessageBox.Show("还没有导入数据呢"); }
        }

        private void 导出面到地图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item, labelled as the point export, sends ldt[0]. With nothing imported ldt is
            // empty, and the index throws.
            buggis.datatabletopoint(ldt[0]);
        }

        private void dataImport_Load_1(object sender, EventArgs e)
        {
            // SW_HIDE is the Win32 ShowWindow command that hides a window.
            const int SW_HIDE = 0;
            // This is the Load handler the designer wires up. It hides the main window of the
            // Earth object created by the field initializer, before any method replaces GeApp.
            ShowWindow((IntPtr)GeApp.GetMainHwnd(), SW_HIDE);
        }

        private void 导出线到地图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends the line table, index 1 of ldt, to buggis.
            buggis.datatabletopline(ldt[1]);
        }

        private void 导出面到地图ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Sends the polygon table, index 2 of ldt, to buggis.
            buggis.datatabletopolygon(ldt[2]);
        }

        private void 导出线ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count != 0)
            {
                // The line grid goes through the same ExportExcel dialog and write path as the
                // point and polygon grids.
                ExportExcel(saveFileDialog1.FileName, dataGridView2);
            }
            else
            {
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }
         

        }

        private void 导出点ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
 Export kx = new Export();
            if(dataGridView1.Rows.Count!=0){
            // The point grid is exported only when it has rows.
            ExportExcel(saveFileDialog1.FileName, dataGridView1);
            }else{
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }

        }

        private void 导出多边形ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView3.Rows.Count != 0)
            {
                // The polygon grid is exported only when it has rows.
                ExportExcel(saveFileDialog1.FileName, dataGridView3);
            }
            else
            {
                MessageBox.Show("还没有打开相应的点数据,请打开kml文件");
            }
        }
   
    }

}
