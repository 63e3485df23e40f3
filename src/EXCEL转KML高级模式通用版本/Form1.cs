/*
 * Turns tabular data into KML placemarks. button1 loads the first worksheet of an .xls file into
 * dataGridView1 as string columns, and button2 writes that grid as point KML, styled from an ini
 * file beside the executable. The three public create methods all go through WriteKml, passing one
 * callback that writes each row's styles and another that writes its geometry. The row index is
 * the suffix of both the style ids and the styleUrl, which keeps each style paired with its
 * placemark. Each style value comes from StyleValue, which tries named columns first, then fixed
 * columns, then ini keys; point output also gets a .kmz copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using Excel = Microsoft.Office.Interop.Excel;

namespace EXCEL转KML高级模式通用版本
{
    /// <summary>
    /// EXCEL 转 KML：打开 .xls 到 dataGridView1，按 ini 样式写成 KML；也供其他窗口做 KML 写出器
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel文件|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                loadexcel(ofd.FileName);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "kml文件|*.kml";
            sfd.AddExtension = true;
            // The grid must already hold a DataTable from loadexcel, because WriteKml casts
            // dataGridView1.DataSource to DataTable.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // 表头：名称、经度、纬度，其后各列写入描述
                createPoint20151213(dataGridView1, Application.StartupPath + Path.DirectorySeparatorChar + "转点设置.ini", sfd.FileName, 3);
                MessageBox.Show("已生成：" + sfd.FileName);
            }
        }

        /// <summary>
        /// 读 Excel 第一张表：第一行为列名，其余为数据
        /// </summary>
        public void loadexcel(string path)
        {
            // Starts an Excel instance through COM interop, so Excel must be installed, and opens
            // the chosen workbook in it.
            Excel.Application app = new Excel.ApplicationClass();
            Excel.Workbook wb = app.Workbooks.Open(path);
            Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[1];
            Excel.Range used = ws.UsedRange;
            // Indexing used[r, c] is 1-based and relative to the used range's top-left cell, so
            // the counts cover exactly the populated block even if it does not start at A1.
            int rows = used.Rows.Count;
            int cols = used.Columns.Count;
            DataTable dt = new DataTable();
            for (int c = 1; c <= cols; c++)
            {
                // Row 1 becomes the column names; an empty header cell gets an automatic name, but
                // a repeated header text makes Add throw.
                dt.Columns.Add(CellText(used, 1, c), typeof(string));
            }
            for (int r = 2; r <= rows; r++)
            {
                DataRow dr = dt.NewRow();
                for (int c = 1; c <= cols; c++)
                {
                    // Excel indexes from 1 and DataRow from 0, so cell (2, 3) of the range lands
                    // in row 0, column 2 of the table.
                    dr[c - 1] = CellText(used, r, c);
                }
                dt.Rows.Add(dr);
            }
            // The values are already copied out as strings, so the workbook can be closed before
            // the table is bound to the grid.
            wb.Close();
            app.Quit();
            dataGridView1.DataSource = dt;
        }

        private static string CellText(Excel.Range range, int r, int c)
        {
            // Value2 returns the raw cell value without display formatting, so a date arrives as
            // its serial number. The invariant culture keeps a '.' decimal point in coordinates
            // like 116.4, and an empty cell becomes "".
            return Convert.ToString(((Excel.Range)range[r, c]).Value2, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds each row's style ids from its index; row 0 gets Style n0, Style h0 and StyleMap
        /// m0, and its placemark points at #m0. Fixed style columns 8 to 17 are read only when they
        /// lie before innertextstartnumber; with 3, as button2 passes, styles come only from named
        /// columns or the ini.
        /// </summary>
        public void createPoint20151213(DataGridView dgv, string iniFile, string outFile, int innertextstartnumber)
        {
            Dictionary<string, string> ini = ReadIni(iniFile);
            WriteKml(dgv, outFile, innertextstartnumber, (w, row, id) =>
            {
                // 正常与高亮两套样式，经 StyleMap 配对
                w.WriteStartElement("Style");
                w.WriteAttributeString("id", "n" + id);
                WritePointStyle(w,
                    StyleValue(row, ini, "LabelColor", 8, innertextstartnumber, "正常标签颜色"),
                    StyleValue(row, ini, "LabelScale", 9, innertextstartnumber, "正常标签大小"),
                    StyleValue(row, ini, "IconColor", 10, innertextstartnumber, "正常图标颜色"),
                    StyleValue(row, ini, "IconScale", 11, innertextstartnumber, "正常图标大小"),
                    StyleValue(row, ini, "IconHref", 12, innertextstartnumber, "正常图标链接", "图标链接"));
                w.WriteEndElement();
                w.WriteStartElement("Style");
                w.WriteAttributeString("id", "h" + id);
                WritePointStyle(w,
                    StyleValue(row, ini, "HighlightLabelColor", 13, innertextstartnumber, "高亮标签颜色"),
                    StyleValue(row, ini, "HighlightLabelScale", 14, innertextstartnumber, "高亮标签大小"),
                    StyleValue(row, ini, "HighlightIconColor", 15, innertextstartnumber, "高亮图标颜色"),
                    StyleValue(row, ini, "HighlightIconScale", 16, innertextstartnumber, "高亮图标大小"),
                    StyleValue(row, ini, "HighlightIconHref", 17, innertextstartnumber, "高亮图标链接", "图标链接"));
                w.WriteEndElement();
                w.WriteStartElement("StyleMap");
                w.WriteAttributeString("id", "m" + id);
                WritePair(w, "normal", "#n" + id);
                WritePair(w, "highlight", "#h" + id);
                w.WriteEndElement();
            }, (w, row, id) =>
            {
                w.WriteElementString("styleUrl", "#m" + id);
                w.WriteStartElement("Point");
                // Column 1 is longitude and column 2 latitude, in KML's lon,lat order; 116.4 and
                // 39.9 give "116.4,39.9,0".
                w.WriteElementString("coordinates", CellValue(row, 1) + "," + CellValue(row, 2) + ",0");
                w.WriteEndElement();
            });

            // 同名 .kmz（内含 doc.kml）写在旁边
            byte[] kml = File.ReadAllBytes(outFile);
            using (ZipFile zip = new ZipFile())
            using (FileStream fs = File.Create(Path.ChangeExtension(outFile, ".kmz")))
            {
                zip.AddEntry("doc.kml", kml);
                zip.Save(fs);
            }
        }

        public void createLine20151208(DataGridView dgv, string iniFile, string outFile, int innertextstartnumber)
        {
            Dictionary<string, string> ini = ReadIni(iniFile);
            WriteKml(dgv, outFile, innertextstartnumber, (w, row, id) =>
            {
                w.WriteStartElement("Style");
                w.WriteAttributeString("id", "s" + id);
                WriteLineStyle(w, row, ini, innertextstartnumber);
                w.WriteEndElement();
            }, (w, row, id) =>
            {
                w.WriteElementString("styleUrl", "#s" + id);
                w.WriteStartElement("LineString");
                // Column 1 is written unchanged as the whole coordinate list, so it must already
                // hold the KML tuples.
                w.WriteElementString("coordinates", CellValue(row, 1));
                w.WriteEndElement();
            });
        }

        /// <summary>
        /// Reuses the line style from columns 7 and 8 and adds a PolyStyle whose fill color comes
        /// from column 9 or the FillColor key.
        /// </summary>
        public void createPolygon(DataGridView dgv, string iniFile, string outFile, int innertextstartnumber)
        {
            Dictionary<string, string> ini = ReadIni(iniFile);
            WriteKml(dgv, outFile, innertextstartnumber, (w, row, id) =>
            {
                w.WriteStartElement("Style");
                w.WriteAttributeString("id", "s" + id);
                WriteLineStyle(w, row, ini, innertextstartnumber);
                w.WriteStartElement("PolyStyle");
                // PolyStyle is always written; with no fill value it stays empty and the reader's
                // default applies.
                WriteIfAny(w, "color", StyleValue(row, ini, "FillColor", 9, innertextstartnumber, "填充颜色"));
                w.WriteEndElement();
                w.WriteEndElement();
            }, (w, row, id) =>
            {
                w.WriteElementString("styleUrl", "#s" + id);
                w.WriteStartElement("Polygon");
                w.WriteStartElement("outerBoundaryIs");
                w.WriteStartElement("LinearRing");
                w.WriteElementString("coordinates", CellValue(row, 1));
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        /// <summary>
        /// 写 KML：每行（到第一个各格皆空的行为止）一个样式和一个 Placemark，
        /// 名称取第 0 列，innertextstartnumber 起的各列写入描述
        /// </summary>
        private static void WriteKml(DataGridView dgv, string outFile, int innertextstartnumber,
            Action<XmlWriter, DataRow, int> writeStyle, Action<XmlWriter, DataRow, int> writeGeometry)
        {
            // The data source must be a DataTable; a grid bound to anything else fails this cast.
            DataTable dt = (DataTable)dgv.DataSource;
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in dt.Rows)
            {
                // Rows are taken until the first row whose cells are all blank after trimming
                // (DBNull counts as blank), and every row after it is ignored. A table with no
                // blank row is taken whole.
                if (Enumerable.Range(0, dt.Columns.Count).All(c => CellValue(row, c) == ""))
                {
                    break;
                }
                rows.Add(row);
            }

            XmlWriterSettings settings = new XmlWriterSettings();
            // Writes UTF-8 without a byte-order mark.
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            using (FileStream fs = File.Create(outFile))
            using (XmlWriter w = XmlWriter.Create(fs, settings))
            {
                w.WriteStartDocument();
                // Later elements are written without a namespace argument, so they take this
                // default KML namespace.
                w.WriteStartElement("kml", "http://www.opengis.net/kml/2.2");
                w.WriteStartElement("Document");
                w.WriteElementString("name", Path.GetFileNameWithoutExtension(outFile));
                // All Style elements are written before any Placemark. Both loops use the same
                // index i, so placemark i refers to the styles written for row i.
                for (int i = 0; i < rows.Count; i++)
                {
                    writeStyle(w, rows[i], i);
                }
                for (int i = 0; i < rows.Count; i++)
                {
                    w.WriteStartElement("Placemark");
                    w.WriteElementString("name", CellValue(rows[i], 0));
                    // XmlWriter escapes the HTML table as element text.
                    w.WriteElementString("description", Description(rows[i], innertextstartnumber));
                    writeGeometry(w, rows[i], i);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }

        // 属性列做成小表格
        private static string Description(DataRow row, int innertextstartnumber)
        {
            // Adds one table row per column from innertextstartnumber to the end, holding the
            // header and the trimmed value. With start 3 and five columns, columns 3 and 4 give
            // two rows; with start at or past the column count, the table is empty.
            StringBuilder sb = new StringBuilder("<table border=\"1\">");
            for (int c = innertextstartnumber; c < row.Table.Columns.Count; c++)
            {
                sb.Append("<tr><td>").Append(row.Table.Columns[c].ColumnName).Append("</td><td>")
                    .Append(CellValue(row, c)).Append("</td></tr>");
            }
            return sb.Append("</table>").ToString();
        }

        private static void WritePointStyle(XmlWriter w, string labelColor, string labelScale, string iconColor, string iconScale, string href)
        {
            // Icon is always written, even without an href; empty color or scale values are left
            // out.
            w.WriteStartElement("IconStyle");
            WriteIfAny(w, "color", iconColor);
            WriteIfAny(w, "scale", iconScale);
            w.WriteStartElement("Icon");
            WriteIfAny(w, "href", href);
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteStartElement("LabelStyle");
            WriteIfAny(w, "color", labelColor);
            WriteIfAny(w, "scale", labelScale);
            w.WriteEndElement();
        }

        private static void WriteLineStyle(XmlWriter w, DataRow row, Dictionary<string, string> ini, int innertextstartnumber)
        {
            w.WriteStartElement("LineStyle");
            WriteIfAny(w, "color", StyleValue(row, ini, "LineColor", 7, innertextstartnumber, "线颜色"));
            WriteIfAny(w, "width", StyleValue(row, ini, "LineWidth", 8, innertextstartnumber, "线宽度"));
            w.WriteEndElement();
        }

        private static void WritePair(XmlWriter w, string key, string url)
        {
            w.WriteStartElement("Pair");
            w.WriteElementString("key", key);
            w.WriteElementString("styleUrl", url);
            w.WriteEndElement();
        }

        private static void WriteIfAny(XmlWriter w, string name, string value)
        {
            // Skipping empty values lets an absent column and an absent ini key leave the KML
            // reader's default in place.
            if (value != "")
            {
                w.WriteElementString(name, value);
            }
        }

        /// <summary>
        /// 样式值：先取行里的同名列（导出表），再取 KML 读入表的固定列（index 在 innertextstartnumber 之前），
        /// 为空则用 ini 的 key
        /// </summary>
        private static string StyleValue(DataRow row, Dictionary<string, string> ini, string key, int index, int innertextstartnumber, params string[] names)
        {
            // For key IconScale, index 11, start 3 and name 正常图标大小: a non-empty column with that
            // name wins. Otherwise 11 < 3 fails, so the fixed column is skipped and the ini's
            // IconScale is used, else "". Among several names, the first non-empty one wins.
            string value = "";
            foreach (string name in names)
            {
                if (value == "" && row.Table.Columns.Contains(name))
                {
                    value = CellValue(row, row.Table.Columns.IndexOf(name));
                }
            }
            if (value == "" && index < innertextstartnumber && index < row.Table.Columns.Count)
            {
                value = CellValue(row, index);
            }
            if (value == "" && ini.ContainsKey(key))
            {
                value = ini[key];
            }
            return value;
        }

        private static string CellValue(DataRow row, int column)
        {
            // A null or DBNull cell becomes "", and surrounding spaces are removed, so
            // whitespace-only cells count as empty.
            return Convert.ToString(row[column], CultureInfo.InvariantCulture).Trim();
        }

        // Mono 没有 GetPrivateProfileString：按行读 key=value（节名不区分）
        private static Dictionary<string, string> ReadIni(string iniFile)
        {
            // The text is split at the first '=', so "IconScale = 1.2" gives key IconScale and
            // value 1.2, and a value may itself contain '='. Lines starting with '=' or ';' are
            // skipped, a repeated key keeps its last value, keys are case-sensitive, and a missing
            // file throws.
            Dictionary<string, string> ini = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(iniFile))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.TrimStart().StartsWith(";"))
                {
                    ini[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return ini;
        }
    }
}
