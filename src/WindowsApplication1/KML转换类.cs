/*
 * Converts KML text into other forms. It counts Point, LineString and Polygon placemarks and
 * rebuilds them as new KML: points joined into lines or a ring, lines and rings split into
 * segments or node points. It also exports them as MapInfo MIF text, Access tables or Excel
 * sheets. Each public method goes through 读取地标, which parses the whole string and flattens each
 * matching Placemark into a name, a description and raw coordinate tuples. Generated KML is
 * wrapped in the header and footer strings from cr. Coordinates stay strings and are split on
 * commas only when longitude and latitude are needed separately.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using WebRequestTest.Common;
using Excel = Microsoft.Office.Interop.Excel;

namespace WindowsApplication1
{
    /// <summary>
    /// KML文本转换: 统计点线面, 导出EXCEL、ACCESS、MIF, 点线面互转
    /// </summary>
    public class KML转换类
    {
        /// <summary>
        /// Supplies pointandlinehead and pointandlineend, the text placed around every generated
        /// set of KML Placemarks.
        /// </summary>
        读取EXCEL.creatsimplepointarray cr = new 读取EXCEL.creatsimplepointarray();

        /// <summary>
        /// 一个Placemark: 名称、描述和坐标("经度,纬度[,高度]")
        /// </summary>
        class 地标
        {
            public string 名称;
            public string 描述;
            /// <summary>
            /// Each entry is one whitespace-free tuple. The list is empty when the geometry has no
            /// coordinates element.
            /// </summary>
            public List<string> 坐标;
        }

        /// <summary>
        /// 取出含有kind(Point/LineString/Polygon)的Placemark, 不论在哪一层; 面取第一个LinearRing(外环)
        /// </summary>
        List<地标> 读取地标(string kml, string kind)
        {
            XDocument doc = XDocument.Parse(kml);
            List<地标> list = new List<地标>();
            // Matching on LocalName makes the KML namespace irrelevant. Descendants finds
            // Placemarks nested at any depth of Document or Folder.
            foreach (XElement pm in doc.Descendants().Where(x => x.Name.LocalName == "Placemark"))
            {
                // Only the first matching geometry is used, so a MultiGeometry with two Points
                // yields one entry. A Placemark holding only a Polygon is skipped when kind is
                // Point.
                XElement geo = pm.Descendants().FirstOrDefault(x => x.Name.LocalName == kind);
                if (geo == null)
                {
                    continue;
                }
                XElement coords = geo.Descendants().FirstOrDefault(x => x.Name.LocalName == "coordinates");
                地标 db = new 地标();
                db.名称 = 子元素(pm, "name");
                db.描述 = 子元素(pm, "description");
                // Splits on any whitespace, so "116.3,39.9,0\n 116.4,39.9,0" gives two tuples and
                // blank runs are dropped.
                db.坐标 = coords == null ? new List<string>() : coords.Value.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                list.Add(db);
            }
            return list;
        }

        static string 子元素(XElement pm, string name)
        {
            // Looks only at direct children, so a name element nested deeper, as in ExtendedData,
            // is ignored; a missing element gives "".
            XElement e = pm.Elements().FirstOrDefault(x => x.Name.LocalName == name);
            return e == null ? "" : e.Value.Trim();
        }

        static string 经度(string zb)
        {
            return zb.Split(',')[0];
        }

        static string 纬度(string zb)
        {
            // A tuple with no comma makes index 1 throw IndexOutOfRangeException.
            return zb.Split(',')[1];
        }

        #region 统计
        public int numberofpoint(string kml)
        {
            // Each count parses the whole document again.
            return 读取地标(kml, "Point").Count;
        }

        public int numberofline(string kml)
        {
            return 读取地标(kml, "LineString").Count;
        }

        public int numberoflinearring(string kml)
        {
            return 读取地标(kml, "Polygon").Count;
        }
        #endregion

        #region 生成KML
        static string 点placemark(string name, string des, string zb)
        {
            return new XElement("Placemark", new XElement("name", name), new XElement("description", des),
                new XElement("Point", new XElement("coordinates", zb))).ToString(SaveOptions.DisableFormatting) + "\r\n";
        }

        static string 线placemark(string name, string des, IEnumerable<string> zb)
        {
            return new XElement("Placemark", new XElement("name", name), new XElement("description", des),
                new XElement("LineString", new XElement("tessellate", "1"), new XElement("coordinates", string.Join(" ", zb)))).ToString(SaveOptions.DisableFormatting) + "\r\n";
        }

        static string 面placemark(string name, string des, IEnumerable<string> zb)
        {
            return new XElement("Placemark", new XElement("name", name), new XElement("description", des),
                new XElement("Polygon", new XElement("outerBoundaryIs", new XElement("LinearRing",
                    new XElement("coordinates", string.Join(" ", zb)))))).ToString(SaveOptions.DisableFormatting) + "\r\n";
        }

        /// <summary>
        /// 所有点按顺序连成一条线
        /// </summary>
        public string kmlpointtoline(string kml)
        {
            List<地标> points = 读取地标(kml, "Point");
            // Uses the first tuple of each point. A Point without coordinates makes 坐标[0] throw,
            // and no points gives only the header and footer.
            string body = points.Count == 0 ? "" : 线placemark("点连线", "", points.Select(p => p.坐标[0]));
            return cr.pointandlinehead + body + cr.pointandlineend;
        }

        /// <summary>
        /// 相邻两点连一条线
        /// </summary>
        public string kmlpointtomanyline(string kml)
        {
            List<地标> points = 读取地标(kml, "Point");
            StringBuilder sb = new StringBuilder(cr.pointandlinehead);
            // n points give n-1 two-point lines named like "A-B"; fewer than two points give none.
            for (int i = 1; i < points.Count; i++)
            {
                sb.Append(线placemark(points[i - 1].名称 + "-" + points[i].名称, "", new string[] { points[i - 1].坐标[0], points[i].坐标[0] }));
            }
            sb.Append(cr.pointandlineend);
            return sb.ToString();
        }

        /// <summary>
        /// 所有点按顺序围成一个面(首尾闭合)
        /// </summary>
        public string kmlpointtoLinearRing(string kml)
        {
            List<string> zb = 读取地标(kml, "Point").Select(p => p.坐标[0]).ToList();
            string body = "";
            if (zb.Count > 0)
            {
                // Closes the ring by exact string comparison. For example, "1,2" and "1,2,0" count
                // as different, so a copy of the first tuple is still appended.
                if (zb[zb.Count - 1] != zb[0])
                {
                    zb.Add(zb[0]);
                }
                body = 面placemark("点围成面", "", zb);
            }
            return cr.pointandlinehead + body + cr.pointandlineend;
        }

        /// <summary>
        /// 线或面的每一段成为一条线
        /// </summary>
        string 分段(string kml, string kind)
        {
            StringBuilder sb = new StringBuilder(cr.pointandlinehead);
            foreach (地标 db in 读取地标(kml, kind))
            {
                // A list of k tuples gives k-1 segments named name_1 through name_(k-1). A ring
                // whose last tuple repeats its first also yields the closing segment.
                for (int i = 1; i < db.坐标.Count; i++)
                {
                    sb.Append(线placemark(db.名称 + "_" + i, db.描述, new string[] { db.坐标[i - 1], db.坐标[i] }));
                }
            }
            sb.Append(cr.pointandlineend);
            return sb.ToString();
        }

        public string kmllinetomanylines(string kml)
        {
            return 分段(kml, "LineString");
        }

        public string kmllinearringtomanylines(string kml)
        {
            return 分段(kml, "Polygon");
        }

        /// <summary>
        /// 线或面的节点成为点Placemark, 只有Placemark, 头尾由调用者加(cr.pointandlinehead/pointandlineend)
        /// </summary>
        string 节点(string kml, string kind)
        {
            StringBuilder sb = new StringBuilder();
            foreach (地标 db in 读取地标(kml, kind))
            {
                for (int i = 0; i < db.坐标.Count; i++)
                {
                    // Node numbers start at 1, for example 河_1, 河_2.
                    sb.Append(点placemark(db.名称 + "_" + (i + 1), db.描述, db.坐标[i]));
                }
            }
            return sb.ToString();
        }

        public string kmllinetopoint(string kml)
        {
            return 节点(kml, "LineString");
        }

        public string kmllinearringtopoint(string kml)
        {
            return 节点(kml, "Polygon");
        }
        #endregion

        #region MIF
        static string mifhead()
        {
            // Declares a comma delimiter and one Name column, then the Data section where the
            // objects follow.
            return "Version 300\r\n"
                + "Charset \"WindowsSimpChinese\"\r\n"
                + "Delimiter \",\"\r\n"
                + "CoordSys Earth Projection 1, 0\r\n"
                + "Columns 1\r\n"
                + "  Name Char(254)\r\n"
                + "Data\r\n\r\n";
        }

        static string mif坐标(string zb)
        {
            // MIF expects "x y", so longitude comes first, separated by a space; any altitude is
            // dropped.
            return 经度(zb) + " " + 纬度(zb) + "\r\n";
        }

        public string kmlpointtomif(string kml)
        {
            StringBuilder sb = new StringBuilder(mifhead());
            foreach (地标 db in 读取地标(kml, "Point"))
            {
                sb.Append("POINT " + mif坐标(db.坐标[0]));
            }
            return sb.ToString();
        }

        public string kmllinetomif(string kml)
        {
            StringBuilder sb = new StringBuilder(mifhead());
            foreach (地标 db in 读取地标(kml, "LineString"))
            {
                // Writes a PLINE header with the node count, then one coordinate line per node.
                sb.Append("PLINE " + db.坐标.Count + "\r\n");
                foreach (string zb in db.坐标)
                {
                    sb.Append(mif坐标(zb));
                }
            }
            return sb.ToString();
        }

        public string kmllinearringtomif(string kml)
        {
            StringBuilder sb = new StringBuilder(mifhead());
            foreach (地标 db in 读取地标(kml, "Polygon"))
            {
                // REGION 1 means one polygon ring; the next line holds its point count.
                sb.Append("REGION 1\r\n  " + db.坐标.Count + "\r\n");
                foreach (string zb in db.坐标)
                {
                    sb.Append(mif坐标(zb));
                }
            }
            return sb.ToString();
        }
        #endregion

        #region ACCESS
        /// <summary>
        /// 表不存在时建库建表, 再逐行插入; 每行的值依次填入columns的前几列
        /// </summary>
        static void 写入access(string mdbPath, string table, List<string> columns, List<string[]> rows)
        {
            AccessDbHelper.CreateAccessDb(mdbPath);
            AccessDbHelper.CreateAccessTable(mdbPath, table, columns);
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath);
            conn.Open();
            try
            {
                foreach (string[] row in rows)
                {
                    // Takes only as many columns as the row has values. A 4-value point row fills
                    // 名称, 经度, 纬度, 描述文本, and the style columns stay unset.
                    List<string> cols = columns.Take(row.Length).ToList();
                    // Builds a new command for each row. The ? placeholders are positional, so
                    // values must be added in column order.
                    OleDbCommand cmd = new OleDbCommand("insert into " + table + "(" + string.Join(",", cols) + ") values(" + string.Join(",", cols.Select(c => "?")) + ")", conn);
                    foreach (string v in row)
                    {
                        cmd.Parameters.AddWithValue("?", v);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                // Closes the connection even if an insert throws; rows inserted before the failure
                // remain.
                conn.Close();
            }
        }

        static List<string> 表列(string zbcol)
        {
            List<string> cols = new List<string> { "名称" };
            // 表列("经度,纬度") gives 名称, 经度, 纬度, 描述文本 followed by the four style columns.
            cols.AddRange(zbcol.Split(','));
            cols.AddRange(new string[] { "描述文本", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId" });
            return cols;
        }

        public void kmlpointtoaccess(string kml, string mdbPath)
        {
            写入access(mdbPath, "点数据", 表列("经度,纬度"), 点行(kml));
        }

        public void kmllinetoaccess(string kml, string mdbPath)
        {
            写入access(mdbPath, "线数据", 表列("坐标串"), 线行(kml, "LineString"));
        }

        public void kmllinearringtoaccess(string kml, string mdbPath)
        {
            写入access(mdbPath, "多边形数据", 表列("坐标串"), 线行(kml, "Polygon"));
        }
        #endregion

        #region EXCEL
        /// <summary>
        /// 点: 名称, 经度, 纬度, 描述
        /// </summary>
        List<string[]> 点行(string kml)
        {
            // The order name, longitude, latitude, description matches both the Excel header and
            // the first four Access columns.
            return 读取地标(kml, "Point").Select(p => new string[] { p.名称, 经度(p.坐标[0]), 纬度(p.坐标[0]), p.描述 }).ToList();
        }

        /// <summary>
        /// 线、面: 名称, 坐标串, 描述
        /// </summary>
        List<string[]> 线行(string kml, string kind)
        {
            // Joins the tuples with spaces, the same form as a KML coordinates element.
            return 读取地标(kml, kind).Select(p => new string[] { p.名称, string.Join(" ", p.坐标), p.描述 }).ToList();
        }

        /// <summary>
        /// 让用户选择保存的xls文件名
        /// </summary>
        static string 选择xls()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel文件(*.xls)|*.xls";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                return sfd.FileName;
            }
            // Returns null when the dialog is cancelled; callers then write nothing.
            return null;
        }

        static void 写入excel(string fileName, string[] head, List<string[]> rows)
        {
            Excel.ApplicationClass excelApp = new Excel.ApplicationClass();
            // Creates a workbook with a single worksheet to fill.
            Excel.Workbook workBook = excelApp.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            Excel.Worksheet sheet = (Excel.Worksheet)workBook.Worksheets[1];
            for (int j = 0; j < head.Length; j++)
            {
                sheet.Cells[1, j + 1] = head[j];
            }
            for (int i = 0; i < rows.Count; i++)
            {
                for (int j = 0; j < rows[i].Length; j++)
                {
                    // Excel cells are 1-based and row 1 holds the header, so rows[i] goes to sheet
                    // row i+2.
                    sheet.Cells[i + 2, j + 1] = rows[i][j];
                }
            }
            // Writes a copy to fileName and leaves the workbook itself unsaved. Quit then closes
            // the Excel instance.
            workBook.SaveCopyAs(fileName);
            excelApp.Quit();
        }

        public void kmlpointtoexcel(string kml)
        {
            // The dialog overload asks for a path and delegates to the path overload.
            string fileName = 选择xls();
            if (fileName != null)
            {
                kmlpointtoexcel(kml, fileName);
                // Shown only after the write returns; an exception from Excel skips it.
                MessageBox.Show("ok");
            }
        }

        public void kmlpointtoexcel(string kml, string fileName)
        {
            写入excel(fileName, new string[] { "名称", "经度", "纬度", "描述" }, 点行(kml));
        }

        public void kmllinetoexcel(string kml)
        {
            string fileName = 选择xls();
            if (fileName != null)
            {
                kmllinetoexcel(kml, fileName);
                MessageBox.Show("ok");
            }
        }

        public void kmllinetoexcel(string kml, string fileName)
        {
            写入excel(fileName, new string[] { "名称", "坐标", "描述" }, 线行(kml, "LineString"));
        }

        public void kmllinearringtoexcel(string kml)
        {
            string fileName = 选择xls();
            if (fileName != null)
            {
                kmllinearringtoexcel(kml, fileName);
                MessageBox.Show("ok");
            }
        }

        public void kmllinearringtoexcel(string kml, string fileName)
        {
            写入excel(fileName, new string[] { "名称", "坐标", "描述" }, 线行(kml, "Polygon"));
        }
        #endregion
    }
}
