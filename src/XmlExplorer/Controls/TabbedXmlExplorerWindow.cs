/*
 * Reads a KML file into three string tables of points, lines and polygons. Open first indexes
 * every Style and StyleMap element that carries an id attribute into two dictionaries, matching by
 * local name. It then walks each Placemark, resolves its styleUrl through those dictionaries in
 * FillStyleIds, and writes name, coordinates, style ids and style values into fixed columns.
 * Extended data fields become extra columns added on first sight, and rows added earlier take that
 * column's default empty text. The dictionaries are fields shared by the helpers and are rebuilt
 * on each Open call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace XmlExplorer.Controls
{
    /// <summary>
    /// KML读取窗口：Open 把 KML 文件读成 点、线、多边形 三张表
    /// </summary>
    public class TabbedXmlExplorerWindow : Form
    {
        // 点表固定列，扩展数据从第18列开始
        private static readonly string[] pointColumns =
        {
            "名称", "经度", "纬度", "描述文本", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId",
            "正常标签颜色", "正常标签大小", "正常图标颜色", "正常图标大小", "正常图标链接",
            "高亮标签颜色", "高亮标签大小", "高亮图标颜色", "高亮图标大小", "高亮图标链接"
        };

        // 线和多边形表固定列，扩展数据从第10列开始
        private static readonly string[] lineColumns =
        {
            "名称", "坐标串", "描述文本", "StyleMapId", "StyleMapIdText", "NStyleId", "HStyleId",
            "线颜色", "线宽度", "填充颜色"
        };

        /// <summary>
        /// Keyed by id attribute and filled by Open before any placemark is read, so FillStyleIds
        /// and PairStyle depend on Open having built them.
        /// </summary>
        private Dictionary<string, XElement> styles;
        private Dictionary<string, XElement> styleMaps;

        public TabbedXmlExplorerWindow()
        {
            Text = "KML";
        }

        /// <summary>
        /// 返回 [0]点 [1]线 [2]多边形；path 是文件夹（kmz 中没有 kml）时三张表都为空
        /// </summary>
        public List<DataTable> Open(string path, bool flag)
        {
            DataTable points = NewTable("点数据", pointColumns);
            DataTable lines = NewTable("线数据", lineColumns);
            // Polygons reuse the line columns, so lines and polygons share the same 10-column
            // layout.
            DataTable polygons = NewTable("多边形数据", lineColumns);
            List<DataTable> ldt = new List<DataTable> { points, lines, polygons };
            if (Directory.Exists(path))
            {
                return ldt;
            }

            // XDocument.Load throws on a missing file or malformed XML, and Open does not catch
            // it.
            XDocument doc = XDocument.Load(path);
            // 按本地名查找，KML 2.2 命名空间和无命名空间都可以
            styles = new Dictionary<string, XElement>();
            styleMaps = new Dictionary<string, XElement>();
            foreach (XElement e in doc.Descendants())
            {
                string id = (string)e.Attribute("id");
                if (id == null)
                {
                    continue;
                }
                if (e.Name.LocalName == "Style")
                {
                    // The indexer overwrites, so a later element with the same id replaces an
                    // earlier one.
                    styles[id] = e;
                }
                else if (e.Name.LocalName == "StyleMap")
                {
                    styleMaps[id] = e;
                }
            }

            // Placemarks are found at any depth, including inside Folder elements.
            foreach (XElement pm in doc.Descendants().Where(e => e.Name.LocalName == "Placemark"))
            {
                XElement point = Child(pm, "Point");
                XElement line = Child(pm, "LineString");
                XElement polygon = Child(pm, "Polygon");
                // Geometry is looked for only among the placemark's direct children. A placemark
                // with more than one geometry is taken as a point first, then a line, then a
                // polygon. One whose geometry sits inside MultiGeometry adds no row.
                if (point != null)
                {
                    // Only the first coordinate tuple is used. For '116.3,39.9,0 116.4,40.0,0',
                    // xyz becomes [116.3, 39.9, 0], longitude first as KML orders it. With no
                    // coordinates element, xyz[0] is empty text.
                    string[] xyz = Coordinates(Child(point, "coordinates")).Split(' ')[0].Split(',');
                    DataRow row = points.NewRow();
                    row[0] = ChildText(pm, "name");
                    row[1] = xyz[0];
                    row[2] = xyz.Length > 1 ? xyz[1] : "";
                    row[3] = ChildText(pm, "description");
                    XElement normal, highlight;
                    // Style ids fill columns 4–7, the normal style's label and icon values fill
                    // 8–12, and the highlight style's fill 13–17, matching pointColumns.
                    FillStyleIds(pm, row, 4, out normal, out highlight);
                    FillIconStyle(normal, row, 8);
                    FillIconStyle(highlight, row, 13);
                    FillExtendedData(pm, row, points);
                    points.Rows.Add(row);
                }
                else if (line != null || polygon != null)
                {
                    // Only the outer ring of a polygon is read; inner boundaries are ignored.
                    // Child passes null through each missing level, which ends in an empty
                    // coordinate string.
                    XElement coords = line != null
                        ? Child(line, "coordinates")
                        : Child(Child(Child(polygon, "outerBoundaryIs"), "LinearRing"), "coordinates");
                    DataTable table = line != null ? lines : polygons;
                    DataRow row = table.NewRow();
                    row[0] = ChildText(pm, "name");
                    row[1] = Coordinates(coords);
                    row[2] = ChildText(pm, "description");
                    XElement normal, highlight;
                    // Starting at 3 puts the style ids in columns 3–6, leaving 7–9 for the line
                    // and fill values.
                    FillStyleIds(pm, row, 3, out normal, out highlight);
                    // 没有样式时用 KML 的默认值（白色，宽度1），地图窗口要解析这几列
                    row[7] = StyleValue(normal, "LineStyle", "color", "ffffffff");
                    row[8] = StyleValue(normal, "LineStyle", "width", "1");
                    row[9] = StyleValue(normal, "PolyStyle", "color", "ffffffff");
                    FillExtendedData(pm, row, table);
                    table.Rows.Add(row);
                }
            }
            return ldt;
        }

        private static DataTable NewTable(string name, string[] columns)
        {
            DataTable dt = new DataTable(name);
            foreach (string c in columns)
            {
                // Every column is a string column defaulting to "", so unset cells read as empty
                // text rather than DBNull.
                dt.Columns.Add(new DataColumn(c, typeof(string)) { DefaultValue = "" });
            }
            return dt;
        }

        private static XElement Child(XElement e, string localName)
        {
            // Null input gives null, so calls can be chained without checks. Matching by local
            // name ignores namespaces.
            return e == null ? null : e.Elements().FirstOrDefault(c => c.Name.LocalName == localName);
        }

        private static string ChildText(XElement e, string localName)
        {
            XElement c = Child(e, localName);
            return c == null ? "" : c.Value.Trim();
        }

        // 坐标串：各组"经度,纬度[,高度]"之间只留一个空格
        private static string Coordinates(XElement coords)
        {
            if (coords == null)
            {
                return "";
            }
            // For example, '116.3,39.9,0\n    116.4,40.0,0' becomes '116.3,39.9,0 116.4,40.0,0'.
            return string.Join(" ", coords.Value.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        // styleUrl 指向 StyleMap 时取 normal/highlight 两个样式，直接指向 Style 时只有正常样式
        private void FillStyleIds(XElement pm, DataRow row, int start, out XElement normal, out XElement highlight)
        {
            normal = null;
            highlight = null;
            string url = ChildText(pm, "styleUrl");
            // A local reference such as '#sm1' looks up 'sm1', and a url without '#' is used
            // whole. StyleMap ids are checked before Style ids, so an id used by both resolves to
            // the map.
            string id = url.Contains("#") ? url.Substring(url.IndexOf('#') + 1) : url;
            XElement map;
            if (styleMaps.TryGetValue(id, out map))
            {
                row[start] = id;
                row[start + 1] = map.ToString();
                // A Pair whose key is not 'highlight' is taken as the normal style, and the last
                // such Pair wins.
                foreach (XElement pair in map.Elements().Where(e => e.Name.LocalName == "Pair"))
                {
                    XElement style = PairStyle(pair);
                    if (ChildText(pair, "key") == "highlight")
                    {
                        highlight = style;
                    }
                    else
                    {
                        normal = style;
                    }
                }
            }
            else if (styles.TryGetValue(id, out normal))
            {
                row[start] = id;
                row[start + 1] = normal.ToString();
            }
            else
            {
                // 地标内联的样式
                normal = Child(pm, "Style");
            }
            // These two cells hold the id attributes of the resolved styles. They stay empty for
            // an inline style without an id, while start and start+1 are set only when the
            // styleUrl resolved.
            row[start + 2] = normal == null ? "" : ((string)normal.Attribute("id") ?? "");
            row[start + 3] = highlight == null ? "" : ((string)highlight.Attribute("id") ?? "");
        }

        private XElement PairStyle(XElement pair)
        {
            // An inline Style inside the Pair takes precedence over the Pair's styleUrl.
            XElement inline = Child(pair, "Style");
            if (inline != null)
            {
                return inline;
            }
            string url = ChildText(pair, "styleUrl");
            XElement style;
            // Without '#', IndexOf gives -1 and Substring(0) uses the whole url. An unknown id
            // leaves style null.
            styles.TryGetValue(url.Substring(url.IndexOf('#') + 1), out style);
            return style;
        }

        // 标签颜色、标签大小、图标颜色、图标大小、图标链接
        private static void FillIconStyle(XElement style, DataRow row, int start)
        {
            // A null style leaves all five cells empty, because Child passes null through to
            // StyleValue and ChildText.
            row[start] = StyleValue(style, "LabelStyle", "color", "");
            row[start + 1] = StyleValue(style, "LabelStyle", "scale", "");
            row[start + 2] = StyleValue(style, "IconStyle", "color", "");
            row[start + 3] = StyleValue(style, "IconStyle", "scale", "");
            row[start + 4] = ChildText(Child(Child(style, "IconStyle"), "Icon"), "href");
        }

        private static string StyleValue(XElement style, string part, string name, string missing)
        {
            // Descends style, then part, then name, one direct child each. If any level is missing
            // it returns the caller's fallback, for example '1' when a line has no LineStyle
            // width.
            XElement e = Child(Child(style, part), name);
            return e == null ? missing : e.Value.Trim();
        }

        // ExtendedData 的每个字段一列（Data 的 value，SimpleData 的文本）
        private static void FillExtendedData(XElement pm, DataRow row, DataTable table)
        {
            XElement ext = Child(pm, "ExtendedData");
            if (ext == null)
            {
                return;
            }
            // Descendants covers Data elements directly under ExtendedData as well as SimpleData
            // nested inside SchemaData. A repeated name overwrites the earlier value in the same
            // row.
            foreach (XElement e in ext.Descendants())
            {
                string name = (string)e.Attribute("name");
                string value;
                if (e.Name.LocalName == "Data")
                {
                    value = ChildText(e, "value");
                }
                else if (e.Name.LocalName == "SimpleData")
                {
                    value = e.Value.Trim();
                }
                else
                {
                    continue;
                }
                if (name == null)
                {
                    continue;
                }
                // A field named like a fixed column, such as 名称, writes into that column instead
                // of adding a new one.
                if (!table.Columns.Contains(name))
                {
                    table.Columns.Add(new DataColumn(name, typeof(string)) { DefaultValue = "" });
                }
                row[name] = value;
            }
        }
    }
}
