/*
 * Builds a KML file from a folder of geotagged JPEG photos. The button asks for a folder and an
 * output file. 相片转KML then writes one Placemark for each photo whose EXIF holds GPS latitude and
 * longitude, and reports how many were skipped. 读取GPS reads the EXIF tags through System.Drawing,
 * and 度分秒 turns each three-rational value into decimal degrees.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace photo2kml
{
    // GPS相片转谷歌地球：读取文件夹中JPEG相片的EXIF位置，每张相片写成一个地标
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Cancelling either dialog ends without writing anything.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            int skipped = 相片转KML(folderBrowserDialog1.SelectedPath, saveFileDialog1.FileName);
            label1.Text = "已生成：" + saveFileDialog1.FileName + "\r\n" + skipped + " 张相片没有GPS位置，已跳过";
            MessageBox.Show(label1.Text);
        }

        // 把folder中的JPEG相片写成kmlFile，返回没有位置而跳过的相片数
        public int 相片转KML(string folder, string kmlFile)
        {
            int skipped = 0;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.AppendLine("<kml xmlns=\"http://www.opengis.net/kml/2.2\">");
            sb.AppendLine("<Document>");
            sb.AppendLine("<name>" + SecurityElement.Escape(Path.GetFileName(kmlFile)) + "</name>");
            // Only files directly in the folder are read, not subfolders. ToLower makes the
            // extension test case-insensitive, so .JPG counts.
            foreach (string file in Directory.GetFiles(folder))
            {
                string ext = Path.GetExtension(file).ToLower();
                if (ext != ".jpg" && ext != ".jpeg")
                    continue;
                double lat, lon;
                // Only JPEGs lacking latitude or longitude are counted as skipped; other file
                // types are not counted.
                if (!读取GPS(file, out lat, out lon))
                {
                    skipped++;
                    continue;
                }
                string full = Path.GetFullPath(file);
                sb.AppendLine("<Placemark>");
                // Escaping keeps &, < and > in file names from breaking the XML.
                sb.AppendLine("<name>" + SecurityElement.Escape(Path.GetFileName(file)) + "</name>");
                sb.AppendLine("<description><![CDATA[<img src=\"" + new Uri(full).AbsoluteUri + "\" width=\"400\"/>]]></description>");
                // KML puts longitude before latitude. The "R" format with the invariant culture
                // keeps every digit and a '.' decimal point whatever the system locale.
                sb.AppendLine("<Point><coordinates>" + lon.ToString("R", CultureInfo.InvariantCulture) + "," + lat.ToString("R", CultureInfo.InvariantCulture) + ",0</coordinates></Point>");
                sb.AppendLine("</Placemark>");
            }
            sb.AppendLine("</Document>");
            sb.AppendLine("</kml>");
            // UTF8Encoding(false) writes no byte order mark, matching the declared UTF-8.
            File.WriteAllText(kmlFile, sb.ToString(), new UTF8Encoding(false));
            return skipped;
        }

        // EXIF的GPS标签：1 纬度参考(N/S)，2 纬度，3 经度参考(E/W)，4 经度
        private static bool 读取GPS(string file, out double lat, out double lon)
        {
            lat = 0;
            lon = 0;
            // Image.FromFile throws on a file it cannot read as an image. That exception leaves
            // 相片转KML before WriteAllText, so no KML is written.
            using (Image img = Image.FromFile(file))
            {
                PropertyItem latRef = null, latItem = null, lonRef = null, lonItem = null;
                foreach (PropertyItem p in img.PropertyItems)
                {
                    if (p.Id == 0x0001) latRef = p;
                    else if (p.Id == 0x0002) latItem = p;
                    else if (p.Id == 0x0003) lonRef = p;
                    else if (p.Id == 0x0004) lonItem = p;
                }
                // Missing reference tags are allowed and leave the value positive, read as north
                // or east.
                if (latItem == null || lonItem == null)
                    return false;
                lat = 度分秒(latItem.Value);
                lon = 度分秒(lonItem.Value);
                // The reference tag holds ASCII text, so its first byte is 'N' or 'S', or 'E' or
                // 'W'.
                if (latRef != null && (char)latRef.Value[0] == 'S')
                    lat = -lat;
                if (lonRef != null && (char)lonRef.Value[0] == 'W')
                    lon = -lon;
                return true;
            }
        }

        // 三个有理数（分子/分母）：度、分、秒
        private static double 度分秒(byte[] v)
        {
            double d = 0;
            double[] unit = { 1, 60, 3600 };
            for (int i = 0; i < 3; i++)
            {
                // Each rational is two 4-byte unsigned integers read in the machine's byte order.
                // For example, 39/1, 54/1, 2700/100 gives 39 + 54/60 + 27/3600 = 39.9075. A zero
                // denominator makes that part count as zero.
                uint num = BitConverter.ToUInt32(v, i * 8);
                uint den = BitConverter.ToUInt32(v, i * 8 + 4);
                if (den != 0)
                    d += (double)num / den / unit[i];
            }
            return d;
        }
    }
}
