/*
 * Drives the main map window (林业病虫害地理信息系统) and its tool windows the way a user would, then checks
 * what they leave behind in overlays, grids, databases and written files. Private handlers are
 * called by name with a null sender, and private fields are read by name. Each test builds a
 * window through NewWindow and answers its dialogs through Dialogs.Answer. The strings Answer
 * returns are searched for the window's messages. The beside field puts the program's companion
 * files in place when the class is constructed, and Dispose removes them after each test. Most
 * tests read the shared Kml document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using AccessDb;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Map__text.CustomMarkers;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using WindowsFormsApplication1;
using XmlExplorer.Controls;
using Xunit;

namespace Map__text.Tests
{
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Lets GetField and GetMethod find private as well as public instance members; static
        /// members are not found with these flags, so the Click event keys are looked up with their
        /// own flags.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Two points (甲, 乙), a three-vertex line (线) and a polygon (面) whose ring repeats its
        /// first coordinate at the end, so it has four tuples. Both shapes use style ls. KML writes
        /// colours as aabbggrr, so ff0000ff is opaque red, which the route colour assertion
        /// expects. Imports of this document give the grid counts 2, 1, 1.
        /// </summary>
        private const string Kml = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<kml xmlns=""http://www.opengis.net/kml/2.2""><Document>
  <Style id=""ls""><LineStyle><color>ff0000ff</color><width>3</width></LineStyle><PolyStyle><color>7f00ff00</color></PolyStyle></Style>
  <Placemark><name>甲</name><Point><coordinates>114.3,30.5,0</coordinates></Point></Placemark>
  <Placemark><name>乙</name><Point><coordinates>114.4,30.6,0</coordinates></Point></Placemark>
  <Placemark><name>线</name><styleUrl>#ls</styleUrl><LineString><coordinates>114.3,30.5,0 114.4,30.6,0 114.5,30.6,0</coordinates></LineString></Placemark>
  <Placemark><name>面</name><styleUrl>#ls</styleUrl><Polygon><outerBoundaryIs><LinearRing><coordinates>114.3,30.5,0 114.4,30.5,0 114.4,30.6,0 114.3,30.5,0</coordinates></LinearRing></outerBoundaryIs></Polygon></Placemark>
</Document></kml>";

        // Under dotnet test the program's StartupPath is the test host's folder: the files the build puts
        // beside Map__text.exe are put there for each test and taken away after it.
        private readonly BesideProgram beside = new BesideProgram("原始数据.mdb", "woman.png", "图标/shapes/placemark_circle_highlight.png", "已经导入的数据库", "已经导入的KML或KMZ文件", "转点设置.ini");

        /// <summary>
        /// xUnit calls this after each test because the class is IDisposable, so every test starts
        /// from fresh copies of the companion files.
        /// </summary>
        public void Dispose()
        {
            beside.Dispose();
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails here with a
        /// NullReferenceException rather than an assertion.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        /// <summary>
        /// Handlers are looked up by name alone. An overloaded name would make GetMethod throw
        /// AmbiguousMatchException. A handler that reads its sender sees null.
        /// </summary>
        private static void Handler(object o, string name, EventArgs e = null)
        {
            o.GetType().GetMethod(name, Any).Invoke(o, new object[] { null, e ?? EventArgs.Empty });
        }

        // The window as the program starts it: constructor (folder dialog) and Load (start-up messages).
        // The folder dialog is cancelled, or answered with the folder tiles when that is given.
        private static 林业病虫害地理信息系统 NewWindow(List<string> seen = null, string tiles = null)
        {
            // w is assigned inside the lambda so the window exists once Answer returns. The
            // messages shown during construction and Load are passed on only when the caller
            // supplied a list.
            林业病虫害地理信息系统 w = null;
            List<string> s = Dialogs.Answer(() => { w = new 林业病虫害地理信息系统(); w.Show(); }, DialogResult.OK, tiles == null ? new string[0] : new[] { tiles });
            if (seen != null)
            {
                seen.AddRange(s);
            }
            return w;
        }

        /// <summary>
        /// Returns the explorer's tables for Kml, used as index 0 points, 1 lines and 2 polygons.
        /// The explorer window is disposed on return, while the tables stay in use.
        /// </summary>
        private static List<DataTable> Tables()
        {
            using (TabbedXmlExplorerWindow x = new TabbedXmlExplorerWindow())
            {
                x.Show();
                return x.Open(Files.Temp(".kml", Kml), true);
            }
        }

        [Fact]
        public void KmzOpenedInDataImportFillsTheDatabaseTheGridsAndTheMap()
        {
            // A KMZ that holds doc.kml is opened through dataImport. The import must produce a
            // completion message, a database named after the kmz under 已经导入的数据库, filled grids, and
            // a route and a polygon on the map.
            林业病虫害地理信息系统 w = NewWindow();
            dataImport import = new dataImport { buggis = w };
            import.Show();
            // Under Mono the next modal dialog would end at once unless the new window's events are handled first.
            Application.DoEvents();
            string kmz = Files.Temp(".kmz");
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                zip.AddEntry("doc.kml", Kml);
                zip.Save(kmz);
            }

            // The open dialog is answered with the kmz path.
            List<string> seen = Dialogs.Answer(() => import.openkmlorkmzfile(), DialogResult.OK, kmz);

            Assert.Contains(seen, s => s.Contains("完成"));
            string mdb = Path.Combine(Application.StartupPath, "已经导入的数据库", Path.GetFileName(kmz) + ".mdb");
            // The import must have released the database file, or later reads and the per-test
            // cleanup could fail.
            Assert.Equal(0, Files.OpenHandles(mdb));
            // Two placemarks are points; the one polygon row is 面.
            Assert.Equal(2, new AccessDbClass(mdb).SelectToDataTable("select * from 点数据").Rows.Count);
            Assert.Single(new AccessDbClass(mdb).SelectToDataTable("select * from 多边形数据").Rows.Cast<DataRow>());
            // The editing row of each grid is skipped, or every count would be one higher.
            int[] rows = new[] { "dataGridView1", "dataGridView2", "dataGridView3" }
                .Select(g => Field<DataGridView>(import, g).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow)).ToArray();
            Assert.Equal(new[] { 2, 1, 1 }, rows);
            Assert.Single(w.currentOverlay.Routes);
            Assert.Single(w.currentOverlay.Polygons);
            import.Close();
            w.Close();
        }

        // As Program starts it with the argument kml转access数据库查询: the map window is its buggis.
        [Fact]
        public void QueryWindowImportsOnItsOwnThreadAndExportsToTheMapWindow()
        {
            // The query window is opened the way Program opens it, as the comment above states.
            林业病虫害地理信息系统 w = NewWindow();
            kml转access数据库查询 q = new kml转access数据库查询 { buggis = w };
            q.Show();
            Application.DoEvents();
            string a = Files.Temp(".kml", Kml), b = Files.Temp(".kml", Kml);

            // A file imported before is read back from its database.
            foreach (string kml in new[] { a, b, a, Files.Temp(".kml", Kml), b })
            {
                List<string> seen = Dialogs.Answer(() => Handler(q, "打开kml或kmzToolStripMenuItem_Click"), DialogResult.OK, kml);
                Assert.Contains(seen, s => s.EndsWith("完成"));
                // Each import must replace the grid contents; if rows were added, the counts would
                // grow past 2, 1, 1 on later passes.
                Assert.Equal(new[] { 2, 1, 1 }, new[] { "dataGridView1", "dataGridView2", "dataGridView3" }.Select(g => Field<DataGridView>(q, g).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow)));
            }

            // After this export, the map window's current layer must hold the two point markers in
            // document order, their tooltips being the placemark names.
            Handler(q, "导出面到地图ToolStripMenuItem_Click");
            Assert.Equal(new[] { "甲", "乙" }, w.currentOverlay.Markers.OfType<GMapMarkerBS>().Select(m => m.ToolTipText));
            q.Close();
            w.Close();
        }

        [Fact]
        public void DataTablesPutMarkersRoutesAndPolygonsOnTheCurrentLayer()
        {
            林业病虫害地理信息系统 w = NewWindow();
            List<DataTable> t = Tables();

            // Points, lines and polygons are each put on the current layer from their own table.
            w.datatabletopoint(t[0]);
            w.datatabletopline(t[1]);
            // A KML width may have a fraction.
            t[2].Rows[0][8] = "2.5";
            w.datatabletopolygon(t[2]);

            List<GMapMarkerBS> points = w.currentOverlay.Markers.OfType<GMapMarkerBS>().ToList();
            Assert.Equal(new[] { "甲", "乙" }, points.Select(m => m.ToolTipText));
            // WGS-84 to GCJ-02 moves a point in China by a few hundred metres.
            Assert.InRange(points[0].Position.Lat - 30.5, -0.01, 0.01);
            Assert.NotEqual(30.5, points[0].Position.Lat);
            Assert.Equal("线", w.currentOverlay.Routes.Single().Name);
            Assert.Equal(2.5f, w.currentOverlay.Polygons.Single().Stroke.Width);
            Assert.Equal(Color.FromArgb(255, 255, 0, 0).ToArgb(), w.currentOverlay.Routes[0].Stroke.Color.ToArgb());
            // The line keeps its three tuples. The polygon keeps all four, closing repeat
            // included.
            Assert.Equal(3, w.currentOverlay.Routes[0].Points.Count);
            Assert.Equal(4, w.currentOverlay.Polygons.Single().Points.Count);
            w.Close();
        }

        [Fact]
        public void DrawnPolygonEndsInTheToolWindowGridAndInTheExport()
        {
            林业病虫害地理信息系统 w = NewWindow();
            // 鼠标勾绘 opens the drawing tool window (bugsetting), whose draw-polygon button turns on
            // drawing mode and disables itself until the shape is finished.
            Handler(w, "鼠标勾绘ToolStripMenuItem_Click");
            w.bugsetting.btn_drawPolygon.PerformClick();
            Assert.True(w.drawpolygon);
            Assert.False(w.bugsetting.btn_drawPolygon.Enabled);
            MethodInfo up = w.GetType().GetMethod("MainMap_MouseUp", Any);

            // Three left-button releases add vertices at these pixels, and the right-button
            // release ends the polygon.
            foreach (Point p in new[] { new Point(100, 100), new Point(300, 100), new Point(300, 300) })
            {
                up.Invoke(w, new object[] { w.MainMap, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
            }
            up.Invoke(w, new object[] { w.MainMap, new MouseEventArgs(MouseButtons.Right, 1, 300, 300, 0) });

            DataGridView grid = w.bugsetting.dataGridView6;
            // The grid row holds the number "1", the three vertices as space-separated text in
            // column 1, and the fill colour as an ARGB integer string in column 9.
            Assert.Equal("1", grid[0, 0].Value);
            Assert.Equal(3, grid[1, 0].Value.ToString().Trim().Split(' ').Length);
            Assert.Equal(w.bugsetting.btn_FillColor.BackColor.ToArgb().ToString(), grid[9, 0].Value);
            // A drawn polygon has three points with no closing repeat, unlike the KML ring.
            // Finishing it turns drawing mode off and enables the button again.
            Assert.Equal(3, w.currentOverlay.Polygons.Single().Points.Count);
            Assert.False(w.drawpolygon);
            Assert.True(w.bugsetting.btn_drawPolygon.Enabled);

            // 导出所有多边形 writes the finished polygon's vertices, then its separator line.
            string txt = Files.Temp(".txt");
            Dialogs.Answer(() => Handler(w, "导出所有多边形ToolStripMenuItem_Click"), DialogResult.OK, txt);
            string[] lines = File.ReadAllLines(txt);
            // With the separator last and 3号点 at index 3, five lines leave room for exactly one
            // line before the three vertices.
            Assert.Equal(5, lines.Length);
            Assert.StartsWith("3号点 ", lines[3]);
            Assert.Contains("多边形分割线", lines[4]);
            w.bugsetting.Close();
            w.Close();
        }

        [Fact]
        public void DrawingALineAfterAKmlImportJoinsItsOwnClicks()
        {
            林业病虫害地理信息系统 w = NewWindow();
            Handler(w, "鼠标勾绘ToolStripMenuItem_Click");
            MethodInfo up = w.GetType().GetMethod("MainMap_MouseUp", Any);
            // The first line gets three clicks at x 100, 120 and 140 and is ended by a right
            // click, then a KML file is imported. The second line gets two clicks at x 200 and 240
            // and is left open.
            foreach (int[] line in new[] { new[] { 100, 120, 140 }, new[] { 200, 240 } })
            {
                w.bugsetting.btn_drawLine.PerformClick();
                foreach (int x in line)
                {
                    up.Invoke(w, new object[] { w.MainMap, new MouseEventArgs(MouseButtons.Left, 1, x, 200, 0) });
                }
                if (line.Length == 3)
                {
                    up.Invoke(w, new object[] { w.MainMap, new MouseEventArgs(MouseButtons.Right, 1, 140, 200, 0) });
                    Dialogs.Answer(() => w.openkml(), DialogResult.OK, Files.Temp(".kml", Kml));
                }
            }

            // The preview segment of the second line joins its two clicks.
            Assert.Equal(new[] { 200, 240 }, w.currentOverlay.Routes.Last().Points.Select(p => (int)w.MainMap.FromLatLngToLocal(p).X));
            w.bugsetting.Close();
            w.Close();
        }

        [Fact]
        public void RouteButtonDrawsTheRouteFromTheMarkedStartToTheMarkedEnd()
        {
            林业病虫害地理信息系统 w = NewWindow();
            Handler(w, "鼠标勾绘ToolStripMenuItem_Click");
            // In point mode each left click drops a marker. The start and end menu items mark the
            // last dropped point, and button21 draws the route on the routes overlay.
            w.bugsetting.btn_drawPoint.PerformClick();
            MethodInfo up = w.GetType().GetMethod("MainMap_MouseUp", Any);

            up.Invoke(w, new object[] { w.MainMap, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0) });
            Handler(w, "标记导航起始ToolStripMenuItem_Click");
            up.Invoke(w, new object[] { w.MainMap, new MouseEventArgs(MouseButtons.Left, 1, 300, 200, 0) });
            Handler(w, "标记导航终点ToolStripMenuItem_Click");
            Handler(w, "button21_Click");

            GMap.NET.WindowsForms.GMapRoute route = Field<GMap.NET.WindowsForms.GMapOverlay>(w, "routes").Routes.Single();
            // The route's points must equal the two markers' positions in order: start at
            // (100,100), end at (300,200).
            Assert.Equal(w.currentOverlay.Markers.OfType<GMapMarkerBS>().Select(m => m.Position), route.Points);
            w.bugsetting.Close();
            w.Close();
        }

        [Fact]
        public void TileImportStoresZoomXYPngAsATopDownTile()
        {
            // The folder chosen at start-up holds the tile 3/2/5.png and a picture that is no tile.
            string folder = Files.Temp("");
            // logo.png lies at the top of the folder with no zoom and x folders above it, so it
            // fits no z/x/y path; the import must still store 3/2/5.png.
            string png = Path.Combine(folder, "3", "2", "5.png");
            Directory.CreateDirectory(Path.GetDirectoryName(png));
            using (Bitmap b = new Bitmap(4, 4))
            {
                b.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                b.Save(Path.Combine(folder, "logo.png"), System.Drawing.Imaging.ImageFormat.Png);
            }

            林业病虫害地理信息系统 w = NewWindow(null, folder);

            // The tile table is read from the map's primary SQLite cache, in the folder that cache
            // reports.
            string db = Path.Combine(((GMap.NET.CacheProviders.SQLitePureImageCache)w.MainMap.Manager.PrimaryCache).CacheLocation, "TileDB.gmdb");
            using (SqliteConnection c = new SqliteConnection("Data Source=" + db))
            {
                c.Open();
                SqliteCommand cmd = new SqliteCommand("select x, y, tile from Tiles where type = 253259331 and zoom = 3 and x = 2 and y = 2", c);
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    // Zoom 3 is 8 tiles high: bottom-up row 5 is top-down row 8 - 5 - 1 = 2.
                    Assert.True(r.Read());
                    // The stored tile must be the file's bytes unchanged.
                    Assert.Equal(File.ReadAllBytes(png), (byte[])r["tile"]);
                }
            }
            w.Close();
        }

        [Fact]
        public void KmlToolboxButtonsWriteTheirFiles()
        {
            林业病虫害地理信息系统 w = NewWindow();
            string kml = Files.Temp(".kml", Kml);
            string db = Files.Temp("");

            // Yes: the template is copied to the chosen name + ".mdb", which becomes the database written to.
            Dialogs.Answer(() => Handler(w, "button3_Click_1"), DialogResult.Yes, db, kml);
            Assert.Equal(db + ".mdb", Field<string>(w, "datapath"));

            Handler(w, "button38_Click");
            // button38 writes the polygon table into that database; its first row is named 面.
            Assert.Equal("面", new AccessDbClass(db + ".mdb").SelectToDataTable("select * from 多边形数据").Rows[0]["名称"]);

            string line = Files.Temp(".kml");
            // button20_Click_1 writes the line as KML.
            Dialogs.Answer(() => Handler(w, "button20_Click_1"), DialogResult.OK, line);
            Assert.Contains("<LineString>", File.ReadAllText(line));

            // 面转点 and 线转点 write KML points, as their labels say.
            string points = Files.Temp(".kml");
            Dialogs.Answer(() => Handler(w, "button22_Click_1"), DialogResult.OK, points);
            // 114.4,30.5 occurs only in the polygon's ring, so this point shows that the polygon's
            // vertices were turned into points.
            Assert.Contains("<Point><coordinates>114.4,30.5,0</coordinates></Point>", File.ReadAllText(points));
            Assert.Equal(new[] { "面转点（KML）", "线转点（KML）" }, new[] { "button22", "button23" }.Select(b => Field<Button>(w, b).Text));

            string mif = Files.Temp(".mif");
            Dialogs.Answer(() => Handler(w, "button42_Click"), DialogResult.OK, mif);
            // MIF lists longitude before latitude, so 甲 at 114.3,30.5 appears as POINT 114.3 30.5.
            Assert.Contains("POINT 114.3 30.5", File.ReadAllText(mif));

            List<string> seen = Dialogs.Answer(() => Handler(w, "button16_Click_1"), DialogResult.OK);
            // button16 reports the counts of the loaded KML: 2 points, 1 line, 1 polygon.
            Assert.Contains(seen, s => s.Contains("包含2个点, 包含1条线,包含1个面"));
            w.Close();
        }

        // A node file of n nodes after its header line: the k-th (k from 0) at 30.k, 114.k.
        internal static string Nodes(int n)
        {
            // Nodes(6) gives the lines "0 30.0 114.0" through "5 30.5 114.5". From k = 10 on,
            // 30.10 reads as 30.1, so larger files repeat coordinates.
            return Files.Temp(".txt", "编号 纬度 经度\n" + string.Join("\n", Enumerable.Range(0, n).Select(k => k + " 30." + k + " 114." + k)));
        }

        // A 100 x 100 matrix file: 2000 (no road) but for the roads, keyed i * 100 + j with i < j.
        internal static string Matrix(Dictionary<int, double> roads)
        {
            // The lookup uses the smaller index first, so the matrix is symmetric. The diagonal
            // stays 2000 even when a key would match it. For example, key 103 is the road between
            // indexes 1 and 3, and key 203 is the one between 2 and 3.
            return Files.Temp(".txt", string.Join("\n", Enumerable.Range(0, 100).Select(i => string.Join(",", Enumerable.Range(0, 100).Select(j =>
            {
                double d;
                return roads.TryGetValue(Math.Min(i, j) * 100 + Math.Max(i, j), out d) && i != j ? d.ToString() : "2000";
            })))));
        }

        [Fact]
        public void ShortestPathAndLinkModeNumberTheNodesFromOne()
        {
            林业病虫害地理信息系统 w = NewWindow();
            GMapOverlay objects = Field<GMapOverlay>(w, "objects");
            Dialogs.Answer(() => Handler(w, "打开坐标ToolStripMenuItem_Click"), DialogResult.OK, Nodes(6));
            // Roads: 0-1 and 1-3 of length 1, 0-2 of 1, 2-3 of 3, and 0-3 of 5. From index 0 to 3
            // the paths cost 2 through 1, 4 through 2, and 5 direct, so the shortest is 0,1,3,
            // reported from one as 1,2,4 with length 2.
            Dialogs.Answer(() => Handler(w, "打开矩阵ToolStripMenuItem_Click"), DialogResult.OK, Matrix(new Dictionary<int, double> { { 1, 1 }, { 103, 1 }, { 3, 5 }, { 2, 1 }, { 203, 3 } }));
            // textBox2 is the start node and textBox3 the end node, both numbered from one.
            Field<TextBox>(w, "textBox2").Text = "1";
            Field<TextBox>(w, "textBox3").Text = "4";

            List<string> seen = Dialogs.Answer(() => Handler(w, "button8_Click"), DialogResult.OK);

            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, objects.Markers.Select(m => m.ToolTipText));
            // The matrix's first road, 0-1, joins the first two nodes; the path 1,2,4 goes through the nodes it names.
            Assert.Equal(new[] { 30.0, 30.1 }, w.currentOverlay.Routes[0].Points.Select(p => p.Lat));
            Assert.Contains(seen, s => s.Contains("1,2,4, 长度:2"));
            Assert.Equal(new[] { 30.0, 30.1, 30.3 }, w.currentOverlay.Routes.Last().Points.Select(p => p.Lat));

            // After 清除路线 the path is drawn again; a matrix file of the six nodes then adds its roads, and
            // the next path replaces the last one, not the last road.
            Handler(w, "button20_Click");
            Assert.Contains(Dialogs.Answer(() => Handler(w, "button8_Click"), DialogResult.OK), s => s.Contains("1,2,4, 长度:2"));
            // Row by row this holds the same five roads as before, for nodes 0 to 5 only, so the
            // path named ff is again 1,2,4.
            string six = Files.Temp(".txt", "0,1,1,5,2000,2000\n1,0,2000,1,2000,2000\n1,2000,0,3,2000,2000\n5,1,3,0,2000,2000\n2000,2000,2000,2000,0,2000\n2000,2000,2000,2000,2000,0\n");
            Dialogs.Answer(() => Handler(w, "打开矩阵ToolStripMenuItem_Click"), DialogResult.OK, six);
            Dialogs.Answer(() => Handler(w, "button8_Click"), DialogResult.OK);
            Assert.Equal(new[] { 30.0, 30.1, 30.3 }, w.currentOverlay.Routes.Single(r => r.Name == "ff").Points.Select(p => p.Lat));

            // No road leads from node 6 to node 1.
            Field<TextBox>(w, "textBox2").Text = "6";
            Field<TextBox>(w, "textBox3").Text = "1";
            // Every entry of node 6's row is 2000, and that no-road value is reported as the
            // length.
            Assert.Contains(Dialogs.Answer(() => Handler(w, "button8_Click"), DialogResult.OK), s => s.Contains("长度:2000"));

            // Link mode: the markers labelled 2 and 5 store their distance (km) at G[1,4] and G[4,1].
            Handler(w, "button7_Click");
            Handler(w, "button11_Click");
            MethodInfo click = w.GetType().GetMethod("MainMap_OnMarkerClick", Any);
            // Markers 1 and 4 sit at (30.1,114.1) and (30.4,114.4): about 33 km north and 29 km
            // east, so roughly 44 km apart, inside the asserted 40 to 50.
            Dialogs.Answer(() => Array.ForEach(new[] { 1, 4 }, k => click.Invoke(w, new object[] { objects.Markers[k], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) })), DialogResult.OK);
            double[,] g = Field<double[,]>(w, "G");
            Assert.InRange(g[1, 4], 40, 50);
            Assert.Equal(g[1, 4], g[4, 1]);
            // A rectangle's tooltip is no node number: clicking it links nothing.
            click.Invoke(w, new object[] { new Map_text.CustomMarkers.GMapMarkerRect(w.MainMap.Position) { ToolTipText = "good" }, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            // points2 is the list of points picked for a link; it must stay empty after the
            // rectangle is clicked.
            Assert.Empty(Field<List<GMap.NET.PointLatLng>>(w, "points2"));
            w.Close();
        }

        [Fact]
        public void GoToMovesTheMapToTheMarkerWithTheTypedName()
        {
            林业病虫害地理信息系统 w = NewWindow();
            // textBox5 holds the latitude, textBox4 the longitude, and textBoxGeo the name given
            // to the marker.
            Field<TextBox>(w, "textBox5").Text = "30.6";
            Field<TextBox>(w, "textBox4").Text = "114.4";
            Field<TextBox>(w, "textBoxGeo").Text = "武汉";

            // A valid entry shows no message; the map is centred on it, and flytomarker goes on
            // the top overlay with the typed name.
            Assert.Empty(Dialogs.Answer(() => Handler(w, "button26_Click_1")));

            GMarkerGoogle fly = Field<GMarkerGoogle>(w, "flytomarker");
            Assert.Equal(new GMap.NET.PointLatLng(30.6, 114.4), w.MainMap.Position);
            Assert.Equal(w.MainMap.Position, fly.Position);
            Assert.Equal("武汉", fly.ToolTipText);
            Assert.Contains(fly, Field<GMapOverlay>(w, "top").Markers);
            Field<TextBox>(w, "textBox5").Text = "北纬30";
            // A latitude that does not parse gives the format message, followed by the text of the
            // parse error.
            Assert.Contains(Dialogs.Answer(() => Handler(w, "button26_Click_1")), s => s.Contains("incorrect coordinate format: Input string"));
            w.Close();
        }

        [Fact]
        public void ObjectTreeImportsShowsExportsAndDeletesThePointOfTheNode()
        {
            林业病虫害地理信息系统 w = NewWindow();
            GMapOverlay objects = Field<GMapOverlay>(w, "objects");
            TreeView tree = Field<TreeView>(w, "treeView1");
            tree.SelectedNode = tree.Nodes[0];
            string txt = Files.Temp(".txt", "点名 纬度 经度\n1 30.5 114.2\n2 30.6 114.3\n");
            Dialogs.Answer(() => Handler(w, "导入ToolStripMenuItem_Click"), DialogResult.OK, txt);
            // Importing the same file twice gives four markers: 1, 2, 1, 2. A cancelled import
            // adds none.
            Dialogs.Answer(() => Handler(w, "导入ToolStripMenuItem_Click"), DialogResult.OK, txt);
            // A cancelled 导入 does nothing.
            Dialogs.Answer(() => Handler(w, "导入ToolStripMenuItem_Click"), DialogResult.OK);
            Assert.Equal(new[] { 30.5, 30.6, 30.5, 30.6 }, objects.Markers.Select(m => m.Position.Lat));

            // The second child is the first "02" at 30.6; names are padded to two digits, so 1
            // becomes 01.
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Assert.Contains(Dialogs.Answer(() => Handler(w, "属性ToolStripMenuItem_Click"), DialogResult.OK), s => s.EndsWith(":02号点30.6 114.3"));
            string txt2 = Files.Temp(".txt");
            Dialogs.Answer(() => Handler(w, "导出ToolStripMenuItem_Click"), DialogResult.OK, txt2);
            Assert.Contains("02号点 30.6 114.3", File.ReadAllText(txt2));
            Handler(w, "删除ToolStripMenuItem_Click");
            // Deleting removes that node's marker alone, leaving 30.5, 30.5, 30.6 and the nodes
            // 01, 01, 02.
            Assert.Equal(new[] { 30.5, 30.5, 30.6 }, objects.Markers.Select(m => m.Position.Lat));
            Assert.Equal(new[] { "01", "01", "02" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            // A file of more than 1000 points is read whole.
            tree.SelectedNode = tree.Nodes[0];
            string many = Files.Temp(".txt", "点名 纬度 经度\n" + string.Join("\n", Enumerable.Range(1, 1001).Select(k => k + " 30.5 114.2")));
            Dialogs.Answer(() => Handler(w, "导入ToolStripMenuItem_Click"), DialogResult.OK, many);
            // 4 markers, minus 1 deleted, plus 1001 imported gives 1004.
            Assert.Equal(1004, objects.Markers.Count);
            w.Close();
        }

        [Fact]
        public void KmzImportUnpacksBesideTheUsersFolderAndTakesAllItUnpackedAway()
        {
            林业病虫害地理信息系统 w = NewWindow();
            // The kml lies in a subfolder of the kmz, and beside the kmz is a folder of the user's with its name.
            string kmz = Files.Temp(".kmz");
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                zip.AddEntry("files/x.kml", Kml);
                zip.AddEntry("i.png", "");
                zip.Save(kmz);
            }
            // The user's folder has the kmz's name without its extension and holds only a.txt.
            string mine = Path.ChangeExtension(kmz, null);
            Directory.CreateDirectory(mine);
            File.WriteAllText(Path.Combine(mine, "a.txt"), "");

            Dialogs.Answer(() => Handler(w, "导入KMLToolStripMenuItem_Click"), DialogResult.OK, kmz);

            Assert.Single(w.currentOverlay.Polygons);
            // After the import, the user's folder must be unchanged, and no other folder starting
            // with that name may remain beside the kmz.
            Assert.Equal(new[] { Path.Combine(mine, "a.txt") }, Directory.GetFileSystemEntries(mine));
            Assert.Equal(new[] { mine }, Directory.GetDirectories(Path.GetDirectoryName(kmz), Path.GetFileName(mine) + "*"));

            // A kmz without a kml: said, and nothing more is put on the map.
            string empty = Files.Temp(".kmz");
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                zip.AddEntry("i.png", "");
                zip.Save(empty);
            }
            Assert.Contains(Dialogs.Answer(() => Handler(w, "导入KMLToolStripMenuItem_Click"), DialogResult.OK, empty), s => s.Contains("没有kml文件"));
            Assert.Single(w.currentOverlay.Polygons);
            // No folder named like the empty kmz may be left behind either.
            Assert.Empty(Directory.GetDirectories(Path.GetDirectoryName(empty), Path.GetFileNameWithoutExtension(empty) + "*"));
            w.Close();
        }

        [Fact]
        public void KmlTextWithOneTuplePerLineGivesOneLineAndOnePolygon()
        {
            林业病虫害地理信息系统 w = NewWindow();
            // Each space between tuples becomes CRLF and a tab, so every coordinate tuple sits on
            // its own line.
            string kml = Files.Temp(".kml", Kml.Replace(",0 ", ",0\r\n\t"));

            Dialogs.Answer(() => w.GetType().GetMethod("addkml", Any).Invoke(w, null), DialogResult.OK, kml);

            // addkml puts lines into templines and polygons into temppolygons, with the same
            // counts as space-separated tuples: 3 and 4.
            Assert.Equal(3, Field<GMapOverlay>(w, "templines").Routes.Single().Points.Count);
            Assert.Equal(4, Field<GMapOverlay>(w, "temppolygons").Polygons.Single().Points.Count);
            w.Close();
        }

        [Fact]
        public void DeletingEveryLayerLeavesNoneCurrent()
        {
            林业病虫害地理信息系统 w = NewWindow();
            TreeView layers = Field<TreeView>(w, "treeView_layerManager");

            // The delete handler runs once for each layer there was at the start, and each run
            // removes one.
            for (int k = layers.Nodes.Count; k > 0; k--)
            {
                Handler(w, "删除ToolStripMenuItem2_Click");
            }

            Assert.Empty(layers.Nodes);
            Assert.Empty(w.MainMap.Overlays);
            Assert.Null(w.currentOverlay);
            // 隐藏 and 显示 have no layer to act on.
            Handler(w, "隐藏ToolStripMenuItem_Click");
            Handler(w, "显示ToolStripMenuItem_Click");
            w.Close();
        }

        [Fact]
        public void DeletingAHoveredPointAfterDrawingACircleLeavesTheCircle()
        {
            林业病虫害地理信息系统 w = NewWindow();
            Handler(w, "鼠标勾绘ToolStripMenuItem_Click");
            w.bugsetting.btn_DrawCircle.PerformClick();
            int x = 200;
            foreach (string name in new[] { "MainMap_MouseDown", "MainMap_MouseMove", "MainMap_MouseUp" })
            {
                // x is raised before each use, so the circle gets down at 240, move at 280 and up
                // at 320.
                w.GetType().GetMethod(name, Any).Invoke(w, new object[] { w.MainMap, new MouseEventArgs(MouseButtons.Left, 1, x += 40, 200, 0) });
            }
            GMapMarkerBS point = new GMapMarkerBS(w.MainMap.Position, new Bitmap(8, 8), 0);
            w.currentOverlay.Markers.Add(point);
            // Hovering the added point makes it the marker that 删除ToolStripMenuItem1 removes.
            w.GetType().GetMethod("MainMap_OnMarkerEnter", Any).Invoke(w, new object[] { point });

            Handler(w, "删除ToolStripMenuItem1_Click");

            // Only the circle marker may remain.
            Assert.IsType<CustomMarkers1.GMapMarkerCircle>(w.currentOverlay.Markers.Single());
            w.bugsetting.Close();
            w.Close();
        }

        [Fact]
        public void ExportExcelWritesTheGridToAnXlsFile()
        {
            林业病虫害地理信息系统 w = NewWindow();
            dataImport import = new dataImport { buggis = w };
            import.Show();
            // Under Mono the next modal dialog would end at once unless the new window's events are handled first.
            Application.DoEvents();
            Field<DataGridView>(import, "dataGridView1").DataSource = Tables()[0];
            string xls = Files.Temp(".xls");

            List<string> seen = Dialogs.Answer(() => Handler(import, "导出点ToolStripMenuItem1_Click"), DialogResult.OK, xls);

            Assert.Contains(seen, s => s.Contains("保存成功"));
            // D0 CF 11 E0 is the start of the compound file format used by .xls workbooks.
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, File.ReadAllBytes(xls).Take(4));
            // A folder that is not there: the file cannot be saved.
            seen = Dialogs.Answer(() => Handler(import, "导出点ToolStripMenuItem1_Click"), DialogResult.OK, Path.Combine(Path.GetDirectoryName(xls), "无此文件夹", "点.xls"));
            Assert.Contains(seen, s => s.Contains("导出文件时出错"));
            Assert.DoesNotContain(seen, s => s.Contains("保存成功"));
            import.Close();
            w.Close();
        }

        [Fact]
        public void StartWithoutRegistrationCountsOneStart()
        {
            const string key = @"HKEY_LOCAL_MACHINE\SOFTWARE\yanxianluqugaochen";
            // GetValue returns the given default when the value is missing and null when the key
            // is missing; both cases count as 0.
            int before = (int)(Registry.GetValue(key, "cs", 0) ?? 0);
            List<string> seen = new List<string>();

            NewWindow(seen).Close();

            int after = (int)Registry.GetValue(key, "cs", 0);
            // Below 30 starts, a start counts up and reports the previous count. From 30 on, the
            // count stays and the limit message is shown. The trial message appears either way.
            if (before < 30)
            {
                Assert.Equal(before + 1, after);
                Assert.Contains(seen, s => s.Contains("您已经使用了" + before + "次"));
            }
            else
            {
                Assert.Equal(before, after);
                Assert.Contains(seen, s => s.Contains("试用次数已到"));
            }
            Assert.Contains(seen, s => s.Contains("试用版"));
        }

        [Fact]
        public void EveryButtonAndMenuItemOfTheWindowReachesAHandler()
        {
            林业病虫害地理信息系统 w = NewWindow();
            // Component.Events holds each component's handlers under key objects; Control and
            // ToolStripItem keep their Click keys in static ClickEvent fields.
            PropertyInfo events = typeof(Component).GetProperty("Events", Any);
            object buttonClick = typeof(Control).GetField("ClickEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            object itemClick = typeof(ToolStripItem).GetField("ClickEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

            List<string> silent = w.GetType().GetFields(Any)
                .Where(f => f.FieldType == typeof(Button) || f.FieldType == typeof(ToolStripMenuItem))
                .Where(f =>
                {
                    Component c = (Component)f.GetValue(w);
                    ToolStripMenuItem item = c as ToolStripMenuItem;
                    // Menu items that only open a submenu need no handler, except
                    // toolStripMenuItem1, which is checked anyway.
                    if (item != null && item.DropDownItems.Count > 0 && f.Name != "toolStripMenuItem1")
                    {
                        return false;
                    }
                    // A null entry under the Click key means no handler was ever added.
                    return ((EventHandlerList)events.GetValue(c))[c is Button ? buttonClick : itemClick] == null;
                })
                .Select(f => f.Name).ToList();

            Assert.Empty(silent);
            // The clear choices must appear in this order, and both log date pickers must show
            // their check boxes.
            Assert.Equal(new object[] { "清除路线", "清除标记", "清除多边形", "清除所有" }, Field<ComboBox>(w, "comboBox1").Items.Cast<object>());
            Assert.True(Field<DateTimePicker>(w, "MobileLogFrom").ShowCheckBox && Field<DateTimePicker>(w, "MobileLogTo").ShowCheckBox);
            w.Close();
        }
    }
}
