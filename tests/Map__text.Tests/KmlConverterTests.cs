/*
 * Checks KML转换类, which turns KML text into other forms. These include counts of points, lines and
 * polygons, KML built from the points, point fragments from a line's vertices, rows in a copied
 * Access template, an .xls sheet and MapInfo MIF text. Most tests use KML whose placemarks sit in
 * nested folders and whose line coordinates are broken across lines with extra spaces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AccessDb;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using WindowsApplication1;
using Xunit;

namespace Map__text.Tests
{
    public class KmlConverterTests
    {
        // Three points, one line of four vertices and one polygon, nested in folders.
        const string Kml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document><Folder>"
            + "<Placemark><name>甲</name><description>一</description><Point><coordinates>114.1,30.1,0</coordinates></Point></Placemark>"
            + "<Placemark><name>乙</name><Point><coordinates>114.2,30.2,0</coordinates></Point></Placemark>"
            + "<Folder><Placemark><name>丙</name><Point><coordinates>114.3,30.3,0</coordinates></Point></Placemark></Folder>"
            + "<Placemark><name>路</name><LineString><coordinates>\n 114.1,30.1,0 114.2,30.2,0\n114.3,30.3,0 114.4,30.4,0 </coordinates></LineString></Placemark>"
            + "<Placemark><name>面</name><Polygon><outerBoundaryIs><LinearRing><coordinates>114,30,0 115,30,0 115,31,0 114,30,0</coordinates></LinearRing></outerBoundaryIs></Polygon></Placemark>"
            + "</Folder></Document></kml>";

        /// <summary>
        /// One point with only longitude and latitude, and no line or polygon, for the empty-result
        /// test.
        /// </summary>
        const string OnlyPoint = "<kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document><Placemark><name>甲</name><Point><coordinates>114.1,30.1</coordinates></Point></Placemark></Document></kml>";

        static readonly XNamespace K = "http://www.opengis.net/kml/2.2";
        readonly KML转换类 km = new KML转换类();

        [Fact]
        public void CountsPointsLinesAndPolygonsAtAnyDepth()
        {
            // The point 丙 sits in an inner folder and is still counted, giving 3, 1, 1.
            Assert.Equal(new[] { 3, 1, 1 }, new[] { km.numberofpoint(Kml), km.numberofline(Kml), km.numberoflinearring(Kml) });
        }

        [Fact]
        public void PointsBecomeOneLineInOrderAndOneClosedPolygon()
        {
            XElement line = XDocument.Parse(km.kmlpointtoline(Kml)).Descendants(K + "LineString").Single();
            Assert.Equal("114.1,30.1,0 114.2,30.2,0 114.3,30.3,0", line.Element(K + "coordinates").Value);

            string ring = XDocument.Parse(km.kmlpointtoLinearRing(Kml)).Descendants(K + "coordinates").Single().Value;
            // The ring repeats the first point at its end, so three points give four coordinate
            // entries.
            Assert.Equal("114.1,30.1,0 114.2,30.2,0 114.3,30.3,0 114.1,30.1,0", ring);

            // Three points give two LineStrings, one fewer than the number of points.
            Assert.Equal(2, XDocument.Parse(km.kmlpointtomanyline(Kml)).Descendants(K + "LineString").Count());
        }

        [Fact]
        public void LineVerticesWrappedInHeadAndEndFormAKmlOfFourPoints()
        {
            读取EXCEL.creatsimplepointarray cr = new 读取EXCEL.creatsimplepointarray();
            // kmllinetopoint returns only Placemark elements, so the head and end strings of
            // creatsimplepointarray wrap them into a parsable document; the newlines and runs of
            // spaces in the line's coordinates still give four clean points.
            XDocument doc = XDocument.Parse(cr.pointandlinehead + km.kmllinetopoint(Kml) + cr.pointandlineend);
            Assert.Equal(new[] { "114.1,30.1,0", "114.2,30.2,0", "114.3,30.3,0", "114.4,30.4,0" },
                doc.Descendants(K + "Point").Select(p => p.Element(K + "coordinates").Value));
        }

        [Fact]
        public void PointsGoIntoACopyOfTheTemplateDatabase()
        {
            string mdb = Files.Temp(".mdb");
            // The template 原始数据.mdb is copied from the build output first, so the conversion
            // writes into the copy and the template is left untouched.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "原始数据.mdb"), mdb);

            km.kmlpointtoaccess(Kml, mdb);

            DataTable dt = new AccessDbClass(mdb).SelectToDataTable("select 名称,经度,纬度,描述文本 from 点数据");
            // A placemark without a description gives an empty last field, as 乙 and 丙 show.
            Assert.Equal(new[] { "甲|114.1|30.1|一", "乙|114.2|30.2|", "丙|114.3|30.3|" },
                dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        [Fact]
        public void PointsGoIntoAnXlsFile()
        {
            string xls = Files.Temp(".xls");

            km.kmlpointtoexcel(Kml, xls);

            ISheet sheet;
            using (FileStream fs = File.OpenRead(xls))
            {
                sheet = new HSSFWorkbook(fs).GetSheetAt(0);
            }
            // Row 0 is the header; absent cells are created on read so that they print as empty
            // text, as for the missing descriptions.
            Assert.Equal(new[] { "名称|经度|纬度|描述", "甲|114.1|30.1|一", "乙|114.2|30.2|", "丙|114.3|30.3|" },
                Enumerable.Range(0, 4).Select(r => string.Join("|", Enumerable.Range(0, 4).Select(c => (sheet.GetRow(r).GetCell(c) ?? sheet.GetRow(r).CreateCell(c)).ToString()))));
        }

        [Fact]
        public void MifHasOneObjectPerPlacemark()
        {
            string mif = km.kmlpointtomif(Kml);
            Assert.StartsWith("Version 300", mif);
            // MIF points drop the altitude, so 114.1,30.1,0 becomes POINT 114.1 30.1; the text is
            // split into lines on CRLF.
            Assert.Equal(new[] { "POINT 114.1 30.1", "POINT 114.2 30.2", "POINT 114.3 30.3" },
                mif.Split(new[] { "\r\n" }, StringSplitOptions.None).Where(l => l.StartsWith("POINT")));
            Assert.Contains("PLINE 4\r\n114.1 30.1\r\n", km.kmllinetomif(Kml));
            // A region starts with its polygon count, then the indented vertex count 4, then the
            // vertices; the closing vertex is included in that count.
            Assert.Contains("REGION 1\r\n  4\r\n114 30\r\n", km.kmllinearringtomif(Kml));
        }

        [Fact]
        public void KmlWithoutLinesGivesZeroAndEmptyResults()
        {
            string mdb = Files.Temp(".mdb");
            Assert.Equal(0, km.numberofline(OnlyPoint));
            Assert.Equal("", km.kmllinetopoint(OnlyPoint));
            Assert.Empty(XDocument.Parse(km.kmllinetomanylines(OnlyPoint)).Descendants(K + "Placemark"));
            Assert.DoesNotContain("PLINE", km.kmllinetomif(OnlyPoint));
            // The database file does not exist yet; the select below succeeds only because
            // kmllinetoaccess still creates the 线数据 table when there are no lines.
            km.kmllinetoaccess(OnlyPoint, mdb);
            Assert.Equal(0, new AccessDbClass(mdb).SelectToDataTable("select * from 线数据").Rows.Count);
        }
    }
}
