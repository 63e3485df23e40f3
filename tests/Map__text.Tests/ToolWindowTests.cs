/*
 * Drives the tool windows end to end on files built in temporary folders. A hand-made JPEG with a
 * GPS EXIF block goes to the photo-to-KML converter, and a hosts file is shown and saved by the
 * hosts editor. An XLS sheet is turned into KML, and a KMZ is turned into a three-sheet workbook.
 * The outputs are parsed back with LINQ to XML and NPOI and checked against values worked out from
 * the inputs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Ionic.Zip;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Map__text.Tests
{
    public class ToolWindowTests
    {
        /// <summary>
        /// The KML documents declare this as their default namespace, so every element lookup must
        /// be qualified with it.
        /// </summary>
        static readonly XNamespace Kml = "http://www.opengis.net/kml/2.2";

        static string NewDir()
        {
            return Directory.CreateDirectory(Files.Temp("")).FullName;
        }

        /// <summary>
        /// Writes low byte first, matching the "II" (little-endian) order declared in the TIFF
        /// header. W32 is two W16 calls, low half first.
        /// </summary>
        static void W16(List<byte> b, int v) { b.Add((byte)v); b.Add((byte)(v >> 8)); }
        static void W32(List<byte> b, int v) { W16(b, v & 0xffff); W16(b, v >> 16); }
        /// <summary>
        /// One 12-byte IFD entry: tag, type, count, then either the value itself or an offset to
        /// it, measured from the start of the TIFF header.
        /// </summary>
        static void Entry(List<byte> b, int tag, int type, int count, int value) { W16(b, tag); W16(b, type); W32(b, count); W32(b, value); }

        // A JPEG with an EXIF APP1 segment holding only a GPS IFD (little-endian TIFF).
        static void WriteGpsJpeg(string file, char latRef, int[] lat, char lonRef, int[] lon)
        {
            byte[] jpeg;
            using (Bitmap bmp = new Bitmap(8, 8))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }
            // The byte-order mark "II" and the number 42, followed by offset 8 to the first IFD.
            List<byte> t = new List<byte> { 0x49, 0x49, 0x2A, 0 };
            W32(t, 8);
            // IFD0 starts at 8 and is 2 + 12 + 4 = 18 bytes long, so it ends at 26. That is where
            // its single entry, the GPS IFD pointer (type LONG), points.
            W16(t, 1); Entry(t, 0x8825, 4, 1, 26); W32(t, 0);
            // The GPS IFD at 26 takes 2 + 4×12 + 4 = 54 bytes and ends at 80. Each ref letter is
            // ASCII with count 2 (letter plus zero), small enough to sit inline. Latitude is 3
            // RATIONALs (24 bytes) at offset 80, and longitude follows at 104.
            W16(t, 4); Entry(t, 1, 2, 2, latRef); Entry(t, 2, 5, 3, 80); Entry(t, 3, 2, 2, lonRef); Entry(t, 4, 5, 3, 104); W32(t, 0);
            // For each coordinate, writes numerator/denominator pairs for degrees, minutes and
            // seconds, in that order.
            foreach (int v in lat.Concat(lon)) W32(t, v);
            // The APP1 length counts its own 2 bytes, the 6-byte "Exif\0\0" and the TIFF bytes,
            // hence 8 + t.Count. It is stored big-endian, as JPEG requires.
            List<byte> o = new List<byte> { 0xFF, 0xD8, 0xFF, 0xE1, (byte)((8 + t.Count) >> 8), (byte)(8 + t.Count) };
            o.AddRange(System.Text.Encoding.ASCII.GetBytes("Exif\0\0"));
            o.AddRange(t);
            // Drops the encoded image's own SOI marker, because one was already written. This
            // places the APP1 segment directly after it.
            o.AddRange(jpeg.Skip(2));
            File.WriteAllBytes(file, o.ToArray());
        }

        [Fact]
        public void Form3WritesOnePlacemarkPerPhotoWithPositionAndCountsTheOthers()
        {
            string dir = NewDir();
            // 30°30'18" S, 114°23'24" W
            WriteGpsJpeg(Path.Combine(dir, "有位置.jpg"), 'S', new[] { 30, 1, 30, 1, 1800, 100 }, 'W', new[] { 114, 1, 23, 1, 2400, 100 });
            // A second photo with no GPS block and an upper-case extension. It should be counted,
            // not placed.
            using (Bitmap bmp = new Bitmap(8, 8)) bmp.Save(Path.Combine(dir, "无位置.JPG"), ImageFormat.Jpeg);
            string kml = Path.Combine(NewDir(), "相片.kml");

            int skipped;
            using (photo2kml.Form3 f = new photo2kml.Form3())
                skipped = f.相片转KML(dir, kml);

            Assert.Equal(1, skipped);
            XElement pm = XDocument.Load(kml).Descendants(Kml + "Placemark").Single();
            Assert.Equal("有位置.jpg", pm.Element(Kml + "name").Value);
            Assert.Contains("<img src=\"file:///", pm.Element(Kml + "description").Value);
            string[] c = pm.Descendants(Kml + "coordinates").Single().Value.Split(',');
            // South and west turn negative. 114 + 23/60 + 24/3600 = 114.39 becomes -114.39, and 30
            // + 30/60 + 18/3600 = 30.505 becomes -30.505. Longitude comes first, and values are
            // compared to 9 decimal places.
            Assert.Equal(-(114 + 23 / 60.0 + 24 / 3600.0), double.Parse(c[0]), 9);
            Assert.Equal(-(30 + 30 / 60.0 + 18 / 3600.0), double.Parse(c[1]), 9);
        }

        static TextBox HostsText(Form f)
        {
            return (TextBox)f.Controls.Find("textBox1", true).Single();
        }

        [Fact]
        public void HostsWindowShowsHostsFileAndSavesTheEditedText()
        {
            using (GoogleEarthApp.更新谷歌地球hosts f = new GoogleEarthApp.更新谷歌地球hosts())
            {
                f.Show();
                // Without an override the window uses /etc/hosts, so this part needs that file to
                // exist.
                Assert.Equal("/etc/hosts", f.hostsFile);
                Assert.Equal(File.ReadAllText("/etc/hosts"), HostsText(f).Text);
            }

            string temp = Path.Combine(NewDir(), "hosts");
            File.WriteAllText(temp, "127.0.0.1 localhost\n");
            using (GoogleEarthApp.更新谷歌地球hosts f = new GoogleEarthApp.更新谷歌地球hosts())
            {
                // Setting the path before Show makes the window load the temporary copy instead of
                // the real hosts file.
                f.hostsFile = temp;
                f.Show();
                HostsText(f).Text += "203.208.46.200 kh.google.com\n";
                // The saved file must equal the text box exactly: the original line followed by
                // the appended one.
                f.保存hosts();
            }
            Assert.Equal("127.0.0.1 localhost\n203.208.46.200 kh.google.com\n", File.ReadAllText(temp));
        }

        static KML处理专家.EXCEL和KML相互转换 ConversionWindow()
        {
            // The window reads its settings from inifile. The tests point it at the file beside
            // the test binaries.
            return new KML处理专家.EXCEL和KML相互转换 { inifile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "转点设置.ini") };
        }

        [Fact]
        public void ExcelToKmlWritesOnePlacemarkPerRow()
        {
            string dir = NewDir();
            string xls = Path.Combine(dir, "点.xls");
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            // Row 0 is the header. Data rows hold name, longitude, latitude and one extra column.
            string[][] cells = { new[] { "名称", "经度", "纬度", "树种" }, new[] { "甲", "114.1", "30.5", "杨树" }, new[] { "乙", "114.2", "30.6", "柳树" } };
            for (int r = 0; r < cells.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < 4; c++) row.CreateCell(c).SetCellValue(cells[r][c]);
            }
            using (FileStream fs = File.Create(xls)) book.Write(fs);
            string kml = Path.Combine(dir, "点.kml");

            using (KML处理专家.EXCEL和KML相互转换 f = ConversionWindow())
                f.EXCEL转KML(xls, kml);

            List<XElement> marks = XDocument.Load(kml).Descendants(Kml + "Placemark").ToList();
            // The header gives no placemark. Each data row gives one, in sheet order.
            Assert.Equal(new[] { "甲", "乙" }, marks.Select(m => m.Element(Kml + "name").Value));
            // Coordinates are built as longitude,latitude with a height of 0.
            Assert.Equal("114.2,30.6,0", marks[1].Descendants(Kml + "coordinates").Single().Value);
            // The extra column's value ends up in the description.
            Assert.Contains("柳树", marks[1].Element(Kml + "description").Value);
        }

        [Fact]
        public void KmzToExcelWritesPointsLinesAndPolygonsAsThreeSheets()
        {
            string dir = NewDir();
            string kmz = Path.Combine(dir, "图.kmz");
            using (ZipFile zip = new ZipFile())
            {
                // The KML sits in the archive as doc.kml. The polygon ring closes on its first
                // point.
                zip.AddEntry("doc.kml", "<kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document>"
                    + "<Placemark><name>点</name><Point><coordinates>114.1,30.5,0</coordinates></Point></Placemark>"
                    + "<Placemark><name>线</name><LineString><coordinates>1,2,0 3,4,0</coordinates></LineString></Placemark>"
                    + "<Placemark><name>面</name><Polygon><outerBoundaryIs><LinearRing><coordinates>1,2,0 3,4,0 5,6,0 1,2,0</coordinates></LinearRing></outerBoundaryIs></Polygon></Placemark>"
                    + "</Document></kml>");
                zip.Save(kmz);
            }
            string xls = Path.Combine(dir, "图.xls");

            using (KML处理专家.EXCEL和KML相互转换 f = ConversionWindow())
                f.KML转EXCEL(kmz, xls);

            HSSFWorkbook book;
            using (FileStream fs = File.OpenRead(xls)) book = new HSSFWorkbook(fs);
            // Sheets come in the order points, lines, polygons. Line and polygon sheets keep the
            // whole coordinate string in one cell.
            Assert.Equal(3, book.NumberOfSheets);
            ISheet points = book.GetSheetAt(0), lines = book.GetSheetAt(1), polygons = book.GetSheetAt(2);
            Assert.Equal(new[] { "名称", "经度", "纬度" }, Enumerable.Range(0, 3).Select(c => points.GetRow(0).GetCell(c).ToString()));
            Assert.Equal(new[] { "点", "114.1", "30.5" }, Enumerable.Range(0, 3).Select(c => points.GetRow(1).GetCell(c).ToString()));
            Assert.Equal("线", lines.GetRow(1).GetCell(0).ToString());
            Assert.Equal("1,2,0 3,4,0", lines.GetRow(1).GetCell(1).ToString());
            Assert.Equal("面", polygons.GetRow(1).GetCell(0).ToString());
            Assert.Equal("1,2,0 3,4,0 5,6,0 1,2,0", polygons.GetRow(1).GetCell(1).ToString());
            // LastRowNum is zero-based, so 1 means the header plus exactly one polygon row.
            Assert.Equal(1, polygons.LastRowNum);
        }
    }
}
