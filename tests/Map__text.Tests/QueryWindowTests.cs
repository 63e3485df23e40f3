/*
 * Tests the query and data windows against Access files, KML, Google Earth and Excel. PointQuery
 * builds a point database with three stations and a configured CreateSQL; PointTable turns KML
 * text into a DataTable through an XmlExplorer window. The three data windows are run through the
 * same theories, using Of and Call to reach fields and methods by name, since the windows share no
 * base type. Google Earth output is checked through the KML file written and the file reported as
 * opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ACCESS连接类;
using GoogleEarthApp;
using WebRequestTest.Common;
using WindowsFormsApplication1;
using Xunit;

namespace Map__text.Tests
{
    public class QueryWindowTests
    {
        /// <summary>
        /// Eighteen column names, in the order the point table is created.
        /// </summary>
        static readonly List<string> PointColumns = new List<string> { "名称", "经度", "纬度", "描述文本", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId",
            "正常标签颜色", "正常标签大小", "正常图标颜色", "正常图标大小", "正常图标链接", "高亮标签颜色", "高亮标签大小", "高亮图标颜色", "高亮图标大小", "高亮图标链接" };

        /// <summary>
        /// Two of the three names contain 北京, so a like query on it returns two rows.
        /// </summary>
        static CreateSQL PointQuery()
        {
            string mdb = Files.Temp(".mdb");
            AccessDbHelper.CreateAccessTable(mdb, "点数据", PointColumns);
            ConnDbForAcccess db = new ConnDbForAcccess(mdb);
            db.ExeSQL("insert into 点数据(名称,经度,纬度) values('北京站','116.42','39.90')");
            db.ExeSQL("insert into 点数据(名称,经度,纬度) values('上海站','121.45','31.25')");
            db.ExeSQL("insert into 点数据(名称,经度,纬度) values('北京西站','116.32','39.89')");
            // innertextstartnumber is set to 18, the count of PointColumns.
            return new CreateSQL
            {
                testColumn = PointColumns.ToArray(),
                GeApp = new EARTHLib.ApplicationGEClass(),
                datapath = mdb,
                tablename = "点数据",
                innertextstartnumber = 18,
                inifile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "转点设置.ini"),
                tempkml = Files.Temp(".kml")
            };
        }

        static IEnumerable<string> PlacemarkNames(string kml)
        {
            XNamespace k = "http://www.opengis.net/kml/2.2";
            // The string cast yields null for a Placemark without a name element instead of
            // throwing.
            return XDocument.Load(kml).Descendants(k + "Placemark").Select(p => (string)p.Element(k + "name"));
        }

        // Two points, 甲 west of 乙.
        const string TwoPoints =
              "<?xml version=\"1.0\" encoding=\"UTF-8\"?><kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document>"
            + "<Placemark><name>甲</name><Point><coordinates>114.4,30.5,0</coordinates></Point></Placemark>"
            + "<Placemark><name>乙</name><Point><coordinates>114.5,30.6,0</coordinates></Point></Placemark>"
            + "</Document></kml>";

        static DataTable PointTable(string kml)
        {
            using (XmlExplorer.Controls.TabbedXmlExplorerWindow x = new XmlExplorer.Controls.TabbedXmlExplorerWindow())
            {
                x.Show();
                // The window is disposed on return, but the first DataTable it produced is still
                // returned.
                return x.Open(Files.Temp(".kml", kml), true)[0];
            }
        }

        // The three data windows, dataImport, 数据导入查询分析 and kml转access数据库查询, share no base type:
        // their fields and methods are reached by name.
        static T Of<T>(object w, string name)
        {
            return (T)w.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w);
        }

        // Runs the window's method of that name that takes as many arguments as given.
        static object Call(object w, string method, params object[] args)
        {
            // Single throws if no method, or more than one, has that name and argument count.
            return w.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(w, args);
        }

        [Fact]
        public void QueryReturnsOnlyMatchingRowsAndTakesQuoteAsData()
        {
            CreateSQL cs = PointQuery();

            // The rows come back in insertion order, 北京站 before 北京西站.
            DataTable dt = cs.RunQuery("名称", "like", "北京");
            Assert.Equal(new[] { "北京站", "北京西站" }, dt.Rows.Cast<DataRow>().Select(r => r["名称"].ToString()));

            // The quoted text is compared as a literal name, so it matches no row and returns
            // nothing.
            Assert.Empty(cs.RunQuery("名称", "=", "北京站' or '1'='1").Rows.Cast<DataRow>());
        }

        [Fact]
        public void QueryResultGoesToGoogleEarthAsPointKmz()
        {
            CreateSQL cs = PointQuery();
            cs.RunQuery("名称", "like", "北京");

            string opened = cs.ShowInGoogleEarth();

            // The point result is opened as a .kmz beside tempkml, while the KML it came from
            // keeps the names.
            Assert.Equal(Path.ChangeExtension(cs.tempkml, ".kmz"), opened);
            Assert.True(File.Exists(opened));
            Assert.Equal(new[] { "北京站", "北京西站" }, PlacemarkNames(cs.tempkml));
        }

        [Fact]
        public void SearchResultRowsGoToGoogleEarthAsLineKml()
        {
            DataTable dt = new DataTable();
            foreach (string c in new[] { "名称", "坐标串", "描述文本", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId", "线颜色", "线宽度", "填充颜色" })
                dt.Columns.Add(c);
            dt.Rows.Add("长江大桥", "114.28,30.55,0 114.29,30.56,0");
            FullSearchResult fs = new FullSearchResult();
            fs.dataGridView2.DataSource = dt;
            fs.GeApp = new EARTHLib.ApplicationGEClass();
            fs.tablename = "线数据";
            fs.innertextstartnumber = 10;
            fs.inifile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "转线设置.ini");
            fs.tempkml = Files.Temp(".kml");

            // 调用者在Show()之前用Rows.Count判断是否找到数据
            Assert.Equal(1, fs.dataGridView2.Rows.Count);
            // Unlike the point query, the line search opens tempkml itself and returns that path.
            Assert.Equal(fs.tempkml, fs.ShowInGoogleEarth());
            Assert.Equal(new[] { "长江大桥" }, PlacemarkNames(fs.tempkml));

            // Clearing the data source leaves no rows, the case the caller's Rows.Count test sees
            // as no result.
            fs.dataGridView2.DataSource = null;
            Assert.Equal(0, fs.dataGridView2.Rows.Count);
        }

        [Theory]
        [InlineData(typeof(dataImport))]
        [InlineData(typeof(数据导入查询分析))]
        [InlineData(typeof(kml转access数据库查询))]
        public void DataWindowReopensACachedFileWithItsTablesAndShowsItsKeptCopyFromTheList(Type window)
        {
            string one = Files.Temp(".kml", MapControlTests.ThreeShapes), two = Files.Temp(".kml", TwoPoints);
            // Database and kept copy are named after the KML file, inside folders under the
            // startup path.
            string mdb = Path.Combine(Application.StartupPath, "已经导入的数据库", Path.GetFileName(two) + ".mdb");
            string copy = Path.Combine(Application.StartupPath, "已经导入的KML或KMZ文件", Path.GetFileName(two));
            using (new BesideProgram("已经导入的数据库", "已经导入的KML或KMZ文件"))
            using (Form w = (Form)Activator.CreateInstance(window))
            {
                w.Show();
                // Lets the shown window process pending messages before its handlers are called.
                Application.DoEvents();
                // openkml keeps a copy of the file; opened again after its database was deleted, it is imported again.
                Assert.Contains(Dialogs.Answer(() => Call(w, "openkml"), DialogResult.OK, two), s => s.EndsWith("完成"));
                // Removing the database makes the next openkml of the same file import it again.
                File.Delete(mdb);
                Assert.Contains(Dialogs.Answer(() => Call(w, "openkml"), DialogResult.OK, two), s => s.EndsWith("完成"));

                // openkmlorkmz returns the opened file's tables, also when they come from its database.
                List<DataTable> tables = null;
                // Opening one and then two leaves tables holding two's tables, which now come from
                // its database.
                foreach (string kml in new[] { one, two })
                {
                    Dialogs.Answer(() => tables = (List<DataTable>)Call(w, "openkmlorkmz"), DialogResult.OK, kml);
                }
                // Two rows, one per point in TwoPoints.
                Assert.Equal(2, tables[0].Rows.Count);

                // A database of the list is shown in Google Earth through the copy of its file.
                ListBox list = Of<ListBox>(w, "listBox1");
                list.DataSource = new List<string> { mdb };
                Dialogs.Answer(() => Call(w, "listBox1_MouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)), DialogResult.OK);
                // The double click must open the kept copy of the KML, not the database itself.
                Assert.Equal(copy, Of<EARTHLib.ApplicationGEClass>(w, "GeApp").OpenedFile);
                File.Delete(copy);
            }
        }

        [Theory]
        [InlineData(typeof(dataImport))]
        [InlineData(typeof(数据导入查询分析))]
        [InlineData(typeof(kml转access数据库查询))]
        public void DataWindowPreviewsTheRowDoubleClickedInTheSortedPointGrid(Type window)
        {
            string kml = Files.Temp(".kml");
            using (new BesideProgram("转点设置.ini"))
            using (Form w = (Form)Activator.CreateInstance(window))
            {
                // tempkml is a public field, set before Show so the preview writes to this path.
                window.GetField("tempkml").SetValue(w, kml);
                w.Show();
                DataGridView grid = Of<DataGridView>(w, "dataGridView1");
                grid.DataSource = PointTable(TwoPoints);
                // Sorting by longitude descending puts 乙 (114.5) above 甲 (114.4).
                grid.Sort(grid.Columns["经度"], ListSortDirection.Descending);

                // The header (-1) and the new-row line (2) have no row to preview.
                foreach (int row in new[] { -1, 2, 0 })
                {
                    // Only row 0 is a data row; the header row -1 and row 2 must preview nothing.
                    Call(w, "dataGridView1_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(0, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                }

                Assert.Equal("乙", grid.Rows[0].Cells[0].Value);
                // The preview uses the sorted grid row, so it holds 乙 and not the table's first
                // row, 甲.
                Assert.Equal(new[] { "乙" }, PlacemarkNames(kml));
                Assert.DoesNotContain("甲", File.ReadAllText(kml));
            }
        }

        [Theory]
        [InlineData(typeof(dataImport))]
        [InlineData(typeof(数据导入查询分析))]
        [InlineData(typeof(kml转access数据库查询))]
        public void DataWindowWritesPointRowsWithTheirOwnDescriptionsAndSaysWhenARowCannotBeWritten(Type window)
        {
            DataTable points = PointTable(TwoPoints);
            points.Rows[0]["描述文本"] = "甲地的描述";
            points.Rows[1]["描述文本"] = "乙地的描述";
            points.Rows[1]["高亮图标链接"] = "http://maps.google.com/mapfiles/kml/paddle/red-circle.png";
            string mdb = Files.Temp(".mdb");
            // The database table gets the same columns as the KML table.
            AccessDbHelper.CreateAccessTable(mdb, "点数据", points.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList());
            using (Form w = (Form)Activator.CreateInstance(window))
            {
                // A successful write shows exactly one message, :ok.
                Assert.Equal(new[] { ":ok" }, Dialogs.Answer(() => Call(w, "pointdatatabletoaccess", points, mdb)));

                DataTable stored = new AccessDb.AccessDbClass(mdb).SelectToDataTable("select * from 点数据");
                Assert.Equal(new object[] { "甲地的描述", "乙地的描述" }, stored.Rows.Cast<DataRow>().Select(r => r["描述文本"]));
                Assert.Equal("http://maps.google.com/mapfiles/kml/paddle/red-circle.png", stored.Rows[1]["高亮图标链接"]);
                // Each cell but the two icon colours (正常图标颜色, 高亮图标颜色), which are not written.
                Assert.Equal(points.Rows[1].ItemArray.Where((v, i) => i != 10 && i != 15), stored.Rows[1].ItemArray.Where((v, i) => i != 10 && i != 15));

                // A database without the table 点数据.
                string empty = Files.Temp(".mdb");
                AccessDbHelper.CreateAccessDb(empty);
                List<string> seen = Dialogs.Answer(() => Call(w, "pointdatatabletoaccess", points, empty));
                // The failure message names the missing table, and :ok must not appear.
                Assert.Contains(seen, s => s.Contains("点数据"));
                Assert.DoesNotContain(":ok", seen);
            }
        }

        [Theory]
        [InlineData(typeof(dataImport))]
        [InlineData(typeof(数据导入查询分析))]
        [InlineData(typeof(kml转access数据库查询))]
        public void DataWindowWritesTablesOf26And27ColumnsToExcelWithAllTheirRows(Type window)
        {
            // Column Z, then AA: the last column of one and of two letters.
            foreach (int columns in new[] { 26, 27 })
            {
                // Header row plus two data rows; the last column's cells are checked in Excel.
                DataTable dt = new DataTable();
                for (int c = 1; c <= columns; c++)
                {
                    dt.Columns.Add("列" + c);
                }
                dt.Rows.Add(Enumerable.Range(1, columns).Select(c => (object)("甲" + c)).ToArray());
                dt.Rows.Add(Enumerable.Range(1, columns).Select(c => (object)("乙" + c)).ToArray());
                string xls = Files.Temp(".xls");

                // OutDataToExcel is static, hence the null target.
                window.GetMethod("OutDataToExcel").Invoke(null, new object[] { dt, xls });

                Microsoft.Office.Interop.Excel.Range cells = ((Microsoft.Office.Interop.Excel.Worksheet)new Microsoft.Office.Interop.Excel.ApplicationClass().Workbooks.Open(xls).Worksheets[1]).Cells;
                // Row 1 holds headers and rows 2 and 3 the data, so for 27 columns cell (1,27)
                // must be 列27.
                Assert.Equal(new object[] { "列" + columns, "甲" + columns, "乙" + columns }, new[] { 1, 2, 3 }.Select(r => ((Microsoft.Office.Interop.Excel.Range)cells[r, columns]).Value2));
            }
        }
    }
}
