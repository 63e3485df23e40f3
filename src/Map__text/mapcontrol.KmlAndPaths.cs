/*
 * Handles, for the mapcontrol form, KML/KMZ import, actions on the selected map item, and shortest
 * paths over a cost matrix between numbered node markers. KML is read in two ways. addkml parses
 * raw text with regular expressions into the temppoints, templines and temppolygons overlays.
 * openkml gets three DataTables from an explorer window and draws them on currentOverlay after
 * passing each coordinate through gps84_To_Gcj02. The path tools depend on each other in order:
 * button14 loads node markers into objects, button13 loads the matrix G and draws its edges,
 * button8 computes and draws a path, and button12 saves G. The shared points list and the
 * tooltiptexttemp text are reused by every shape parser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

namespace Map__text
{
    #region 程序主体
    public partial class mapcontrol : Form
    {

        #region dijkstra算法
        /// <summary>
        /// Dijkstra's algorithm over the first length rows and columns of G, where G[a,b] is the
        /// cost from a to b and any cost above MaxSize means no edge. It returns the shortest
        /// distance from start to every node and fills row i of path with the nodes from start to
        /// i. path needs at least length rows and one more column than the longest route has steps.
        /// </summary>
        private static double[] getShortedPath(double[,] G, int start, int[,] path)
        {
            // s[k] becomes true once node k's distance is final and may no longer change.
            bool[] s = new bool[length];
            double min;
            int other = 0;
            double[] dist = new double[length];
            int[] prev = new int[length];
            for (int i = 0; i < length; i++) {
                s[i] = false;
                // Before the main loop dist holds the direct edge cost from start. prev is start
                // for nodes one edge away and 0 for the rest.
                dist[i] = G[start, i];
                if (dist[i] > MaxSize) {
                    prev[i] = 0;
                } else {
                    prev[i] = start;
                }
                path[i, 0] = i;   // path每行的第一个数据保存该点编号
            }
            // Start's own distance is forced to 0 whatever G's diagonal holds, and start is final
            // before any other node is picked.
            dist[start] = 0;
            s[start] = true;
            // 排好各个路径里程集中
            for (int i = 1; i < length; i++) {
                // Each of the length-1 passes finalises the unvisited node with the smallest dist,
                // found by a linear scan.
                min = MaxSize;
                // 以下语句是选择离起点最近的节点，并保存这个距离
                for (int j = 0; j < length; j++) {
                    if (!s[j] && dist[j] < min) {
                        other = j;
                        min = dist[j];
                    }
                }
                s[other] = true;
                for (int j = 0; j < length; j++) {
                    // Relaxation through the node just finalised. Example: min 3, G[other,j] 4 and
                    // dist[j] 10 give dist[j] 7 and prev[j] = other.
                    if (!s[j] && (min + G[other, j]) < dist[j]) {
                        dist[j] = (min + G[other, j]); // 找到一条更近的路径，修改最短距离
                        prev[j] = other;               //保存这条路径上的中转站（用于后面最短路径的输出）
                    }
                }
            }
            // 排好各条最小路径的路线
            for (int i = 0; i < length; i++) {
                int temp = i;
                int count = 0;
                // 以下语句是寻找prev里一条路径，并保存在path的第i行
                // Only a node that start reaches has a walk back to start.
                while (temp != start && dist[i] <= MaxSize) {
                    count++;
                    path[i, count] = prev[temp];
                    temp = prev[temp];
                }
                // Reverses path[i,0..count] in place so the row reads from start to i. Example:
                // row 5,3,1,0 with count 3; m=3 swaps places 0 and 3, m=2 swaps 1 and 2, giving
                // 0,1,3,5.
                for (int m = count; m > count / 2; m--) {
                    int m2 = path[i, count - m];
                    path[i, count - m] = path[i, m];
                    path[i, m] = m2;//交换两个数
                }
            }
            // Unreachable nodes keep their distance above MaxSize in the returned array.
            return dist;
        }
        #endregion

        #region 右键工具栏


        #region 属性ToolStripMenuItem1_Click

        /// <summary>
        /// Reports on the selected route, marker and polygon, handling each one that is set in
        /// turn. Route and polygon Distance is in kilometres, so it is multiplied by 1000 to give
        /// the metres shown.
        /// </summary>
        private void 属性ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (currentRoute != null) {
                double len = currentRoute.Distance * 1000;
                MessageBox.Show(len.ToString() + "米");
            }
            if (currentMarker != null) {
                // A selected marker gets no message. Its tooltip is switched to show on
                // mouse-over.
                currentMarker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
            }
            if (currentPolygon != null) {
                // The area from area_of_polygon is labelled as square metres. Dividing by 666.67
                // gives the same area in mu (亩), e.g. 6666.67 gives 10.
                double temparea = area_of_polygon(currentPolygon.Points);
                MessageBox.Show("长度" + (currentPolygon.Distance * 1000).ToString() + "米;"
                                + "面积" + temparea.ToString() + "平方米" + "\n" + (temparea / 666.66666666667).ToString() + "亩");
            }
        }

        #endregion

        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e) { }

        #region 删除

        /// <summary>
        /// Removes the selected BS marker, circle, rectangle marker, route and polygon from
        /// currentOverlay in one step. The selection fields themselves are not cleared here.
        /// </summary>
        private void 删除ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            currentOverlay.Markers.Remove(currentMarkerBS);
            currentOverlay.Markers.Remove(currentDrawingCircle);
            currentOverlay.Markers.Remove(CurentRectMarker);
            currentOverlay.Routes.Remove(currentRoute);
            currentOverlay.Polygons.Remove(currentPolygon);
        }

        #endregion

        #region 导出当前点

        /// <summary>
        /// Writes the position of currentmapmarker to a user-chosen text file: a header line, then
        /// latitude and longitude joined by a comma, with no line break after them. FileMode.Create
        /// replaces an existing file, and cancelling the dialog writes nothing.
        /// </summary>
        private void 导出当前点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog writeText = new SaveFileDialog();
            writeText.Filter = "txt文件|*.txt|所有文件|*.*";
            writeText.AddExtension = true;
            writeText.Title = "写文件";
            if (writeText.ShowDialog() == DialogResult.OK) {
                System.IO.FileStream fs = new System.IO.FileStream(writeText.FileName, System.IO.FileMode.Create);
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                sw.Write("点名      纬度         经度     \r\n");
                sw.Write(currentmapmarker.Position.Lat.ToString() + "," + currentmapmarker.Position.Lng.ToString());
                sw.Flush();
                sw.Close();
                fs.Close();
            }
        }

        #endregion

        #endregion

        #region 加载kml文件

        #region 导入kml文件

        #region addkml
        /// <summary>
        /// Reads the whole chosen file as text and runs the three regex parsers on it, in this
        /// order: points, lines, polygons. The dialog's title and default extension say gpx, but no
        /// filter limits the choice.
        /// </summary>
        private void addkml()
        {
            FileDialog fileDialog = new OpenFileDialog();
            {
                fileDialog.CheckPathExists = true;
                fileDialog.CheckFileExists = false;
                fileDialog.AddExtension = true;
                fileDialog.DefaultExt = "gpx";
                fileDialog.ValidateNames = true;
                fileDialog.Title = "GMap.NET: open gpx log";
                fileDialog.FilterIndex = 1;
                fileDialog.RestoreDirectory = true;
            }
            if (fileDialog.ShowDialog() == DialogResult.OK) {
                kmltext = System.IO.File.ReadAllText(fileDialog.FileName);
                regkmlpoint(kmltext);
                regkmlline(kmltext);
                regkmlpolygon(kmltext);
            }
            // Runs even when the dialog is cancelled, fitting the view to the routes already on
            // the map. null is passed as the overlay id.
            MainMap.ZoomAndCenterRoutes(null);
        }
        #endregion

        #region button4_Click

        /// <summary>
        /// Opens the data import window, hands it this form through buggis, shows it and starts its
        /// kml/kmz file choice.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            WindowsFormsApplication1.数据导入查询分析 sjdr = new WindowsFormsApplication1.数据导入查询分析();
            sjdr.buggis = this;
            sjdr.Show();
            sjdr.openkmlorkmzfile();
        }
        #endregion

        #region openkml 一个窗口app
        /// <summary>
        /// Loads a .kml directly, or a .kmz after unpacking it. The explorer window is shown
        /// hidden, and only the three tables its Open returns are used: index 0 holds points, 1
        /// lines and 2 polygons.
        /// </summary>
        public void openkml()
        {
            openFileDialog1.Filter = "kml文件&kmz文件|*.kml;*.kmz";
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                var explorer = new XmlExplorer.Controls.TabbedXmlExplorerWindow();
                explorer.Visible = false;
                explorer.Show();
                // The extension test is case-sensitive. A name ending in .KML or .KMZ matches
                // neither branch, and nothing is loaded.
                if (openFileDialog1.FileName.EndsWith(".kml")) {
                    var tableschemakml = explorer.Open(openFileDialog1.FileName, true);
                    datatabletopoint(tableschemakml[0]);
                    datatabletopline(tableschemakml[1]);
                    datatabletopolygon(tableschemakml[2]);
                } else if (openFileDialog1.FileName.EndsWith(".kmz")) {
                    kmlpath = ExtractKMZ(openFileDialog1.FileName, out shouldreturn);
                    // When the archive held no KML, ExtractKMZ has already deleted its folder, so
                    // returning here leaves no files behind.
                    if (shouldreturn) {
                        MessageBox.Show("kmz文件中没有kml文件");
                        return;
                    }
                    var tableschemakml = explorer.Open(kmlpath, true);
                    datatabletopoint(tableschemakml[0]);
                    datatabletopline(tableschemakml[1]);
                    datatabletopolygon(tableschemakml[2]);
                    // The KMZ is unpacked into a folder next to it, and that folder is removed
                    // once the tables are read, also when the KML was found in a subfolder of it.
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(System.IO.Path.GetDirectoryName(kmlpath));
                    // Example: archive C:\maps\a.kmz with its KML at C:\maps\a\files\doc.kml. di
                    // starts at C:\maps\a\files and climbs to C:\maps\a, whose parent is C:\maps,
                    // so C:\maps\a is the folder deleted.
                    while (di.Parent.FullName != System.IO.Path.GetDirectoryName(openFileDialog1.FileName))
                        di = di.Parent;
                    di.Delete(true);
                }
            }
        }
        #endregion


        #region deleteDirectory
        /// <summary>
        /// Deletes a folder and everything below it, with each child folder deleted before the
        /// folder itself. A path that does not exist is ignored.
        /// </summary>
        private void DeleteDirectory(string path)
        {
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(path);
            if (dir.Exists) {
                System.IO.DirectoryInfo[] childs = dir.GetDirectories();
                foreach (System.IO.DirectoryInfo child in childs) {
                    child.Delete(true);
                }
                dir.Delete(true);
            }
        }
        #endregion

        #region ExtractKMZ
        /// <summary>
        /// Unpacks the archive into a new folder and returns the path of the KML to read. That is
        /// doc.kml at the top level if present, otherwise the first .kml found by
        /// GetKMLFromDirectory. If there is none, bError is set, the folder is deleted and null is
        /// returned. On success the caller must delete the folder, as openkml does.
        /// </summary>
        internal string ExtractKMZ(string filename, out bool bError)
        {
            bError = false;

            // The extract folder is the archive's own folder plus its name without the extension,
            // e.g. C:\maps\a.kmz extracts to C:\maps\a. A folder of that name that already exists
            // is left alone: "_" is added until the name is free, as the folder is deleted later.
            string ExtractPath = System.IO.Path.GetDirectoryName(filename) + System.IO.Path.DirectorySeparatorChar +
                               System.IO.Path.GetFileNameWithoutExtension(filename);
            while (System.IO.Directory.Exists(ExtractPath))
                ExtractPath += "_";
            System.IO.Directory.CreateDirectory(ExtractPath);
            // Shows the chosen extract path in a message box before anything is unpacked.
            MessageBox.Show(ExtractPath);
            unzip(filename, ExtractPath);

            string kmlfile = null;
            if (System.IO.File.Exists(System.IO.Path.Combine(ExtractPath, "doc.kml"))) {
                kmlfile = System.IO.Path.Combine(ExtractPath, "doc.kml");
            } else {
                kmlfile = GetKMLFromDirectory(ExtractPath);
                if (kmlfile == null) {
                    bError = true;
                    System.IO.Directory.Delete(ExtractPath, true);
                }
            }
            return kmlfile;
        }
        #endregion


        #region Unzip
        /// <summary>
        /// Extracts each archive entry under savedir, keeping the entry's own subfolders. Entries
        /// whose name would resolve outside savedir are skipped.
        /// </summary>
        public void unzip(string zipfilepath, string savedir)
        {
            Ionic.Zip.ReadOptions op = new Ionic.Zip.ReadOptions();
            op.Encoding = System.Text.Encoding.UTF8;
            // The trailing separator makes the prefix test compare whole folder names. Without it,
            // base C:\maps\a would also accept C:\maps\a_x\file.
            string baseDir = System.IO.Path.GetFullPath(savedir);
            if (!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                baseDir += System.IO.Path.DirectorySeparatorChar;
            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(zipfilepath)) {
                foreach (Ionic.Zip.ZipEntry ZipEntry in zip) {
                    if (!IsEntryInsideDirectory(baseDir, ZipEntry.FileName))
                        continue;
                    ZipEntry.Extract(savedir);
                }
            }
        }

        /// <summary>
        /// GetFullPath resolves "." and "..", so under C:\maps\a\ the entry "../x.kml" becomes
        /// C:\maps\x.kml and fails the prefix test. Path.Combine returns a rooted entry name
        /// unchanged, so an absolute name passes only if it lies inside baseDir. Case is ignored,
        /// and an empty name is rejected.
        /// </summary>
        private static bool IsEntryInsideDirectory(string baseDir, string entryName)
        {
            if (string.IsNullOrEmpty(entryName))
                return false;
            string target = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, entryName));
            return target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region GetKMLFromDirectory
        /// <summary>
        /// Depth-first search that checks subfolders before the folder's own files, so a KML in a
        /// subfolder wins over one beside it. The first match found is returned, or null when there
        /// is none.
        /// </summary>
        private string GetKMLFromDirectory(string ExtractPath)
        {
            string[] dirs = System.IO.Directory.GetDirectories(ExtractPath);
            foreach (string dir in dirs) {
                var res = GetKMLFromDirectory(dir);
                if (res != null)
                    return res;
            }

            var files = System.IO.Directory.GetFiles(ExtractPath, "*.kml");
            if (files.Length > 0)
                return files[0];
            return null;
        }
        #endregion


        #region 数据导入方法

        #region datatabletopoint

        /// <summary>
        /// Adds one GMapMarkerBS to currentOverlay per row of the points table. Column 2 and then
        /// column 1 are passed to gps84_To_Gcj02 for the position, column 12 and the row index go
        /// to the marker, and column 0 becomes its always-shown tooltip.
        /// </summary>
        public void datatabletopoint(DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++) {
                if (dt.Rows[i][2].ToString().Trim() != "") {

                    Gps LatandLon = Map__text.纠偏算法待测试.gps84_To_Gcj02(Convert.ToDouble(dt.Rows[i][2].ToString()), Convert.ToDouble(dt.Rows[i][1].ToString()));

                    Map__text.CustomMarkers.GMapMarkerBS marker = new Map__text.CustomMarkers.GMapMarkerBS(new GMap.NET.PointLatLng(LatandLon.getWgLat(), LatandLon.getWgLon()), dt.Rows[i][12].ToString(), i);

                    marker.ToolTipMode = MarkerTooltipMode.Always;
                    marker.ToolTipText = dt.Rows[i][0].ToString();

                    this.currentOverlay.Markers.Add(marker);
                }

            }

        }


        #endregion

        #region datatabletoline

        /// <summary>
        /// Builds one route per row of the lines table from column 1, plus a red pushpin marker on
        /// every vertex except the last.
        /// </summary>
        public void datatabletopline(DataTable dt)
        {

            for (int i = 0; i < dt.Rows.Count; i++) {
                // points is shared with the regex parsers. It is cleared for every row so each
                // route holds only its own row's vertices.
                points.Clear();
                if (dt.Rows[i][1].ToString().Trim() != "") {
                    // Tuples are split on spaces and newlines. A token without a comma, such as
                    // the empty one between two spaces, fails the length check below and is
                    // skipped.
                    string[] dian = dt.Rows[i][1].ToString().Split(new char[] { ' ', '\n' });
                    rttemp.Clear();

                    for (int j = 0; j < dian.Length; j++) {

                        string[] zuobiao = dian[j].Split(new char[] { ',' });
                        if (zuobiao.Length > 1) {
                            Gps LatandLon = Map__text.纠偏算法待测试.gps84_To_Gcj02(Convert.ToDouble(zuobiao[1]), Convert.ToDouble(zuobiao[0]));

                            PointLatLng p = new PointLatLng(LatandLon.getWgLat(), LatandLon.getWgLon());

                            // rttemp collects the same vertices so that its Distance gives the
                            // line's length up to the current vertex.
                            rttemp.Points.Add(p);
                            points.Add(p);
                            GMarkerGoogle m1 = new GMarkerGoogle(p, GMarkerGoogleType.red_pushpin);


                            // The tooltip appears only when the next token has two parts. It shows
                            // the distance to the next vertex in metres, rounded to 0.1
                            // (GetDistance 0.1234 km gives 123.4), and the length from the first
                            // vertex to this one, rounded to whole metres.
                            if (j < dian.Length - 1) {
                                string[] zuobiao1 = dian[j + 1].Split(new char[] { ',' });

                                if (zuobiao1.Length >= 2) {
                                    Gps LatandLon1 = Map__text.纠偏算法待测试.gps84_To_Gcj02(Convert.ToDouble(zuobiao1[1]), Convert.ToDouble(zuobiao1[0]));
                                    PointLatLng p1 = new PointLatLng(LatandLon1.getWgLat(), LatandLon1.getWgLon());
                                    GMarkerGoogle m2 = new GMarkerGoogle(p1, GMarkerGoogleType.red_pushpin);
                                    double motions = GMap.NET.MapProviders.GMapProviders.EmptyProvider.Projection.GetDistance(p, p1);
                                    motions = motions * 1000;
                                    motions = Math.Round(motions, 1);
                                    m1.ToolTipText = "下点距离" + motions.ToString() + ";小号行波数据：" + Math.Round(rttemp.Distance * 1000).ToString();
                                    m1.ToolTipMode = MarkerTooltipMode.Always;
                                }
                                currentOverlay.Markers.Add(m1);
                            }
                        }
                    }
                    // Route style comes from the row: column 7 is a hex colour, column 8 the width
                    // and column 0 the name.
                    GMapRoute rt = new GMapRoute(points, string.Empty);
                    rt.Stroke.Color = 大奇地图.颜色转换.HexStringToColor(dt.Rows[i][7].ToString());
                    rt.Stroke.Width = Convert.ToSingle(dt.Rows[i][8].ToString());
                    rt.Name = dt.Rows[i][0].ToString();
                    rt.Stroke.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    rt.IsHitTestVisible = true;
                    // Every route is zoomed to in turn, so the view ends on the last row whose
                    // column 1 was not blank.
                    MainMap.ZoomAndCenterRoute(rt);
                    this.currentOverlay.Routes.Add(rt);
                }
            }
        }
        #endregion

        #region datatabletopolygon

        /// <summary>
        /// Builds one polygon per row of the polygon table. Its vertices come from column 1 as
        /// lng,lat tuples, passed through gps84_To_Gcj02. Column 7 sets the stroke colour, column 8
        /// the width and column 9 the fill colour. Every non-blank token needs at least two
        /// comma-separated parts or the index lookup throws, and the polygon gets no name.
        /// </summary>
        public void datatabletopolygon(DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++) {
                points.Clear();
                if (dt.Rows[i][1].ToString().Trim() != "") {
                    string[] dian = dt.Rows[i][1].ToString().Split(new char[] { ' ', '\n' });

                    foreach (string item in dian) {
                        if (item.Trim() != "") {
                            string[] zuobiao = item.Split(new char[] { ',' });
                            Gps LatandLon = Map__text.纠偏算法待测试.gps84_To_Gcj02(Convert.ToDouble(zuobiao[1]), Convert.ToDouble(zuobiao[0]));
                            points.Add(new PointLatLng(LatandLon.getWgLat(), LatandLon.getWgLon()));
                        }
                    }

                    var polygons1 = new GMapPolygon(points, string.Empty);

                    polygons1.Stroke.Color = 大奇地图.颜色转换.HexStringToColor(dt.Rows[i][7].ToString());
                    // Width is converted with Convert.ToSingle, as for lines, so a value like "2.5"
                    // works.
                    polygons1.Stroke.Width = Convert.ToSingle(dt.Rows[i][8].ToString());
                    polygons1.Fill = new SolidBrush(大奇地图.颜色转换.HexStringToColor(dt.Rows[i][9].ToString()));

                    polygons1.Stroke.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    polygons1.IsHitTestVisible = true;
                    this.currentOverlay.Polygons.Add(polygons1);
                }
            }
        }

        #endregion

       

    #region regex 第部分
    #region regkmlpoint
    /// <summary>
    /// Puts a red pushpin on temppoints for each &lt;coordinates&gt; inside a &lt;Placemark&gt;
    /// that contains a &lt;Point&gt;. The tooltip is the placemark's first &lt;name&gt;, or the
    /// text "null". Coordinates are used as read, without gps84_To_Gcj02, and are also appended to
    /// points without clearing it.
    /// </summary>
    public void regkmlpoint(String kmltext)
        {
            tooltiptexttemp = "";

            //匹配《placemark》内标签中的内容  
            Regex regexbs101 = new Regex(@"<Placemark>(.*?)</Placemark>",
            RegexOptions.Multiline | RegexOptions.Singleline);
            // The lazy .*? with Singleline spans line breaks but stops at the first closing tag.
            // Only tags written exactly as <Placemark>, with no attributes, match.
            MatchCollection matches21 = regexbs101.Matches(kmltext);

            //匹配<Point>标签中内容  
            Regex regex101 = new Regex(@"<Point>(.*?)</Point>",
            RegexOptions.Multiline | RegexOptions.Singleline);
            foreach (Match match1 in matches21) {
                //匹配出<<placemark>内的内容然后分别匹配<name>标签和<point>标签  

                pointplacemarktxt = match1.Groups[1].Value.ToString();
                MatchCollection matches101 = regex101.Matches(pointplacemarktxt);

                //再匹配<name>.*?</name>内的信息如果有就输出。

                if (matches101.Count != 0) {
                    Regex regexcoordinates = new Regex(@"<coordinates>(.*?)</coordinates>",
                        RegexOptions.Multiline | RegexOptions.Singleline);
                    MatchCollection matchescoordinates = regexcoordinates.Matches(pointplacemarktxt);

                    //匹配所有placemarker标签内的<name>标签获取ttp文本
                    Regex regexname = new Regex(@"<name>(.*?)</name>",
                        RegexOptions.Multiline | RegexOptions.Singleline);
                    MatchCollection matchesname = regexname.Matches(pointplacemarktxt);

                    Regex regexdesription = new Regex(@"<description>(.*?)</description>",
                       RegexOptions.Multiline | RegexOptions.Singleline);
                    MatchCollection matchesdesription = regexdesription.Matches(pointplacemarktxt);

                    if (matchesname.Count != 0) {
                        tooltiptexttemp = ("" + matchesname[0].Groups[1].Value.ToString() + "");
                    } else {
                        tooltiptexttemp = "null";
                    }
                    if (matchesdesription.Count == 0) {
                        tooltiptexttemp = tooltiptexttemp ?? "";
                    }



                    foreach (Match match2 in matchescoordinates) {
                        String[] coordsxy = match2.Groups[1].Value.Split(new char[] { ',' });
                        points.Add(
                        new PointLatLng(Convert.ToDouble(coordsxy[1]), Convert.ToDouble(coordsxy[0])));


                        GMapMarker marker = new GMarkerGoogle(new PointLatLng(Convert.ToDouble(coordsxy[1]), Convert.ToDouble(coordsxy[0])), GMarkerGoogleType.red_pushpin);
                        marker.ToolTipText = tooltiptexttemp.Trim();
                        marker.ToolTipMode = GMap.NET.WindowsForms.MarkerTooltipMode.Always;
                        temppoints.Markers.Add(marker);

                    }
                }
            }//完成placemark标签的匹配
        }
        #endregion


        #region regkmlline
        /// <summary>
        /// Makes one route on templines for each &lt;coordinates&gt; inside a &lt;Placemark&gt;
        /// that contains a &lt;LineString&gt;. Each route is named from the placemark's name and
        /// description.
        /// </summary>
        public void regkmlline(String kmltext)
        {
            tooltiptexttemp = "";
            points.Clear();
            int j = 0;
            int i = 0;
            int j1 = 1;

            //匹配《placemark》内标签中的内容  
            string temptext;
            Regex regexbs10 = new Regex(@"<Placemark>(.*?)</Placemark>",
            RegexOptions.Singleline);
            MatchCollection matches2 = regexbs10.Matches(kmltext);

            //匹配<LineString>标签中内容  
            Regex regex10 = new Regex(@"<LineString>(.*?)</LineString>",
            RegexOptions.Singleline);
            foreach (Match match1 in matches2) {
                //匹配出<<placemark>内的内容然后分别匹配<name>标签和<LineString>标签 
                temptext = match1.Groups[1].Value.ToString();
                MatchCollection matches10 = regex10.Matches(temptext);

                //再匹配<name>.*?</name>内的信息如果有就输出。


                if (matches10.Count != 0) {

                    Regex regexcoordinates = new Regex(@"<coordinates>(.*?)</coordinates>",
                        RegexOptions.Singleline);
                    MatchCollection matchescoordinates = regexcoordinates.Matches(temptext);

                    // This pattern has Multiline but not Singleline, so . stops at a line break. A
                    // name spread over several lines does not match and the text becomes "null".
                    // The description pattern works the same way.
                    Regex regexname = new Regex(@"<name>(.*?)</name>",
                        RegexOptions.Multiline);
                    MatchCollection matchesname = regexname.Matches(temptext);

                    Regex regexdesription = new Regex(@"<description>(.*?)</description>",
                        RegexOptions.Multiline);
                    MatchCollection matchesdesription = regexdesription.Matches(temptext);

                    foreach (Match match2 in matchescoordinates) {

                        if (matchesname.Count != 0) {
                            tooltiptexttemp = matchesname[0].Groups[1].Value.ToString();
                        } else {
                            tooltiptexttemp = "null";
                        }
                        if (matchesdesription.Count != 0) {
                            // With a description the route name is the name, a line break and then
                            // the first description.
                            tooltiptexttemp = tooltiptexttemp + Environment.NewLine + matchesdesription[0].Groups[1].Value.ToString();
                        } else {
                            tooltiptexttemp = tooltiptexttemp ?? "";
                        }

                        // The whole <coordinates> text is one line, its tuples separated by any
                        // white space; the empty tokens between them are skipped below.
                        String[] coordss = { match2.Groups[1].Value.ToString().Trim() };
                        foreach (string Linet in coordss) {
                            string[] coords_txt = Linet.Split(new char[] { ' ', '\t', '\r', '\n' });
                            for (i = 0; i < coords_txt.Length; i++) {
                                if (coords_txt[i].ToString() != "") {
                                    String[] coordsxy = coords_txt[i].Split(new char[] { ',' });

                                    points.Add(
                                                 new PointLatLng(Convert.ToDouble(coordsxy[1]), Convert.ToDouble(coordsxy[0]))
                                                 );
                                    j1++;
                                }
                            }//完成每一条线的记录
                            // One route is made per <coordinates>, and points is cleared
                            // afterwards.
                            GMapRoute route = new GMapRoute(points, string.Empty);
                            // The style is fixed: red at alpha 144 of 255, width 5.
                            route.Stroke = new Pen(Color.FromArgb(144, Color.Red));
                            route.Stroke.Width = 5;
                            route.Name = tooltiptexttemp;
                            route.Stroke.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                            route.IsHitTestVisible = true;
                            templines.Routes.Add(route);
                            points.Clear();
                            tooltiptexttemp = "";
                        }

                    }
                }
            }//完成placemark标签的匹配
        }
        #endregion

        #region regkmlpolygon

        /// <summary>
        /// Makes one polygon on temppolygons for each &lt;coordinates&gt; inside a
        /// &lt;Placemark&gt; that contains a &lt;LinearRing&gt;. Outer and inner boundary rings
        /// each become a separate polygon. Coordinates are used as read, lng then lat.
        /// </summary>
        public void regkmlpolygon(String kmltext)
        {

            points.Clear();
            int j = 0;
            int i = 0;
            int j1 = 1;



            //匹配《placemark》内标签中的内容  
            string temptext;
            Regex regexbs10 = new Regex(@"<Placemark>(.*?)</Placemark>",
            RegexOptions.Singleline);
            MatchCollection matches2 = regexbs10.Matches(kmltext);

            //匹配<LinearRing>标签中内容  
            Regex regex10 = new Regex(@"<LinearRing>(.*?)</LinearRing>",
            RegexOptions.Singleline);
            foreach (Match match1 in matches2) {
                //匹配出<<placemark>内的内容然后分别匹配<name>标签和<LinearRing>标签 
                temptext = match1.Groups[1].Value.ToString();
                MatchCollection matches10 = regex10.Matches(temptext);

                if (matches10.Count != 0) {

                    Regex regexcoordinates = new Regex(@"<coordinates>(.*?)</coordinates>",
                        RegexOptions.Singleline);
                    MatchCollection matchescoordinates = regexcoordinates.Matches(temptext);

                    Regex regexname = new Regex(@"<name>(.*?)</name>",
                        RegexOptions.Multiline);
                    MatchCollection matchesname = regexname.Matches(temptext);

                    foreach (Match match2 in matchescoordinates) {
                        if (matchesname.Count == 0) {
                            j1++;
                        }

                        // Same splitting as for lines: each <coordinates> becomes one polygon.
                        String[] coordss = { match2.Groups[1].Value.ToString().Trim() };
                        foreach (string Linet in coordss) {
                            string[] coords_txt = Linet.Split(new char[] { ' ', '\t', '\r', '\n' });
                            for (i = 0; i < coords_txt.Length; i++) {
                                if (coords_txt[i].ToString() != "") {
                                    String[] coordsxy = coords_txt[i].Split(new char[] { ',' });

                                    points.Add(
                                                 new PointLatLng(Convert.ToDouble(coordsxy[1]), Convert.ToDouble(coordsxy[0]))
                                                 );
                                    j1++;
                                }
                            }

                            // Only the stroke is set: fixed red at alpha 144, width 5. No fill and
                            // no name are given.
                            GMapPolygon polygons2 = new GMapPolygon(points, string.Empty);
                            polygons2.Stroke = new Pen(Color.FromArgb(144, Color.Red));
                            polygons2.Stroke.Width = 5;
                            polygons2.Stroke.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                            polygons2.IsHitTestVisible = true;
                            temppolygons.Polygons.Add(polygons2);
                            points.Clear();
                        }//完成当前txt文件的所有多边形记录
                    }
                }
            }//完成placemark标签的匹配
        }
        #endregion

        #region button5_Click

        /// <summary>
        /// Switches the drawing mode to lines, keeping the three mode flags so that only one is
        /// true.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {


            drawline = true;
            drawpoint = false;
            drawpolygon = false;
        }



        #endregion

        #region button6_Click

        /// <summary>
        /// Switches to polygon mode. It also sets linepointcount to zero and empties points1.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            this.drawpolygon = true;
            drawline = false;
            drawpoint = false;
            linepointcount = 0;
            points1.Clear();


        }
        #endregion

        #region button7_Click

        /// <summary>
        /// Toggles xyht, and the button text shows the new state. Turning it off also sets isxy to
        /// false, while turning it on leaves isxy as it is.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (xyht) {
                this.isxy = false;
                xyht = false;
                button7.Text = "非吸引中";

            } else {
                this.xyht = true;
                button7.Text = "吸引中";
            }
        }
        #endregion

        #region 每次计算完毕刷新，输出点名
        #region button8_Click
        /// <summary>
        /// Finds the path between the nodes typed in textBox2 (from) and textBox3 (to), then draws
        /// it as red route "ff" on routes and shows the node list and length. Nodes are numbered
        /// from 1 in the boxes but from 0 in G and objects, so button14 and button13 must have
        /// loaded markers and matrix first.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            calculate += 1;
            // From the second calculation on, the path drawn last time (named "ff") is removed
            // before the new one is added, if it is still on the map.
            if (calculate > 1) {
                routes.Routes.Remove(routes.Routes.LastOrDefault(r => r.Name == "ff"));
            }
            // The message shows this run's path only.
            outputtext = "";

            // "3" becomes index 2. Text that is not a whole number throws here, after the earlier
            // path was already removed.
            from = Convert.ToInt32(this.textBox2.Text) - 1;
            enda = Convert.ToInt32(this.textBox3.Text) - 1;

            double min1 = getShortedPath(G, from, enda, path1);


            // Each entry is shown counting from 1, e.g. indices 0,3,4 print as "1,4,5,".
            for (int j = 0; j < path1.Length; j++) {
                this.outputtext += (path1[j] + 1) + ",";

                // Node k of G is objects.Markers[k], as button13 draws it.
                points4.Add(objects.Markers[path1[j]].Position);

                // The end test compares text, so "5" matches but "05" does not. In that case every
                // entry of path1 is used.
                if ((path1[j] + 1).ToString() == textBox3.Text)          //text2是起始点 tex3是目标终止点
                    break;

            }
            GMapRoute routes2 = new GMapRoute(points4, "ff");
            routes2.Stroke.Color = Color.Red;
            routes2.Stroke.Width = 5;
            this.routes.Routes.Add(routes2);

            // points4 is emptied after the route is built, so the next calculation starts without
            // old positions.
            points4.Clear();

            outputtext += " 长度:" + min1 + "\r\n";

            MessageBox.Show(outputtext);
        }
        #endregion

        #endregion

        #region button11_Click

        /// <summary>
        /// Toggles jjms, and the button text shows whether it is on.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (jjms) {
                this.jjms = false;
                button11.Text = "无交接";
            } else {
                this.jjms = true;
                button11.Text = "交接中";
            }
        }
        #endregion

        #region button12_Click
        /// <summary>
        /// Writes G as text, one row per line, with every value followed by a comma, e.g.
        /// "0,2000,3.5,\r\n". When button13 reads this back, the trailing comma leaves an empty
        /// last field past column length-1, which is never read. The text is built before the
        /// dialog, and cancelling discards it.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            string sss = "";
            //设定保存文件路径和文件名，并保存文件
            for (int i = 0; i < length; i++) {
                for (int j = 0; j < length; j++) {

                    sss = sss + G[i, j].ToString() + ",";
                }
                sss = sss + "\r\n";
            }
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
                System.IO.File.WriteAllText(this.saveFileDialog1.FileName, sss);
            }
        }
        #endregion

        #region button13_Click
        /// <summary>
        /// Loads the cost matrix into G and draws a green segment for every edge. For each i or j
        /// with an edge, marker i or j must already be in objects (loaded by button14), or the
        /// index lookup throws.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {

            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                a = System.IO.File.ReadAllLines(openFileDialog1.FileName);             // 按行读取txt文件数据
                // The matrix is read as a fixed 100 × 100 grid. Rows and columns that the file
                // does not give are 2000 (no road), so a matrix of fewer nodes loads too.
                for (int i = 0; i < length; i++) {
                    String b = i < a.Length ? a[i] : "";           // 定义字符串变量存储每行数据
                    c = b.Split(',');          // 用逗号分隔每行数据
                    for (int j = 0; j < length; j++) {
                        G[i, j] = j < c.Length && c[j] != "" ? Convert.ToDouble(c[j]) : 2000;          // 读取每行数据中的第j列，并转换为double型

                        // 2000 marks a missing edge. Every other entry draws a green segment
                        // between markers i and j.
                        if (G[i, j] != 2000d) {

                            // G[i,j] and G[j,i] each draw a segment, so a symmetric edge is drawn
                            // twice, and a diagonal entry other than 2000 gives a zero-length
                            // route. Routes named "abc" from earlier loads stay on the map.
                            points3.Add(objects.Markers[i].Position);
                            points3.Add(objects.Markers[j].Position);
                            GMapRoute rt = new GMapRoute(points3, "abc");
                            rt.Stroke.Color = Color.Green;
                            rt.Stroke.Width = 5;
                            this.routes.Routes.Add(rt);
                            points3.Clear();


                        }
                    }
                }
                // isopenmatrix is set only once a file has been read completely.
                isopenmatrix = true;
            }
        }
        #endregion

        #region button14_Click
        /// <summary>
        /// Loads node markers from a text file. The first line is skipped, and each later line is
        /// split on single spaces, with field 1 as latitude and field 2 as longitude; field 0 is
        /// not read. If objects was empty, marker k comes from line k+1 and is node k of G.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            m = 0;

            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                a = System.IO.File.ReadAllLines(openFileDialog1.FileName);             // 按行读取txt文件数据
                for (int i = 1; i < a.Length; i++) {
                    m++;
                    String b = a[i];           // 定义字符串变量存储每行数据
                    c = b.Split(' ');          // 用空格分隔每行数据

                    GMarkerGoogle m11 = new GMarkerGoogle(new PointLatLng()
                    {
                        Lat = Convert.ToDouble(c[1]),
                        Lng = Convert.ToDouble(c[2]),
                    }, GMarkerGoogleType.green);
                    // The tooltip numbers markers from 1 in file order.
                    m11.ToolTipText = m.ToString();
                    m11.IsHitTestVisible = true;
                    m11.ToolTipMode = MarkerTooltipMode.Always;

                    // Markers are appended, not replaced. A second load adds more markers while m
                    // counts from 1 again.
                    objects.Markers.Add(m11);
                }
            }
        }
        #endregion

        #region timer1_Tick

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        #endregion
        #endregion
        #endregion
        #endregion
        #endregion
    }
    #endregion
}
