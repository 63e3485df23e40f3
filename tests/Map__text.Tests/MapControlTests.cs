/*
 * Exercises the map window mapcontrol through xUnit facts. Each test builds and shows a window,
 * reaches its private controls, menu items and handlers by reflection through Field, Click and
 * Call, and then checks overlays, written files or the strings Dialogs.Answer returns. Any action
 * that raises a dialog is wrapped in Dialogs.Answer, with the button result and, where a file is
 * picked, its path. WindowWithLayer adds a layer and selects it, so currentOverlay is that new
 * layer while Overlays[0] stays a different one; several tests depend on that split. Each window
 * is disposed by its using block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using Map__text.CustomMarkers;
using WindowsFormsApplication1;
using Xunit;

namespace Map__text.Tests
{
    public class MapControlTests
    {
        static readonly XNamespace Kml = "http://www.opengis.net/kml/2.2";

        static T Field<T>(mapcontrol w, string name)
        {
            // Reads a non-public instance field by name; a misspelt name makes GetField return
            // null, so the call fails with a NullReferenceException instead of a clear message.
            return (T)typeof(mapcontrol).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w);
        }

        static void Click(mapcontrol w, string item)
        {
            // Menu items are fields of the window, so PerformClick runs the same handler a user
            // click would.
            Field<ToolStripItem>(w, item).PerformClick();
        }

        // Runs a handler of the window; with no arguments, as a click: (null, EventArgs.Empty).
        static void Call(mapcontrol w, string method, params object[] args)
        {
            // GetMethod looks the handler up by name only, so an overloaded name throws
            // AmbiguousMatchException; handlers called with explicit arguments get them exactly as
            // passed.
            typeof(mapcontrol).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        // The window with one layer added and selected in the layer manager.
        static mapcontrol WindowWithLayer(string layer)
        {
            mapcontrol w = new mapcontrol();
            w.Show();
            // The layer manager's text box and button sit on tab 5, which is selected before they
            // are used.
            Field<TabControl>(w, "tabControl1").SelectedIndex = 5;
            Field<TextBox>(w, "textBox6").Text = layer;
            Field<Button>(w, "button44").PerformClick();
            TreeView tree = Field<TreeView>(w, "treeView_layerManager");
            // The added layer is taken to be the last node, and selecting it is what makes
            // currentOverlay the new layer.
            tree.SelectedNode = tree.Nodes[tree.Nodes.Count - 1];
            return w;
        }

        static XElement Placemark(string kml)
        {
            // Single makes each exported file hold exactly one Placemark, failing on none or
            // several.
            return XDocument.Load(kml).Descendants(Kml + "Placemark").Single();
        }

        // A point 甲, a line 路一 and a polygon 面一.
        internal const string ThreeShapes =
              "<?xml version=\"1.0\" encoding=\"UTF-8\"?><kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document>"
            + "<Placemark><name>甲</name><Point><coordinates>114.4,30.5,0</coordinates></Point></Placemark>"
            + "<Placemark><name>路一</name><LineString><coordinates>114.4,30.5,0 114.5,30.6,0</coordinates></LineString></Placemark>"
            + "<Placemark><name>面一</name><Polygon><outerBoundaryIs><LinearRing><coordinates>114.4,30.5,0 114.5,30.6,0 114.6,30.5,0 114.4,30.5,0</coordinates></LinearRing></outerBoundaryIs></Polygon></Placemark>"
            + "</Document></kml>";

        [Fact]
        public void ExportsAllLayersPointsLinesAndPolygonsToKml()
        {
            using (new BesideProgram("大奇地图转点设置.ini", "大奇地图转线设置.ini", "大奇地图转面设置.ini"))
            using (mapcontrol w = WindowWithLayer("图层1"))
            {
                // The point is given in map coordinates, latitude 30.5 and longitude 114.4, with a
                // tooltip that the export must write as the name.
                GMapMarkerBS point = new GMapMarkerBS(new PointLatLng(30.5, 114.4), new Bitmap(8, 8), 0) { ToolTipText = "甲", IconPath = "woman.png" };
                w.currentOverlay.Markers.Add(point);
                // The line goes onto Overlays[0], not the current layer, so the export has to
                // gather routes from every layer.
                w.MainMap.Overlays[0].Routes.Add(new GMapRoute(new[] { new PointLatLng(30.5, 114.4), new PointLatLng(30.6, 114.5) }, "路一"));
                // Unnamed, as a polygon imported from a KML.
                GMapPolygon polygon = new GMapPolygon(new List<PointLatLng> { new PointLatLng(30.5, 114.4), new PointLatLng(30.6, 114.5), new PointLatLng(30.5, 114.6) }, string.Empty);
                // A fill colour is set so the polygon carries a style into the export.
                polygon.Fill = new SolidBrush(Color.Green);
                w.currentOverlay.Polygons.Add(polygon);

                string points = Files.Temp("点.kml"), lines = Files.Temp("线.kml"), polygons = Files.Temp("面.kml");
                // Each export asks for a file; Dialogs.Answer confirms with OK and gives the temp
                // path.
                Dialogs.Answer(() => Click(w, "导出所有图层所有点ToolStripMenuItem"), DialogResult.OK, points);
                Dialogs.Answer(() => Click(w, "导出所有线为kmlToolStripMenuItem"), DialogResult.OK, lines);
                Dialogs.Answer(() => Click(w, "导出所有图层所有面ToolStripMenuItem"), DialogResult.OK, polygons);

                // GCJ-02 on the map, WGS-84 in the file: a few hundred metres apart
                XElement p = Placemark(points);
                Assert.Equal("甲", p.Element(Kml + "name").Value);
                string[] c = p.Descendants(Kml + "coordinates").Single().Value.Split(',');
                // Precision 1 rounds both sides to one decimal, so a converted longitude such as
                // 114.395 still matches 114.4; any shift under about 0.05 degree passes.
                Assert.Equal(114.4, double.Parse(c[0]), 1);
                Assert.Equal(30.5, double.Parse(c[1]), 1);
                // The point export also leaves a .kmz with the same base name.
                Assert.True(File.Exists(Path.ChangeExtension(points, ".kmz")));

                XElement l = Placemark(lines);
                Assert.Equal("路一", l.Element(Kml + "name").Value);
                // Two tuples separated by spaces, one per vertex of the route.
                Assert.Equal(2, l.Descendants(Kml + "LineString").Single().Element(Kml + "coordinates").Value.Trim().Split(' ').Length);

                XElement g = Placemark(polygons);
                // Value on a missing element would throw, so an empty name element must still be
                // written for the unnamed polygon.
                Assert.Equal("", g.Element(Kml + "name").Value);
                string[] ring = g.Descendants(Kml + "LinearRing").Single().Element(Kml + "coordinates").Value.Trim().Split(' ');
                // Three vertices come out as four tuples because the ring is closed by repeating
                // the first one as the last.
                Assert.Equal(4, ring.Length);
                Assert.Equal(ring[0], ring[3]);
            }
        }

        [Fact]
        public void ClearsTheCurrentLayerThenAllLayers()
        {
            using (mapcontrol w = WindowWithLayer("图层1"))
            {
                // The marker goes onto the selected new layer, while other below is the first
                // layer.
                w.currentOverlay.Markers.Add(new GMapMarkerBS(new PointLatLng(30.5, 114.4), new Bitmap(8, 8), 0));
                GMapOverlay other = w.MainMap.Overlays[0];
                other.Routes.Add(new GMapRoute(new[] { new PointLatLng(30.5, 114.4), new PointLatLng(30.6, 114.5) }, "路一"));

                Click(w, "清空当前图层ToolStripMenuItem");
                Assert.Empty(w.currentOverlay.Markers);
                // Clearing only the current layer leaves the route on the other layer.
                Assert.Single(other.Routes);

                // Every layer is emptied and stays on the map and current as before.
                GMapOverlay current = w.currentOverlay;
                // Clearing every layer must empty the overlays without removing them or changing
                // which one is current.
                Click(w, "清空所有图层ToolStripMenuItem");
                Assert.Empty(other.Routes);
                Assert.Contains(other, w.MainMap.Overlays);
                Assert.Same(current, w.currentOverlay);
                Assert.Contains(current, w.MainMap.Overlays);
            }
        }

        [Fact]
        public void CopiesTheMousePositionAsLongitudeCommaLatitude()
        {
            using (mapcontrol w = new mapcontrol())
            {
                w.Show();
                Field<TextBox>(w, "currentmouselat").Text = "30.505";
                Field<TextBox>(w, "currentmouselon").Text = "114.397";
                Click(w, "复制鼠标当前坐标ToolStripMenuItem");
                // The clipboard text puts longitude first and latitude second, separated by a
                // comma.
                Assert.Equal("114.397,30.505", Clipboard.GetText());
            }
        }

        [Fact]
        public void AltDragSelectsTheAreaThatTheDownloadAsksZoomLevelsFor()
        {
            using (mapcontrol w = new mapcontrol())
            {
                w.Show();
                // Tab 2 holds the download buttons used below.
                Field<TabControl>(w, "tabControl1").SelectedIndex = 2;
                w.MainMap.Zoom = 18;
                // Kept to show that the drag selects an area and does not pan the map.
                PointLatLng centre = w.MainMap.Position;
                // Mono keeps the keys held down in its X11 keyboard's table: Alt is held during the drag.
                const BindingFlags any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic;
                object x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Instance", any).GetValue(null);
                object keyboard = x11.GetType().GetField("Keyboard", any).GetValue(x11);
                byte[] held = (byte[])keyboard.GetType().GetField("key_state_table", any).GetValue(keyboard);
                // Setting the high bit marks Keys.Menu, the Alt key, as down in the table.
                held[(int)Keys.Menu] = 0x80;
                // The finally clears Alt even if a handler throws, so later tests do not see the
                // key held down.
                try
                {
                    foreach (string on in new[] { "OnMouseDown", "OnMouseMove", "OnMouseUp" })
                    {
                        // The press is at (100,100); the move and release are at (300,300), giving
                        // a 200-pixel square selection.
                        int at = on == "OnMouseDown" ? 100 : 300;
                        // The protected mouse handlers of GMapControl are invoked directly, so no
                        // real input is needed.
                        typeof(GMapControl).GetMethod(on, any).Invoke(w.MainMap, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at, at, 0) });
                    }
                }
                finally
                {
                    held[(int)Keys.Menu] = 0;
                }

                // Each download prompt is answered No, and the collected prompt texts are
                // returned.
                List<string> seen = Dialogs.Answer(() => Field<Button>(w, "button29").PerformClick(), DialogResult.No);
                // With the map at zoom 18, exactly two prompts appear, for zoom 18 and then zoom
                // 19.
                Assert.Equal(new[] { "GMap.NET:Ready ripp at Zoom = 18 ?", "GMap.NET:Ready ripp at Zoom = 19 ?" }, seen);
                Assert.Equal(centre, w.MainMap.Position);
            }
        }

        [Fact]
        public void CacheExportAndImportSayDoneAndANonCacheFileSaysFailedAndLeavesTheCache()
        {
            using (mapcontrol w = new mapcontrol())
            {
                w.Show();
                Field<TabControl>(w, "tabControl1").SelectedIndex = 2;
                // The cast throws InvalidCastException if the primary cache is any other provider
                // type.
                GMap.NET.CacheProviders.SQLitePureImageCache cache = (GMap.NET.CacheProviders.SQLitePureImageCache)w.MainMap.Manager.PrimaryCache;
                // Saved so the finally block can point the shared cache back at its first location
                // for other tests.
                string location = cache.CacheLocation;
                // A fresh temp location keeps the test's export and import away from the real tile
                // database.
                cache.CacheLocation = Files.Temp("");
                try
                {
                    // copy is where the export writes; text is a .gmdb file whose content is plain
                    // text, not a cache.
                    string copy = Files.Temp(".gmdb"), text = Files.Temp(".gmdb", "no cache");
                    // button28 exports the cache to copy, and button27 below imports it back; both
                    // must report Complete!.
                    Assert.Equal(new[] { "GMap.NET:Complete!" }, Dialogs.Answer(() => Field<Button>(w, "button28").PerformClick(), DialogResult.OK, copy));
                    Assert.Equal(new[] { "GMap.NET:Complete!" }, Dialogs.Answer(() => Field<Button>(w, "button27").PerformClick(), DialogResult.OK, copy));
                    // Snapshot of the tile database taken before the bad import, compared byte for
                    // byte afterwards.
                    byte[] before = File.ReadAllBytes(Path.Combine(cache.CacheLocation, "TileDB.gmdb"));
                    // Importing the text file must report Failed! and leave the database bytes
                    // unchanged.
                    Assert.Equal(new[] { "GMap.NET:Failed!" }, Dialogs.Answer(() => Field<Button>(w, "button27").PerformClick(), DialogResult.OK, text));
                    Assert.Equal(before, File.ReadAllBytes(Path.Combine(cache.CacheLocation, "TileDB.gmdb")));
                }
                finally
                {
                    cache.CacheLocation = location;
                }
            }
        }

        [Fact]
        public void DataWindowImportsKmlOntoTheCurrentLayer()
        {
            // The file name decides the database name checked below: the KML file name plus .mdb.
            string kml = Files.Temp("导入.kml", ThreeShapes);
            using (new BesideProgram("已经导入的数据库", "图标/shapes/placemark_circle_highlight.png"))
            using (mapcontrol w = WindowWithLayer("导入"))
            {
                Click(w, "数据处理工具箱ToolStripMenuItem");
                // button4 is pressed on the window's field after the data window is opened from
                // the menu; the KML path is given to its file dialog.
                List<string> seen = Dialogs.Answer(() => Field<Button>(w, "button4").PerformClick(), DialogResult.OK, kml);

                Assert.Contains(seen, s => s.EndsWith("完成"));
                // The import's Access database must have no open handles left once the import
                // finishes.
                Assert.Equal(0, Files.OpenHandles(Path.Combine(Application.StartupPath, "已经导入的数据库", Path.GetFileName(kml) + ".mdb")));
                GMapMarkerBS point = w.currentOverlay.Markers.OfType<GMapMarkerBS>().Single();
                Assert.Equal("甲", point.ToolTipText);
                // WGS-84 in the file, GCJ-02 on the map
                Assert.Equal(30.5, point.Position.Lat, 1);
                // The converted longitude differs from the file's 114.4, while the latitude above
                // still rounds to 30.5.
                Assert.NotEqual(114.4, point.Position.Lng);
                Assert.Equal("路一", w.currentOverlay.Routes.Single().Name);
                // The polygon keeps all four tuples of its closed ring.
                Assert.Equal(4, w.currentOverlay.Polygons.Single().Points.Count);
            }
        }

        [Fact]
        public void KmzBesideAFolderOfItsNameImportsLeavesTheFolderAndDeletesItsOwn()
        {
            // A fresh folder so the check on its subfolders below sees only what this test and the
            // import leave.
            string dir = Directory.CreateDirectory(Files.Temp("")).FullName;
            // The user's file sits in a folder with the KMZ's name without extension, the place an
            // extraction could use.
            string kmz = Path.Combine(dir, "图层.kmz"), own = Path.Combine(dir, "图层", "自己的.txt");
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                // The KML lives in a subfolder inside the archive, so the importer must find it
                // below the root.
                zip.AddEntry("files/图层.kml", ThreeShapes);
                zip.Save(kmz);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(own));
            File.WriteAllText(own, "用户的文件");
            using (new BesideProgram("图标/shapes/placemark_circle_highlight.png"))
            using (mapcontrol w = WindowWithLayer("导入"))
            {
                // openkml is public and answers its file dialog with the KMZ path.
                Dialogs.Answer(() => w.openkml(), DialogResult.OK, kmz);

                Assert.Equal("甲", w.currentOverlay.Markers.OfType<GMapMarkerBS>().Single().ToolTipText);
                // The user's file must survive the import with its content unchanged.
                Assert.Equal("用户的文件", File.ReadAllText(own));
                // Only the user's folder is left in dir, so no other folder from the import
                // remains.
                Assert.Equal(new[] { Path.GetDirectoryName(own) }, Directory.GetDirectories(dir));
            }
        }

        [Fact]
        public void KmlTextWithOneTuplePerLineGivesOneLineAndOnePolygon()
        {
            // No KML namespace, and one tuple per line with tab, LF and CRLF separators, so the
            // parser must split on any whitespace.
            string kml = Files.Temp(".kml", "<kml><Document>"
                + "<Placemark><name>路</name><LineString><coordinates>\n\t114.4,30.5,0\n\t114.5,30.6,0\n\t114.6,30.5,0\n</coordinates></LineString></Placemark>"
                + "<Placemark><name>面</name><Polygon><outerBoundaryIs><LinearRing><coordinates>\r\n114.4,30.5,0\r\n114.5,30.6,0\r\n114.6,30.5,0\r\n114.4,30.5,0\r\n</coordinates></LinearRing></outerBoundaryIs></Polygon></Placemark>"
                + "</Document></kml>");
            using (mapcontrol w = new mapcontrol())
            {
                w.Show();
                // addkml takes no arguments, hence Invoke with null.
                Dialogs.Answer(() => typeof(mapcontrol).GetMethod("addkml", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w, null), DialogResult.OK, kml);

                // The imported shapes go to the templines and temppolygons overlays, not to the
                // current layer.
                GMapRoute line = Field<GMapOverlay>(w, "templines").Routes.Single();
                Assert.Equal("路", line.Name);
                // Three latitudes prove every line break separated a tuple; one merged tuple would
                // yield fewer points.
                Assert.Equal(new[] { 30.5, 30.6, 30.5 }, line.Points.Select(p => p.Lat));
                Assert.Equal(4, Field<GMapOverlay>(w, "temppolygons").Polygons.Single().Points.Count);
            }
        }

        [Fact]
        public void StartsWithItsLayersListedAndTheFirstCurrent()
        {
            using (new BesideProgram("已经导入的数据库", "图标/shapes/placemark_circle_highlight.png"))
            using (mapcontrol w = new mapcontrol())
            {
                w.Show();
                TreeView tree = Field<TreeView>(w, "treeView_layerManager");
                // The tree lists one node per overlay, in the same order, each titled with the
                // overlay's Id.
                Assert.Equal(w.MainMap.Overlays.Select(o => o.Id), tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Same(w.MainMap.Overlays[0], w.currentOverlay);
                Assert.Same(tree.Nodes[0], tree.SelectedNode);
                // The first overlay's Id is routes, and the label names it as current.
                Assert.Equal("当前图层为:routes", Field<Label>(w, "label5").Text);

                // The open menu imports onto the current layer and reports a message ending in 完成.
                List<string> seen = Dialogs.Answer(() => Click(w, "打开ToolStripMenuItem"), DialogResult.OK, Files.Temp(".kml", ThreeShapes));
                Assert.Contains(seen, s => s.EndsWith("完成"));
                Assert.Single(w.currentOverlay.Markers.OfType<GMapMarkerBS>());
                Assert.Single(w.currentOverlay.Routes);
                Assert.Single(w.currentOverlay.Polygons);

                // The drawing menu shows the bugsetting window, which is closed again before
                // hiding the layer.
                Click(w, "鼠标勾绘ToolStripMenuItem");
                Assert.True(w.bugsetting.Visible);
                w.bugsetting.Close();
                Click(w, "隐藏ToolStripMenuItem");
                // IsVisibile is the library's own property name.
                Assert.False(w.currentOverlay.IsVisibile);
            }
        }

        [Fact]
        public void ChoosesProviderAndModeFromTheListsAndTheMenu()
        {
            using (mapcontrol w = new mapcontrol())
            {
                w.Show();
                Field<TabControl>(w, "tabControl1").SelectedIndex = 1;
                // Invoking the protected OnDropDownClosed raises DropDownClosed as closing the
                // list would; setting SelectedItem alone is not what the window reacts to here.
                MethodInfo closed = typeof(ComboBox).GetMethod("OnDropDownClosed", BindingFlags.NonPublic | BindingFlags.Instance);
                ComboBox type = Field<ComboBox>(w, "comboBoxMapType"), mode = Field<ComboBox>(w, "comboBoxMode");
                type.SelectedItem = GMapProviders.OpenStreetMap;
                closed.Invoke(type, new object[] { EventArgs.Empty });
                Assert.Same(GMapProviders.OpenStreetMap, w.MainMap.MapProvider);
                mode.SelectedItem = AccessMode.CacheOnly;
                closed.Invoke(mode, new object[] { EventArgs.Empty });
                // GMaps.Instance is a shared singleton, so this mode is left set for anything that
                // runs later.
                Assert.Equal(AccessMode.CacheOnly, GMaps.Instance.Mode);

                // Single fails unless exactly one submenu item is titled OpenCycleMap.
                Field<ToolStripMenuItem>(w, "在线地图1ToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "OpenCycleMap").PerformClick();
                Assert.Same(GMapProviders.OpenCycleMap, w.MainMap.MapProvider);
            }
        }

        [Fact]
        public void DeletingALayerLeavesTheSelectedNodesLayerCurrentAndDeletingTheLastLeavesNone()
        {
            using (mapcontrol w = WindowWithLayer("图层1"))
            {
                // Deletes the selected layer, which WindowWithLayer made the new one.
                Click(w, "删除ToolStripMenuItem2");
                TreeView tree = Field<TreeView>(w, "treeView_layerManager");
                Assert.DoesNotContain(w.MainMap.Overlays, o => o.Id == "图层1");
                // After the delete, currentOverlay follows whichever node the tree now selects.
                Assert.Equal(tree.SelectedNode.Text, w.currentOverlay.Id);

                // The node count is read once, giving one delete per remaining layer.
                for (int k = tree.Nodes.Count; k > 0; k--)
                {
                    Click(w, "删除ToolStripMenuItem2");
                }
                Assert.Empty(w.MainMap.Overlays);
                Assert.Null(w.currentOverlay);
                // With no current layer, hiding, showing and clearing must not throw, since an
                // exception fails the test.
                Click(w, "隐藏ToolStripMenuItem");
                Click(w, "显示ToolStripMenuItem");
                Click(w, "清空当前图层ToolStripMenuItem");
            }
        }

        [Fact]
        public void GoToMovesTheMapToTheMarkerWithTheTypedName()
        {
            using (mapcontrol w = new mapcontrol())
            {
                w.Show();
                // textBox5 holds the latitude and textBox4 the longitude, as the asserted position
                // shows.
                Field<TextBox>(w, "textBox5").Text = "30.6";
                Field<TextBox>(w, "textBox4").Text = "114.4";
                Field<TextBox>(w, "textBoxGeo").Text = "武汉";

                // An empty list means the jump raised no dialog.
                Assert.Empty(Dialogs.Answer(() => Call(w, "button26_Click_1")));

                GMapMarker fly = Field<GMapMarker>(w, "flytomarker");
                Assert.Equal(new PointLatLng(30.6, 114.4), fly.Position);
                Assert.Equal(fly.Position, w.MainMap.Position);
                Assert.Equal("武汉", fly.ToolTipText);
                // The fly-to marker is placed on the top overlay and the map is centred on it.
                Assert.Contains(fly, Field<GMapOverlay>(w, "top").Markers);
            }
        }

        [Fact]
        public void ShortestPathAndLinkModeNumberTheNodesFromOne()
        {
            using (mapcontrol w = new mapcontrol())
            {
                w.Show();
                GMapOverlay objects = Field<GMapOverlay>(w, "objects"), routes = Field<GMapOverlay>(w, "routes");
                // Both files come from helpers in MainWindowTests: four node coordinates and a
                // distance matrix.
                Dialogs.Answer(() => Click(w, "打开坐标ToolStripMenuItem"), DialogResult.OK, MainWindowTests.Nodes(4));
                Dialogs.Answer(() => Click(w, "打开矩阵ToolStripMenuItem"), DialogResult.OK, MainWindowTests.Matrix(new Dictionary<int, double> { { 1, 1 }, { 103, 1 }, { 3, 5 } }));
                // Start and end are given as node labels 1 and 4, which the window numbers from
                // one.
                Field<TextBox>(w, "textBox2").Text = "1";
                Field<TextBox>(w, "textBox3").Text = "4";

                List<string> seen = Dialogs.Answer(() => Call(w, "button8_Click"), DialogResult.OK);

                // The node markers are labelled 1 to 4, one per node in file order.
                Assert.Equal(new[] { "1", "2", "3", "4" }, objects.Markers.Select(m => m.ToolTipText));
                // Each road is drawn both ways, row by row: 0-1, 0-3, 1-0, 1-3, 3-0, 3-1, then the path.
                Assert.Equal(new[] { 30.3, 30.0 }, routes.Routes[4].Points.Select(p => p.Lat));
                // The path 1,2,4 costs 1+1 = 2, cheaper than the direct road of 5.
                Assert.Contains(seen, s => s.Contains("1,2,4, 长度:2"));
                // The path route is drawn last, through the latitudes of nodes 1, 2 and 4.
                Assert.Equal(new[] { 30.0, 30.1, 30.3 }, routes.Routes.Last().Points.Select(p => p.Lat));

                // Link mode: the markers labelled 2 and 3 store their distance (km) at G[1,2] and G[2,1].
                Call(w, "button7_Click");
                Call(w, "button11_Click");
                Dialogs.Answer(() => Array.ForEach(new[] { 1, 2 }, k => Call(w, "MainMap_OnMarkerClick", objects.Markers[k], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))), DialogResult.OK);
                double[,] g = Field<double[,]>(w, "G");
                // The stored distance is a great-circle length in kilometres, so only a range is
                // checked.
                Assert.InRange(g[1, 2], 10, 20);
                // Linking fills both directions of the matrix with the same value.
                Assert.Equal(g[1, 2], g[2, 1]);
            }
        }

        [Fact]
        public void LinkModeAloneGivesThePathAlongTheLinkedRoads()
        {
            using (mapcontrol w = new mapcontrol())
            {
                w.Show();
                GMapOverlay objects = Field<GMapOverlay>(w, "objects"), routes = Field<GMapOverlay>(w, "routes");
                Dialogs.Answer(() => Click(w, "打开坐标ToolStripMenuItem"), DialogResult.OK, MainWindowTests.Nodes(4));
                Call(w, "button7_Click");
                Call(w, "button11_Click");
                // A drawn point is no node: clicking it links nothing. Then roads 1-2 and 2-4 only.
                Call(w, "MainMap_OnMarkerClick", new GMapMarkerBS(w.MainMap.Position, new Bitmap(8, 8), 1), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // Marker indices 0,1 and then 1,3 link the nodes labelled 1-2 and 2-4.
                Dialogs.Answer(() => Array.ForEach(new[] { 0, 1, 1, 3 }, k => Call(w, "MainMap_OnMarkerClick", objects.Markers[k], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))), DialogResult.OK);
                Field<TextBox>(w, "textBox2").Text = "1";
                Field<TextBox>(w, "textBox3").Text = "4";

                Dialogs.Answer(() => Call(w, "button8_Click"), DialogResult.OK);
                // With only the linked roads, the path from 1 to 4 must run through node 2.
                Assert.Equal(new[] { 30.0, 30.1, 30.3 }, routes.Routes.Last().Points.Select(p => p.Lat));

                // The routes cleared, the path is computed again.
                Call(w, "button20_Click");
                Dialogs.Answer(() => Call(w, "button8_Click"), DialogResult.OK);
                // After clearing, only the path is drawn again, not the linked roads, so exactly
                // one route remains.
                Assert.Equal(new[] { 30.0, 30.1, 30.3 }, routes.Routes.Single().Points.Select(p => p.Lat));
            }
        }

        [Fact]
        public void BothMatrixOpenersReadAMatrixOfFewerNodesAsSaved()
        {
            using (mapcontrol w = new mapcontrol())
            {
                w.Show();
                GMapOverlay routes = Field<GMapOverlay>(w, "routes");
                Dialogs.Answer(() => Click(w, "打开坐标ToolStripMenuItem"), DialogResult.OK, MainWindowTests.Nodes(4));
                // Four nodes, each value followed by a comma as 保存矩阵 writes them: roads 1-2, 2-4 and 1-4.
                string matrix = Files.Temp(".txt", "0,1,2000,5,\r\n1,0,2000,1,\r\n2000,2000,0,2000,\r\n5,1,2000,0,\r\n");
                Field<TextBox>(w, "textBox2").Text = "1";
                Field<TextBox>(w, "textBox3").Text = "4";
                // Both the menu handler and button13 must read the same file into G.
                foreach (string open in new[] { "打开矩阵ToolStripMenuItem_Click", "button13_Click" })
                {
                    Dialogs.Answer(() => Call(w, open), DialogResult.OK, matrix);
                    Dialogs.Answer(() => Call(w, "button8_Click"), DialogResult.OK);

                    // G is larger than the file's four nodes; column 4 lies beyond them and holds
                    // 2000.
                    Assert.Equal(2000, Field<double[,]>(w, "G")[0, 4]);
                    // Path 1-2-4 costs 2 against 5 for the direct road 1-4, so both readers must
                    // yield the same route.
                    Assert.Equal(new[] { 30.0, 30.1, 30.3 }, routes.Routes.Last().Points.Select(p => p.Lat));
                }
            }
        }

        [Fact]
        public void DrawingALineAfterPointsAndAKmlImportJoinsItsOwnClicks()
        {
            using (new BesideProgram("图标/shapes/placemark_circle_highlight.png"))
            using (mapcontrol w = WindowWithLayer("图层1"))
            {
                Click(w, "鼠标勾绘ToolStripMenuItem");
                // Point mode: five left clicks along y = 100, then x = 0 stands for a right click
                // that ends the drawing.
                w.bugsetting.btn_drawPoint.PerformClick();
                foreach (int x in new[] { 100, 120, 140, 160, 180, 0 })
                {
                    Call(w, "MainMap_MouseUp", w.MainMap, new MouseEventArgs(x == 0 ? MouseButtons.Right : MouseButtons.Left, 1, x, 100, 0));
                }
                // A KML import between the two drawings adds shapes the line must not pick up.
                Dialogs.Answer(() => w.openkml(), DialogResult.OK, Files.Temp(".kml", ThreeShapes));

                w.bugsetting.btn_drawLine.PerformClick();
                // Line mode: left clicks at x 200 and 240 on y = 200, then a right click ends the
                // line.
                foreach (int x in new[] { 200, 240, 0 })
                {
                    Call(w, "MainMap_MouseUp", w.MainMap, new MouseEventArgs(x == 0 ? MouseButtons.Right : MouseButtons.Left, 1, x, 200, 0));
                }

                // The last route's points map back to exactly the pixels 200 and 240, so only its
                // own clicks are joined.
                Assert.Equal(new[] { 200, 240 }, w.currentOverlay.Routes.Last().Points.Select(p => (int)w.MainMap.FromLatLngToLocal(p).X));
                w.bugsetting.Close();
            }
        }

        [Fact]
        public void DeletingAHoveredPointAfterDrawingACircleLeavesTheCircle()
        {
            using (mapcontrol w = WindowWithLayer("图层1"))
            {
                Click(w, "鼠标勾绘ToolStripMenuItem");
                w.bugsetting.btn_DrawCircle.PerformClick();
                // x is raised before each call, so the press is at 240, the move at 280 and the
                // release at 320.
                int x = 200;
                foreach (string name in new[] { "MainMap_MouseDown", "MainMap_MouseMove", "MainMap_MouseUp" })
                {
                    Call(w, name, w.MainMap, new MouseEventArgs(MouseButtons.Left, 1, x += 40, 200, 0));
                }
                GMapMarkerBS point = new GMapMarkerBS(w.MainMap.Position, new Bitmap(8, 8), 0);
                w.currentOverlay.Markers.Add(point);
                // Hovering the point makes it the target of the delete below.
                Call(w, "MainMap_OnMarkerEnter", point);

                Call(w, "删除ToolStripMenuItem1_Click");

                // Single shows the hovered point was removed and the circle kept.
                Assert.IsAssignableFrom<CustomMarkers1.GMapMarkerCircle>(w.currentOverlay.Markers.Single());
                w.bugsetting.Close();
            }
        }
    }
}
