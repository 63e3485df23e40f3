/*
 * Builds the main form of a forestry pest and disease map: a GMap.NET map with overlays for
 * markers, routes and polygons, plus a tile cache that can be loaded from a folder of png tiles
 * chosen at startup. The constructor installs an SQLite tile cache and imports tiles into it
 * before it sets the provider and position and wires the map's mouse, hover and cache events.
 * Hover handlers save a marker, route or polygon's own color in a dictionary on enter and restore
 * it on leave, so each leave depends on the matching enter having run first. MouseUp drives
 * drawing: depending on the active mode, each left click adds a point marker, a line segment or a
 * growing polygon to currentOverlay and, for points, a row in bugsetting's attribute grid. A right
 * click ends the mode, and stopDrawLine turns the temporary segments into one route.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using KML处理专家;
using System.Drawing.Drawing2D;
using Map_text.CustomMarkers;
using 读取EXCEL;

using GMap.NET.CacheProviders;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;
using WindowsApplication1;




namespace Map__text
{
    public partial class 林业病虫害地理信息系统 : Form
    {
        /// <summary>
        /// Picks the map provider whose Name equals the clicked menu item's text. If no provider
        /// matches, the map keeps its provider; if two share the name, the later one in the list
        /// wins.
        /// </summary>
        void tm_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GMapProviders.List.Count; i++)
            {
                ToolStripMenuItem tt = (ToolStripMenuItem)sender;
                if (tt.Text == GMapProviders.List[i].Name)
                    MainMap.MapProvider = GMapProviders.List[i];
            }
        }

        /// <summary>
        /// Overlays shown on MainMap; the constructor adds all of them except flash, and later
        /// entries paint over earlier ones.
        /// </summary>
        readonly GMapOverlay top = new GMapOverlay("top");
        internal readonly GMapOverlay objects = new GMapOverlay("objects");
        internal readonly GMapOverlay routes = new GMapOverlay("routes");
        internal readonly GMapOverlay polygons = new GMapOverlay("polygons");
        internal readonly GMapOverlay temppoints = new GMapOverlay("temppoints");
        internal readonly GMapOverlay templines = new GMapOverlay("templines");
        internal readonly GMapOverlay temppolygons = new GMapOverlay("temppolygons");
        internal readonly GMapOverlay flash = new GMapOverlay("flash");

        readonly Random rnd = new Random();


        string mobileGpsLog = string.Empty;
        /// <summary>
        /// Click positions of drawn point markers; its Count names the tree node built for each new
        /// point.
        /// </summary>
        private List<PointLatLng> MarkerPoints = new List<PointLatLng>();
        private GMarkerGoogle[] MarkerShuzu = new GMarkerGoogle[100];
        private bool UserAcceptedLicenseOnce = true;
        ArrayList cur = new ArrayList();
        BackgroundWorker flightWorker = new BackgroundWorker();
        bool firstLoadFlight = true;
        /// <summary>
        /// Every position clicked in point, line or polygon mode, in order; line segments are taken
        /// from its last two entries.
        /// </summary>
        List<PointLatLng> points = new List<PointLatLng>();
        /// <summary>
        /// Positions of the line being drawn; stopDrawLine builds the final route from them and
        /// then clears them.
        /// </summary>
        public List<PointLatLng> currentDrawRoutepoints = new List<PointLatLng>();
        /// <summary>
        /// Positions of the polygon being drawn; each new click after the first builds a polygon
        /// from the whole list.
        /// </summary>
        public List<PointLatLng> currentDrawPolygonpoints = new List<PointLatLng>();
        public List<PointLatLng> points1 = new List<PointLatLng>();
        List<PointLatLng> points2 = new List<PointLatLng>();
        List<PointLatLng> points3 = new List<PointLatLng>();
        List<PointLatLng> points4 = new List<PointLatLng>();
        List<PointLatLng> pointstemp = new List<PointLatLng>();

        List<PointLatLng> PolyPoints = new List<PointLatLng>();
        PointLatLng PolySpilt = new PointLatLng(0, 0);
        GMapOverlay polyOverlay = new GMapOverlay("polygons");

        /// <summary>
        /// Lines drawn so far, flattened one after another, with LineSpilt after each line.
        /// </summary>
        List<PointLatLng> LinePoints = new List<PointLatLng>();
        PointLatLng LineSpilt = new PointLatLng(0, 0);

        //屏体权限控制
        photo2kml.SoftReg sr = new photo2kml.SoftReg();
        /// <summary>
        /// Runs as a field initializer before the constructor body, so every new form opens
        /// HKCU\SOFTWARE for writing and creates these two nested subkeys if they are absent.
        /// </summary>
        RegistryKey retkey = Registry.CurrentUser.OpenSubKey("SOFTWARE", true).CreateSubKey("txzdqrj").CreateSubKey("txzdqrj.INI");
        string[] usbserailnumberList = new string[] {
            "F3B9ECC2",
            "05679D62",
            "B80B4E04",
            "D4EF2868",
            "1BB532A4",
            "0C3C405C",
            "0C490313",
            "BB1EDCEA",
            "10C0FD18",
            "B9B4C7FD",
            "66E21F24",
            "2041E8BF",
            "3F0E7B8600C331CE4A5773F5",
            "0350015120001399",
            "53F722F54E4A5ACF43687215",
            "07B70480589D1CB4",
            "50E5495131F71F1089440765",
            "C5003C20DA79430000000014",
            "1210051104D3",
            "20131230001636C",

        };
        double[,] G = new double[length, length];

        GMapRoute rttemp = new GMapRoute("temprout");
        KML转换类 KM = new KML转换类();
        creatsimplepointarray cr = new creatsimplepointarray();
        public bool isTreeViewContainString = true;
        DataGridView tempdgv = new DataGridView();
        /// <summary>
        /// Settings file kept next to the executable, in the application's startup folder.
        /// </summary>
        public string inifile = System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "大奇地图转点设置.ini";
        纠偏算法待测试 jp = new 纠偏算法待测试();
        Gps mgps = new Gps(0, 0);
        ColorConverter colorconver = new ColorConverter();

        public 林业病虫害地理信息系统()
        {
            InitializeComponent();

            // The SQLite cache is made the primary cache before any tile import, so
            // insertPicToDataBase writes into this cache, stored in the startup folder.
            GMap.NET.CacheProviders.SQLitePureImageCache ch = new GMap.NET.CacheProviders.SQLitePureImageCache();

            ch.CacheLocation = System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
            MainMap.Manager.PrimaryCache = ch;

            //读取瓦片到数据库
            FolderBrowserDialog dilog = new FolderBrowserDialog();
            // Cancelling the dialog skips the import and the map starts with whatever the cache
            // already holds.
            if (dilog.ShowDialog() == DialogResult.OK)
            {
                filesearch mf = new filesearch();
                string[] filetype = { ".png" };
                // Cleared first so the list holds only the files found by this search.
                mf.lfilepath.Clear();
                mf.SearchFileByExtensionReturnFileName(dilog.SelectedPath, filetype);

                foreach (string s in mf.lfilepath)
                {
                    // Each png becomes one cache entry; files whose path does not end in zoom, x
                    // and y folders are skipped inside insertPicToDataBase.
                    insertPicToDataBase(s);

                }



            }




            // map events

            MainMap.MapProvider = GMapProviders.GoogleSatelliteMap;
            // Tiles come from the server and from the cache, and downloaded tiles are saved to the
            // cache.
            MainMap.Manager.Mode = AccessMode.ServerAndCache;
            MainMap.Position = new PointLatLng(30.505, 114.397);

            // Zoom is limited to levels 1 through 19; the track bar below is scaled from these
            // bounds.
            MainMap.MinZoom = 1;
            MainMap.MaxZoom = 19;
            MainMap.Zoom = 10;

            this.MainMap.Dock = System.Windows.Forms.DockStyle.None;
            MainMap.MarkersEnabled = true;

            MainMap.DragButton = System.Windows.Forms.MouseButtons.Left;




            // Double buffering with all painting done in WM_PAINT, plus a redraw on resize, cuts
            // flicker while the map repaints.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
              ControlStyles.ResizeRedraw, true);
            // 鼠标拖动事件



            MainMap.OnPositionChanged += new PositionChanged(MainMap_OnPositionChanged);//鼠标拖动 图片经纬度修改
            MainMap.OnTileLoadComplete += new TileLoadComplete(MainMap_OnTileLoadComplete);//地图刷新
            MainMap.OnMapZoomChanged += new MapZoomChanged(MainMap_OnMapZoomChanged);

            #region Markers

            // Enter and leave handlers form pairs: enter saves a color and sets a highlight, and
            // leave restores the saved color from the same dictionary.
            MainMap.OnMarkerClick += new MarkerClick(MainMap_OnMarkerClick);
            MainMap.OnMarkerEnter += new MarkerEnter(MainMap_OnMarkerEnter);
            MainMap.OnMarkerLeave += new MarkerLeave(MainMap_OnMarkerLeave);
            MainMap.OnPolygonEnter += new PolygonEnter(MainMap_OnPolygonEnter);
            MainMap.OnPolygonLeave += new PolygonLeave(MainMap_OnPolygonLeave);

            MainMap.OnRouteEnter += new RouteEnter(MainMap_OnRouteEnter);
            MainMap.OnRouteLeave += new RouteLeave(MainMap_OnRouteLeave);
            #endregion

            #region cache notifications
            // Cache events arrive off the UI thread, so their handlers use Invoke before touching
            // text boxes.
            MainMap.Manager.OnTileCacheComplete += new TileCacheComplete(MainMap_OnTileCacheComplete);
            MainMap.Manager.OnTileCacheStart += new TileCacheStart(OnTileCacheStart);
            MainMap.Manager.OnTileCacheProgress += new TileCacheProgress(OnTileCacheProgress);
            #endregion

            MainMap.MouseMove += new MouseEventHandler(MainMap_MouseMove);
            MainMap.MouseDown += new MouseEventHandler(MainMap_MouseDown);
            MainMap.MouseUp += new MouseEventHandler(MainMap_MouseUp);
            MainMap.MouseDoubleClick += new MouseEventHandler(MainMap_MouseDoubleClick);

            #region Map options, layers, controls

            textBoxLat.Text = MainMap.Position.Lat.ToString(CultureInfo.InvariantCulture);
            textBoxLng.Text = MainMap.Position.Lng.ToString(CultureInfo.InvariantCulture);
            // map zoom
            trackBar1.Minimum = MainMap.MinZoom * 100;
            trackBar1.Maximum = MainMap.MaxZoom * 100;
            trackBar1.TickFrequency = 100;

            #endregion
            // add custom layers  
            this.MainMap.Overlays.Add(this.routes);
            this.MainMap.Overlays.Add(this.polygons);
            this.MainMap.Overlays.Add(this.objects);
            this.MainMap.Overlays.Add(this.top);
            this.MainMap.Overlays.Add(this.temppoints);
            this.MainMap.Overlays.Add(this.templines);
            this.MainMap.Overlays.Add(this.temppolygons);

            // Both handlers copy the overlay's current count into a text box whenever its
            // collection changes.
            routes.Routes.CollectionChanged += new GMap.NET.ObjectModel.NotifyCollectionChangedEventHandler(Routes_CollectionChanged);
            objects.Markers.CollectionChanged += new GMap.NET.ObjectModel.NotifyCollectionChangedEventHandler(Markers_CollectionChanged);





            GMapOverlay myOverly = new GMapOverlay("myOverlay1");
            // Arrow marker at the start position, with its coordinates as tooltip; it ignores hit
            // tests, so it raises no enter, leave or click events.
            currentMarker = new GMarkerGoogle(MainMap.Position, GMarkerGoogleType.arrow);
            currentMarker.ToolTipText = currentMarker.Position.Lat.ToString() + " " + currentMarker.Position.Lng.ToString();
            currentMarker.IsHitTestVisible = false;
            top.Markers.Add(currentMarker);
            // Red marker placed on the top overlay, starting at the same position.
            flytomarker = new GMarkerGoogle(MainMap.Position, GMarkerGoogleType.red);
            top.Markers.Add(flytomarker);

            MainMap.DisableFocusOnMouseEnter = true;

        }

        public void insertPicToDataBase(string picPath)
        {
            // A tile's path ends in zoom\x\y.png; a png whose last three parts are not integers is
            // no tile and is skipped. The split is on both path separators.
            string[] ls = picPath.Split('\\', '/');
            int zoom, x, y;
            if (!int.TryParse(ls[ls.Length - 3], out zoom) || !int.TryParse(ls[ls.Length - 2], out x) || !int.TryParse(ls[ls.Length - 1].Replace(".png", ""), out y))
            {
                return;
            }

            GPoint p;
            p = new GPoint();

            GMap.NET.GSize img = MainMap.MapProvider.Projection.GetTileMatrixSizeXY(zoom);

            p.X = x;
            // Folders give tiles a bottom-up row number, while the cache wants top-down rows, so
            // the row is flipped. For example, at zoom 3 the matrix is 8 tiles high, so file 2.png
            // goes to row 8 - 2 - 1 = 5.
            p.Y = img.Height - y - 1;

            // Tiles are stored under this fixed number together with the tile position and zoom,
            // so reads must use the same number to find them.
            MainMap.Manager.PrimaryCache.PutImageToCache(GetPictureData(picPath), 253259331, p, zoom);
        }

        public byte[] GetPictureData(string imagePath)
        {
            // The whole file is read into memory with one Read call, sized by the file length; it is
            // opened for reading only, so read-only tiles are read too.
            FileStream fs = new FileStream(imagePath, FileMode.Open, FileAccess.Read);
            byte[] byteData = new byte[fs.Length];
            fs.Read(byteData, 0, byteData.Length);
            fs.Close();
            return byteData;
        }

        /// <summary>
        /// Adds two markers at one point: a small blue marker and a rectangle marker, and only the
        /// rectangle gets a tooltip. Each add raises Markers_CollectionChanged, so the count shown
        /// goes up by two. The map then centers on the point.
        /// </summary>
        public void AddMarker(double lat, double lng)
        {
            GMap.NET.WindowsForms.GMapMarker m = new GMarkerGoogle(new PointLatLng(lat, lng), GMarkerGoogleType.blue_small);
            Map_text.CustomMarkers.GMapMarkerRect m1 = new Map_text.CustomMarkers.GMapMarkerRect(m.Position);

            m1.ToolTip = new GMapToolTip(m1);
            objects.Markers.Add(m);
            objects.Markers.Add(m1);
            MainMap.Position = m.Position;
        }

        /// <summary>
        /// Clears the hover state and restores the idle color for each custom marker type set in
        /// MainMap_OnMarkerEnter; a rectangle gets back its own pen color.
        /// </summary>
        void MainMap_OnMarkerLeave(GMap.NET.WindowsForms.GMapMarker item)
        {
            if (item is Map__text.CustomMarkers.GMapMarkerBS)
            {
                currentMarkerBS = null;

            }

            if (item is Map_text.CustomMarkers.GMapMarkerRect)
            {
                CurentRectMarker = null;

                // The indexer reads the color saved by MainMap_OnMarkerEnter, so a leave needs a
                // matching enter first. Removing the entry lets the next enter save a fresh color.
                Map_text.CustomMarkers.GMapMarkerRect m = item as Map_text.CustomMarkers.GMapMarkerRect;
                m.Pen.Color = hoverRectColors[m];
                hoverRectColors.Remove(m);
            }
            if (item is CustomMarkers1.GMapMarkerCircle)
            {
                CustomMarkers1.GMapMarkerCircle c = item as CustomMarkers1.GMapMarkerCircle;
                // A circle always goes back to red here, whatever fill it had before it was
                // entered.
                c.Fill = Brushes.Red;
                currentDrawingCircle = null;
            }

        }

        private void MainMap_Load(object sender, EventArgs e)
        {
        }
        void Markers_CollectionChanged(object sender, GMap.NET.ObjectModel.NotifyCollectionChangedEventArgs e)
        {
            textBoxMarkerCount.Text = objects.Markers.Count.ToString();
        }
        void Routes_CollectionChanged(object sender, GMap.NET.ObjectModel.NotifyCollectionChangedEventArgs e)
        {
            textBoxrouteCount.Text = routes.Routes.Count.ToString();
        }

        /// <summary>
        /// Adds up the size and number of .gmdb files under the cache folder. Any file system error
        /// is swallowed and leaves the totals at what was counted so far. The size is shown in
        /// whole megabytes, truncated: 3,500,000 bytes gives 3 MB.
        /// </summary>
        void OnTileCacheComplete()
        {
            long size = 0;
            int db = 0;
            try
            {
                var ds = new DirectoryInfo(MainMap.CacheLocation);
                var fil = ds.GetFiles("*.gmdb", SearchOption.AllDirectories);

                foreach (var fi in fil)
                {
                    size += fi.Length;
                    db++;
                }
            }
            catch
            {
            }

            // The check avoids calling Invoke on a closed form, since the event can fire after the
            // form is gone.
            if (!IsDisposed)
            {
                Invoke(new MethodInvoker(delegate
                {
                    textBoxCacheStatus.Text = "saved to db, tiles: " + db + ", size: " + (int)(size / 1048576) + "MB";
                }));
            }
        }

        void OnTileCacheStart()
        {
            if (!IsDisposed)
            {
                Invoke(new MethodInvoker(delegate
                {
                    textBoxCacheStatus.Text = "saving tiles...";
                }));
            }
        }

        void OnTileCacheProgress(int left)
        {
            if (!IsDisposed)
            {
                Invoke(new MethodInvoker(delegate
                {
                    textBoxCacheStatus.Text = left + " tile to save...";
                }));
            }
        }



        /// <summary>
        /// Sets the hover highlight for each custom marker type and records the marker as current
        /// for the other handlers. currentmapmarker is set for every marker, including plain ones.
        /// </summary>
        void MainMap_OnMarkerEnter(GMapMarker item)
        {
            if (item is Map_text.CustomMarkers.GMapMarkerRect)
            {
                Map_text.CustomMarkers.GMapMarkerRect m = item as Map_text.CustomMarkers.GMapMarkerRect;
                // The pen's own color is saved before it turns red, so MainMap_OnMarkerLeave can
                // restore it.
                hoverRectColors[m] = m.Pen.Color;
                m.Pen.Color = Color.Red;
                CurentRectMarker = m;
            }

            if (item is Map__text.CustomMarkers.GMapMarkerBS)
            {
                currentMarkerBS = item as Map__text.CustomMarkers.GMapMarkerBS;
                // isMarkerEnter is only ever set here, and only for GMapMarkerBS markers.
                isMarkerEnter = true;


            }

            if (item is CustomMarkers1.GMapMarkerCircle)
            {
                CustomMarkers1.GMapMarkerCircle c = item as CustomMarkers1.GMapMarkerCircle;
                c.Fill = Brushes.Blue;
                currentDrawingCircle = c;
            }



            currentmapmarker = item;
        }

        /// <summary>
        /// Leaving restores the polygon's own fill. Entering keeps it, sets it red and marks the
        /// polygon current for other handlers.
        /// </summary>
        void MainMap_OnPolygonLeave(GMapPolygon item)
        {
            currentPolygon = null;

            item.Fill = hoverFills[item]; // 面多边形填充颜色
            hoverFills.Remove(item);
        }

        void MainMap_OnPolygonEnter(GMapPolygon item)
        {
            currentPolygon = item;

            // The fill must be saved before it is replaced, or the leave handler would restore
            // red.
            hoverFills[item] = item.Fill;
            item.Fill = System.Drawing.Brushes.Red; // 面多边形填充颜色
        }
        /// <summary>
        /// Leaving restores the route's own stroke color, kept in MainMap_OnRouteEnter before the
        /// hover highlighting.
        /// </summary>
        void MainMap_OnRouteLeave(GMapRoute item)
        {
            currentRoute = null;

            item.Stroke.Color = hoverColors[item]; // 线颜色
            hoverColors.Remove(item);
        }

        void MainMap_OnRouteEnter(GMapRoute item)
        {
            currentRoute = item;
            // Saved before the stroke turns red; MainMap_OnRouteLeave reads it back and removes
            // the entry.
            hoverColors[item] = item.Stroke.Color;
            item.Stroke.Color = System.Drawing.Color.Red; // 线颜色
        }





        void MainMap_OnTileCacheComplete()
        {
            if (!IsDisposed)
            {
                Invoke(new MethodInvoker(delegate
                {
                    textBoxCacheStatus.Text = "all tiles saved!";
                }));
            }
        }

        /// <summary>
        /// Shows memory cache use with two decimals, for example "12.50MB of 22.00MB". BeginInvoke
        /// posts the update to the UI thread without waiting. Exceptions from posting, such as a
        /// form without a window handle, are swallowed.
        /// </summary>
        void MainMap_OnTileLoadComplete(long ElapsedMilliseconds)
        {
            MethodInvoker m = delegate
            {
                textBoxMemory.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.00}MB of {1:0.00}MB", MainMap.Manager.MemoryCache.Size, MainMap.Manager.MemoryCache.Capacity);
            };

            try
            {
                BeginInvoke(m);
            }
            catch
            {
            }
        }

        void MainMap_MouseUp(object sender, MouseEventArgs e)
        {
            // Circle and rectangle drawing end on a release of any mouse button; map dragging and
            // the matching draw button are enabled again.
            if (isDrawingCircle == true)
            {
                isDrawCircle = false;
                isDrawingCircle = false;
                currentDrawingCircle = null;
                //如果开启了拖动的话
                MainMap.CanDragMap = true;
                bugsetting.btn_DrawCircle.Enabled = true;
            }

            if (isDrawingRect == true)
            {
                isDrawingRect = false;
                isDrawRect = false;
                //如果开启了拖动的话
                MainMap.CanDragMap = true;
                bugsetting.btn_drawRect.Enabled = true;
            }

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                isMouseDown = false;
            }

            #region 画点线面
            // Only a left release places a point. The marker takes the chosen icon, or "woman.png"
            // if none is set, and is numbered pointcount + 1.
            if (drawpoint == true && e.Button == MouseButtons.Left)
            {
                isdrawingpoint = false;


                PointLatLng p = MainMap.FromLocalToLatLng(e.X, e.Y);

                if (bugsetting.b_icon.BackgroundImage != null)
                {
                    Map__text.CustomMarkers.GMapMarkerBS m_bs = new Map__text.CustomMarkers.GMapMarkerBS(p, (Bitmap)bugsetting.b_icon.BackgroundImage, pointcount + 1);
                    // The icon's Tag must hold its path; it is stored on the marker and in grid
                    // column 12.
                    m_bs.IconPath = bugsetting.b_icon.BackgroundImage.Tag.ToString();
                    currentOverlay.Markers.Add(m_bs);
                    //加入树节点
                    System.Windows.Forms.TreeNode n = treeView_layerManager.SelectedNode;
                    // The new node goes under the layer node selected in the tree, labelled with
                    // the bare number here and with a "点" prefix in the default-icon case.
                    n.Nodes.Add(new System.Windows.Forms.TreeNode((pointcount + 1).ToString()));
                    //加入属性表
                    bugsetting.dataGridView4.Rows.Add();
                    // Row index pointcount is the row just added only while the grid has exactly
                    // pointcount rows. For example, the first point goes to row 0 with number "1".
                    bugsetting.dataGridView4[0, pointcount].Value = (pointcount + 1).ToString();           //编号      
                    bugsetting.dataGridView4[1, pointcount].Value = m_bs.Position.Lng.ToString();
                    bugsetting.dataGridView4[2, pointcount].Value = m_bs.Position.Lat.ToString();
                    bugsetting.dataGridView4[3, pointcount].Value = m_bs.ToolTipText;
                    bugsetting.dataGridView4[12, pointcount].Value = bugsetting.b_icon.BackgroundImage.Tag.ToString();
                }
                else
                {
                    Map__text.CustomMarkers.GMapMarkerBS m_bs = new Map__text.CustomMarkers.GMapMarkerBS(p, "woman.png", pointcount + 1);
                    currentOverlay.Markers.Add(m_bs);
                    //加入树节点
                    System.Windows.Forms.TreeNode n = treeView_layerManager.SelectedNode;
                    n.Nodes.Add(new System.Windows.Forms.TreeNode("点"+(pointcount + 1).ToString()));
                    //加入属性表
                    bugsetting.dataGridView4.Rows.Add();
                    bugsetting.dataGridView4[0, pointcount].Value = (pointcount + 1).ToString();           //编号      
                    bugsetting.dataGridView4[1, pointcount].Value = m_bs.Position.Lng.ToString();
                    bugsetting.dataGridView4[2, pointcount].Value = m_bs.Position.Lat.ToString();
                    bugsetting.dataGridView4[3, pointcount].Value = m_bs.ToolTipText;
                    bugsetting.dataGridView4[12, pointcount].Value = "woman.png";
                }
                MarkerPoints.Add(p);
                points.Add(p);
                temp = p;


                string name = MarkerPoints.Count.ToString();
                TreeNode newTreeNode = new TreeNode();
                newTreeNode.Text = name;

                // i counts the points added to points; line drawing takes the last two of points
                // themselves.
                i++;
                pointcount++;
            }
            if (drawline == true && e.Button == MouseButtons.Left)
            {
                isdrawingline = true;

                PointLatLng p = MainMap.FromLocalToLatLng(e.X, e.Y);
                // With isxy true no new position is recorded, so any segment drawn below reuses
                // the last two entries of points.
                if (isxy == false)
                {
                    points.Add(p); points1.Add(p);
                    currentDrawRoutepoints.Add(p);
                    linepointcount++;
                    i++;
                }
                // Segments only start with the second point. They join the last two positions in
                // points, whatever else (a KML import) has cleared or added to points before.
                if (linepointcount > 1)
                {
                    pointstemp.Add(points[points.Count - 2]);
                    pointstemp.Add(points[points.Count - 1]);
                    GMapRoute lines = new GMapRoute(pointstemp, "temp");

                    lines.IsHitTestVisible = true;

                    lines.Stroke.Color = bugsetting.btn_FillColor.BackColor;
                    lines.Stroke.DashStyle = DashStyle.Solid;
                    lines.Stroke.Width = bugsetting.trackBar1.Value;
                    currentOverlay.Routes.Add(lines); pointstemp.Clear();
                }
            }

            if (drawpolygon == true && e.Button == MouseButtons.Left)
            {

                isdrawingpolygon = true;
                PointLatLng p = MainMap.FromLocalToLatLng(e.X, e.Y);
                points.Add(p);
                currentDrawPolygonpoints.Add(p);
                i++;

                if (currentDrawPolygonpoints.Count > 1)
                {
                    // From the second click on, each click adds another polygon built from the
                    // full list, all named with the same polygoncount. After three clicks the
                    // overlay holds one polygon made from the first two points and one made from
                    // all three.
                    GMapPolygon polygon = new GMapPolygon(currentDrawPolygonpoints, polygoncount.ToString());
                    polygon.IsHitTestVisible = true;

                    // Fill and stroke colors and width come from the bugsetting controls when the
                    // click happens.
                    polygon.Fill = new SolidBrush(bugsetting.btn_FillColor.BackColor); // 面多边形填充颜色
                    polygon.Stroke = new Pen(bugsetting.btn_StrokeColor.BackColor, 1); // 线轮廓颜色
                    polygon.Stroke.Width = bugsetting.trackBar1.Value;// 线轮廓宽度

                    polygon.Name = polygoncount.ToString();
                    currentOverlay.Polygons.Add(polygon);
                }
            }
            #endregion

            #region MouseUp            

            // A right release ends whichever draw mode is active; the point branch above needs a
            // left button, so a right click adds nothing.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && drawpoint)
            {
                stopDrawPoint();
                isdrawingline = false;
            }

            if (e.Button == System.Windows.Forms.MouseButtons.Right && drawline)
            {
                stopDrawLine();
                isdrawingline = false;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right && drawpolygon)
            {
                stopDrawPolygon();
                isdrawingpolygon = false;
            }
            #endregion
        }

        /// <summary>
        /// 停止画点状物体
        /// </summary>
        public void stopDrawPoint()
        {
            drawpoint = false;
            bugsetting.btn_drawPoint.Enabled = true;
        }

        /// <summary>
        /// 停止画线状物体
        /// </summary>
        public void stopDrawLine()
        {
            drawline = false;
            routcount++;

            GMapRoute lines = new GMapRoute(currentDrawRoutepoints, routcount.ToString());
            lines.IsHitTestVisible = true;

            lines.Stroke.Color = bugsetting.btn_FillColor.BackColor;
            lines.Stroke.DashStyle = DashStyle.Solid;
            lines.Stroke.Width = bugsetting.trackBar1.Value;

            // A line of n points left n - 1 temporary segments, added last to currentOverlay; that
            // many routes are removed from the end. For example, 4 points gave 3 segments and 3
            // are removed. This holds only if nothing else added routes to that overlay while the
            // line was being drawn.
            for (int i = 0; i < currentDrawRoutepoints.Count - 1; i++)
            {
                currentOverlay.Routes.RemoveAt(currentOverlay.Routes.Count - 1);
            }

            currentOverlay.Routes.Add(lines);

            //加入树节点
            System.Windows.Forms.TreeNode n = treeView_layerManager.SelectedNode;
            n.Nodes.Add(new System.Windows.Forms.TreeNode("线"+routcount.ToString()));
            //加入属性表
            bugsetting.dataGridView5.Rows.Add();
            bugsetting.dataGridView5[0, routcount - 1].Value = (routcount).ToString();
            string s = null;
            // Writes "lng,lat,0 " for each point, the order used in KML coordinate strings.
            // Concatenating onto null gives a plain string, so the cell stays null only when the
            // route has no points.
            foreach (PointLatLng p in lines.Points)
            {
                s = s + p.Lng + "," + p.Lat + "," + "0 ";
            }
            bugsetting.dataGridView5[1, routcount - 1].Value = s;
            // Color is stored as its signed ARGB integer in text form, and width as the track bar
            // value.
            bugsetting.dataGridView5[7, routcount-1].Value = bugsetting.btn_FillColor.BackColor.ToArgb().ToString();
            bugsetting.dataGridView5[8, routcount - 1].Value = bugsetting.trackBar1.Value.ToString();
            // 导出所有测距直线 writes these points, one separator after each line.
            LinePoints.AddRange(currentDrawRoutepoints);
            LinePoints.Add(LineSpilt);
            // Resetting the lists and linepointcount lets the next line start with no segment
            // until its second click.
            currentDrawRoutepoints.Clear();
            linepointcount = 0;
            points1.Clear();
            bugsetting.btn_drawLine.Enabled = true;
        }
    }
}
