/*
 * Checks the KML writers of Form1 in EXCEL转KML高级模式通用版本. Points, lines and polygons are written
 * from a DataGridView bound to a DataTable, with defaults read from ini files in the build output.
 * The written file is loaded with LINQ to XML, and its placemarks, coordinates, styles and
 * descriptions are compared; the point writer also leaves a .kmz next to the .kml. Two more tests
 * cover the colour text of 颜色转换 and Form1 loading a sheet written through the Excel interop
 * interface.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EXCEL转KML高级模式通用版本;
using Ionic.Zip;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Map__text.Tests
{
    public class KmlWriterTests
    {
        private static readonly XNamespace K = "http://www.opengis.net/kml/2.2";

        /// <summary>
        /// Full path of a file in the build output folder, where the ini files are expected.
        /// </summary>
        private static string Ini(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        private static DataTable Table(params string[] columns)
        {
            DataTable dt = new DataTable();
            foreach (string c in columns)
            {
                dt.Columns.Add(c, typeof(string));
            }
            return dt;
        }

        /// <summary>
        /// The grid is only bound to the table and is never placed on a form; the writers take
        /// their rows from it.
        /// </summary>
        private static DataGridView Grid(DataTable dt)
        {
            return new DataGridView { DataSource = dt };
        }

        // 读入表的点：0-17 固定列，18 起为 ExtendedData
        [Fact]
        public void PointWriterWritesRowsUpToBlankRowWithStylesAndKmz()
        {
            string[] cols = { "名称", "经度", "纬度", "描述文本", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId",
                "正常标签颜色", "正常标签大小", "正常图标颜色", "正常图标大小", "正常图标链接",
                "高亮标签颜色", "高亮标签大小", "高亮图标颜色", "高亮图标大小", "高亮图标链接", "树种" };
            DataTable dt = Table(cols);
            // 树种 at index 18 is the only ExtendedData column, and only 甲 gives an icon link.
            dt.Rows.Add("甲", "116.1", "39.9", "", "", "", "", "", "", "", "", "", "a.png", "", "", "", "", "", "杨树");
            dt.Rows.Add("乙", "116.2", "39.8", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "柳树");
            dt.Rows.Add("", "116.3", "39.7");
            dt.Rows.Add();
            // 丙 follows the blank row and must not be written, while the row above it with an
            // empty name still is.
            dt.Rows.Add("丙", "1", "2");
            string kml = Files.Temp(".kml");

            new Form1().createPoint20151213(Grid(dt), Ini("转点设置.ini"), kml, 18);

            XDocument doc = XDocument.Load(kml);
            var marks = doc.Descendants(K + "Placemark").ToList();
            Assert.Equal(new[] { "甲", "乙", "" }, marks.Select(m => (string)m.Element(K + "name")));
            // 经度 and 纬度 become lon,lat with a 0 altitude appended.
            Assert.Equal("116.1,39.9,0", marks[0].Descendants(K + "coordinates").Single().Value);
            Assert.Equal("116.2,39.8,0", marks[1].Descendants(K + "coordinates").Single().Value);
            Assert.Contains("树种", (string)marks[0].Element(K + "description"));
            Assert.Contains("柳树", (string)marks[1].Element(K + "description"));
            var hrefs = doc.Descendants(K + "Style").Where(s => ((string)s.Attribute("id")).StartsWith("n"))
                .Select(s => s.Descendants(K + "href").Single().Value).ToList();
            Assert.Equal("a.png", hrefs[0]);
            // 乙 has an empty icon link, so its normal style falls back to the yellow pushpin
            // address.
            Assert.Equal("http://maps.google.com/mapfiles/kml/pushpin/ylw-pushpin.png", hrefs[1]);

            using (ZipFile zip = ZipFile.Read(Path.ChangeExtension(kml, ".kmz")))
            using (MemoryStream ms = new MemoryStream())
            {
                zip["doc.kml"].Extract(ms);
                // The .kmz holds doc.kml with exactly the bytes of the written .kml.
                Assert.Equal(File.ReadAllBytes(kml), ms.ToArray());
            }
        }

        // 地图窗口的导出表按列名给样式；读入表的线/面按 7/8/9 列，空值取 ini
        [Fact]
        public void LineAndPolygonWritersTakeTheRowsColourAndWidth()
        {
            DataTable lines = Table("名称", "坐标串", "描述文本", "线宽度", "线颜色");
            lines.Rows.Add("路", "116.1,39.9,0 116.2,39.8,0 ", "路", "3", "ff123456");
            lines.Rows.Add();
            string lineKml = Files.Temp(".kml");
            new Form1().createLine20151208(Grid(lines), Ini("大奇地图转线设置.ini"), lineKml, 4);

            XDocument doc = XDocument.Load(lineKml);
            // The trailing space after the last vertex is trimmed.
            Assert.Equal("116.1,39.9,0 116.2,39.8,0", doc.Descendants(K + "LineString").Single().Element(K + "coordinates").Value);
            // Here 线宽度 comes before 线颜色, yet each lands in the right place, so they are picked by
            // name rather than by position.
            Assert.Equal("ff123456", doc.Descendants(K + "LineStyle").Single().Element(K + "color").Value);
            Assert.Equal("3", doc.Descendants(K + "LineStyle").Single().Element(K + "width").Value);

            DataTable polys = Table("名称", "坐标串", "描述文本", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId", "c7", "c8", "c9", "面积");
            // c7 and c8 give the line colour and width by position, and c9, the fill, is left
            // empty; 面积 is an extra column after the ten fixed ones.
            polys.Rows.Add("林", "1,1,0 2,1,0 2,2,0 1,1,0", "", "", "", "", "", "ff00ff00", "5", "", "12亩");
            string polyKml = Files.Temp(".kml");
            new Form1().createPolygon(Grid(polys), Ini("转多边形设置.ini"), polyKml, 10);

            doc = XDocument.Load(polyKml);
            XElement mark = doc.Descendants(K + "Placemark").Single();
            Assert.Equal("1,1,0 2,1,0 2,2,0 1,1,0", mark.Descendants(K + "LinearRing").Single().Element(K + "coordinates").Value);
            Assert.Equal("ff00ff00", doc.Descendants(K + "LineStyle").Single().Element(K + "color").Value);
            Assert.Equal("5", doc.Descendants(K + "LineStyle").Single().Element(K + "width").Value);
            Assert.Equal("7f00ff00", doc.Descendants(K + "PolyStyle").Single().Element(K + "color").Value);
            // The extra 面积 value ends up in the description.
            Assert.Contains("12亩", (string)mark.Element(K + "description"));
        }

        [Fact]
        public void ColourRoundTripsThroughKmlColourText()
        {
            Color c = Color.FromArgb(0x80, 0x12, 0x34, 0x56);
            // KML colour text is ordered alpha, blue, green, red, so ARGB 80,12,34,56 gives 80 56
            // 34 12.
            Assert.Equal("80563412", 大奇地图.颜色转换.ToHexColor(c));
            Assert.Equal(c.ToArgb(), 大奇地图.颜色转换.HexStringToColor("80563412").ToArgb());
            // ff0000ff reads as alpha ff, blue 00, green 00 and red ff, which is opaque red.
            Assert.Equal(Color.Red.ToArgb(), 大奇地图.颜色转换.HexStringToColor("ff0000ff").ToArgb());
        }

        // 按程序 ExportExcel 的写法经 Excel 替身写表，再由窗口读入
        [Fact]
        public void ExcelWindowLoadsASheetWrittenThroughTheExcelStandIn()
        {
            string xls = Files.Temp(".xls");
            Excel.Application app = new Excel.ApplicationClass();
            Excel.Workbook workbook = app.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];
            // The leading apostrophe keeps the numbers as text in the sheet; reading back gives
            // 008 without the apostrophe but with its leading zeros.
            string[,] cells = { { "名称", "经度", "纬度", "编号" }, { "甲", "116.1", "39.9", "'007" }, { "乙", "116.25", "39.8", "'008" } };
            for (int r = 0; r < 3; r++)
            {
                for (int c = 0; c < 4; c++)
                {
                    worksheet.Cells[r + 1, c + 1] = cells[r, c];
                }
            }
            workbook.Saved = true;
            workbook.SaveCopyAs(xls);
            app.Quit();

            Form1 frm = new Form1();
            frm.loadexcel(xls);

            // loadexcel binds a DataTable to dataGridView1; the first sheet row becomes the column
            // names, which leaves two data rows.
            DataTable dt = (DataTable)frm.dataGridView1.DataSource;
            Assert.Equal(new[] { "名称", "经度", "纬度", "编号" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(new object[] { "乙", "116.25", "39.8", "008" }, dt.Rows[1].ItemArray);
        }
    }
}
