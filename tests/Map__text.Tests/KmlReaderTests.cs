/*
 * Checks how TabbedXmlExplorerWindow reads a KML file into three DataTables: points, lines and
 * polygons, in that order. Point tables have 18 fixed columns and line and polygon tables have 10,
 * and the polygon table then adds one column per ExtendedData name. Style values come from the
 * placemark's styleUrl, and through a StyleMap from its normal and highlight styles. The last test
 * writes the tables into an Access cache and reads back identical rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using AccessDb;
using ACCESS连接类;
using WebRequestTest.Common;
using XmlExplorer.Controls;
using Xunit;

namespace Map__text.Tests
{
    public class KmlReaderTests
    {
        /// <summary>
        /// Styles sn and sh are paired by StyleMap m, and ls serves both the line and the polygon;
        /// the apostrophe in it's and the padded coordinates exercise quoting and trimming.
        /// </summary>
        private const string Kml = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<kml xmlns=""http://www.opengis.net/kml/2.2""><Document>
  <Style id=""sn""><LabelStyle><color>ff00ff00</color><scale>1.1</scale></LabelStyle>
    <IconStyle><color>ff0000ff</color><scale>1.2</scale><Icon><href>n.png</href></Icon></IconStyle></Style>
  <Style id=""sh""><LabelStyle><color>ffff0000</color><scale>1.5</scale></LabelStyle>
    <IconStyle><scale>1.6</scale><Icon><href>h.png</href></Icon></IconStyle></Style>
  <StyleMap id=""m""><Pair><key>normal</key><styleUrl>#sn</styleUrl></Pair><Pair><key>highlight</key><styleUrl>#sh</styleUrl></Pair></StyleMap>
  <Style id=""ls""><LineStyle><color>ff0000ff</color><width>3</width></LineStyle><PolyStyle><color>7f00ff00</color></PolyStyle></Style>
  <Folder><name>f</name>
    <Placemark><name>甲</name><description>d1</description><styleUrl>#sn</styleUrl><Point><coordinates>114.1,30.5,0</coordinates></Point></Placemark>
    <Placemark><name>乙</name><styleUrl>#m</styleUrl><Point><coordinates> 114.2,30.6 </coordinates></Point></Placemark>
  </Folder>
  <Placemark><name>线</name><styleUrl>#ls</styleUrl><LineString><coordinates>
    114.1,30.5,0
      114.2,30.6,0 </coordinates></LineString></Placemark>
  <Placemark><name>面</name><description>it's</description><styleUrl>#ls</styleUrl>
    <ExtendedData><Data name=""面积""><value>12</value></Data><SchemaData><SimpleData name=""类型"">林地</SimpleData></SchemaData></ExtendedData>
    <Polygon><outerBoundaryIs><LinearRing><coordinates>1,2,0 3,4,0 5,6,0 1,2,0</coordinates></LinearRing></outerBoundaryIs></Polygon></Placemark>
</Document></kml>";

        /// <summary>
        /// Writes the KML to a temporary file and opens it in a minimised window that is shown only
        /// for the call; the window is disposed, but the tables it returned are kept.
        /// </summary>
        private static List<DataTable> Read(string kml)
        {
            string path = Files.Temp(".kml");
            File.WriteAllText(path, kml);
            using (TabbedXmlExplorerWindow window = new TabbedXmlExplorerWindow())
            {
                window.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                window.Show();
                List<DataTable> tables = window.Open(path, true);
                window.Visible = false;
                return tables;
            }
        }

        private static string[] Names(DataTable dt)
        {
            return dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
        }

        [Fact]
        public void PlacemarksInFoldersFillThePointLineAndPolygonTables()
        {
            List<DataTable> t = Read(Kml);

            // The 18 point columns are 8 fixed columns, 5 normal style columns and 5 highlight
            // style columns.
            Assert.Equal(18, Names(t[0]).Length);
            Assert.Equal(new[] { "名称", "经度", "纬度", "描述文本", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId" }, Names(t[0]).Take(8));
            Assert.Equal(2, t[0].Rows.Count);
            Assert.Equal(new object[] { "甲", "114.1", "30.5", "d1", "sn" }, t[0].Rows[0].ItemArray.Take(5));
            // With a direct styleUrl #sn, StyleMapId and NStyleId both read sn and HStyleId is
            // empty; the five normal values come from sn and the five highlight values stay empty.
            Assert.Equal(new object[] { "sn", "", "ff00ff00", "1.1", "ff0000ff", "1.2", "n.png", "", "", "", "", "" }, t[0].Rows[0].ItemArray.Skip(6));

            // Lines keep their coordinates in a single 坐标串 text instead of 经度 and 纬度, followed by
            // three style columns.
            Assert.Equal(new[] { "名称", "坐标串", "描述文本", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId", "线颜色", "线宽度", "填充颜色" }, Names(t[1]));
            DataRow line = t[1].Rows.Cast<DataRow>().Single();
            // The newline and indentation between vertices collapse to one space, and the trailing
            // space is dropped.
            Assert.Equal("114.1,30.5,0 114.2,30.6,0", line[1]);
            Assert.Equal(new object[] { "ff0000ff", "3" }, new[] { line[7], line[8] });

            // ExtendedData adds columns after the 10 fixed ones, for a Data name (面积) and a
            // SimpleData name (类型) alike.
            Assert.Equal(new[] { "面积", "类型" }, Names(t[2]).Skip(10));
            Assert.Equal(new object[] { "面", "1,2,0 3,4,0 5,6,0 1,2,0", "it's", "ls" }, t[2].Rows[0].ItemArray.Take(4));
            // Skip(5) starts at NStyleId: ls, an empty HStyleId, then the line colour, width and
            // fill from ls, then the two extended values.
            Assert.Equal(new object[] { "ls", "", "ff0000ff", "3", "7f00ff00", "12", "林地" }, t[2].Rows[0].ItemArray.Skip(5));
        }

        [Fact]
        public void StyleMapGivesNormalAndHighlightStyles()
        {
            DataRow p = Read(Kml)[0].Rows[1];

            Assert.Equal("m", p["StyleMapId"]);
            Assert.Contains("<Pair>", (string)p["StyleMapIdText"]);
            Assert.Equal(new object[] { "sn", "sh" }, new[] { p["NStyleId"], p["HStyleId"] });
            Assert.Equal(new object[] { "114.2", "30.6", "ff00ff00", "1.1", "ff0000ff", "1.2", "n.png" }, new[] { p[1], p[2], p[8], p[9], p[10], p[11], p[12] });
            // Columns 13 to 17 come from the highlight style sh; sh has no icon colour, so that
            // cell is empty.
            Assert.Equal(new object[] { "ffff0000", "1.5", "", "1.6", "h.png" }, p.ItemArray.Skip(13));
        }

        [Fact]
        public void KmzFolderWithoutKmlAndKmlWithoutNamespaceGiveTablesWithTheirColumns()
        {
            List<DataTable> empty;
            using (TabbedXmlExplorerWindow window = new TabbedXmlExplorerWindow())
            {
                // A folder with no KML still yields the three tables, with their full column sets
                // and no rows.
                empty = window.Open(Path.GetTempPath(), true);
            }
            Assert.Equal(new[] { 18, 10, 10 }, empty.Select(dt => dt.Columns.Count));
            Assert.All(empty, dt => Assert.Empty(dt.Rows));

            List<DataTable> plain = Read("<kml><Placemark><name>a</name><LineString><coordinates>1,2 3,4</coordinates></LineString></Placemark></kml>");
            Assert.Equal(new[] { 0, 1, 0 }, plain.Select(dt => dt.Rows.Count));
            // A file without a namespace or Document is still read, and a line with no style gets
            // colour ffffffff and width 1.
            Assert.Equal(new object[] { "ffffffff", "1" }, new[] { plain[1].Rows[0][7], plain[1].Rows[0][8] });
        }

        [Fact]
        public void TablesGoIntoTheAccessCacheAndComeBack()
        {
            List<DataTable> t = Read(Kml);
            string mdb = Files.Temp(".mdb");
            string[] names = { "点数据", "线数据", "多边形数据" };
            for (int i = 0; i < 3; i++)
            {
                List<string> cols = Names(t[i]).ToList();
                AccessDbHelper.CreateAccessTable(mdb, names[i], cols);
                foreach (DataRow row in t[i].Rows)
                {
                    // Single quotes are doubled so that it's stays inside the SQL literal; every
                    // value is inserted as text, in column order.
                    new ConnDbForAcccess(mdb).ExeSQL("insert into " + names[i] + "(" + string.Join(",", cols) + ") values('"
                        + string.Join("','", row.ItemArray.Select(v => v.ToString().Replace("'", "''"))) + "')");
                }
                DataTable back = new AccessDbClass(mdb).SelectToDataTable("select * from " + names[i]);
                Assert.Equal(cols, Names(back));
                // Column names and every row value must come back from the cache unchanged.
                Assert.Equal(t[i].Rows.Cast<DataRow>().Select(r => r.ItemArray), back.Rows.Cast<DataRow>().Select(r => r.ItemArray));
            }
        }
    }
}
