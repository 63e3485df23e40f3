/*
 * Hosts a GMap.NET map on a form and prepares it for the rest of the class. The constructor sets
 * the provider, cache mode, start position and zoom limits, hooks map, marker, shape, tile-cache
 * and mouse events, and stacks the overlays. It puts an arrow marker and a fly-to marker on the
 * top overlay and fills the layer tree, the provider and mode lists and one menu item per
 * provider. Clicking one of those items switches providers by name. insertPicToDataBase turns a
 * tile file path into cache coordinates and stores the bytes that GetPictureData reads.
 * MainMap_OnMarkerLeave undoes hover state that was recorded in the per-shape dictionaries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using WindowsApplication1;
namespace Map__text
{

    /// <summary>
    /// Summary description for mapcontrol.
    /// </summary>
    public partial class mapcontrol : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox textBoxCacheSize;
        /// <summary>
        /// Arrow marker created in the constructor at the starting map position and placed on the
        /// top overlay. Hit testing is off, so it never raises marker enter, leave or click events.
        /// </summary>
        GMap.NET.WindowsForms.Markers.GMarkerGoogle currentMarker;
        public bool isopenmatrix = false;
        public GMap.NET.WindowsForms.GMapOverlay currentOverlay;
        private GMap.NET.WindowsForms.GMapPolygon polygon;
        private Map_text.CustomMarkers.GMapMarkerRect CurentRectMarker;
        private bool isMouseDown;
        private PointLatLng start;
        private PointLatLng end;
        private PointLatLng temp;

        /// <summary>
        /// Red marker that also starts at the map's first position on the top overlay, beside
        /// currentMarker.
        /// </summary>
        GMarkerGoogle flytomarker;
        public 图层符号设置 bugsetting;

        public GMap.NET.WindowsForms.GMapControl MainMap;

        /// <summary>
        /// Overlay fields are readonly, so each name always refers to the same GMapOverlay. The
        /// constructor adds them to MainMap in the order routes, polygons, objects, top,
        /// temppoints, templines, temppolygons.
        /// </summary>
        readonly GMapOverlay top = new GMapOverlay("top");
        internal readonly GMapOverlay objects = new GMapOverlay("objects");
        internal readonly GMapOverlay routes = new GMapOverlay("routes");
        internal readonly GMapOverlay polygons = new GMapOverlay("polygons");
        internal readonly GMapOverlay temppoints = new GMapOverlay("temppoints");
        internal readonly GMapOverlay templines = new GMapOverlay("templines");
        internal readonly GMapOverlay temppolygons = new GMapOverlay("temppolygons");
        internal readonly GMapOverlay flash = new GMapOverlay("flash");

        private readonly Random rnd = new Random();

        private GMapMarker currentmapmarker;
        private GMapMarker minDistancePoint;
        private double minRouteLength = 0;
        public bool isreg = false;
        private System.Windows.Forms.TextBox textBoxLatCurrent;
        private System.Windows.Forms.TextBox textBoxLngCurrent;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxLat;
        private System.Windows.Forms.TextBox textBoxLng;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 标记导航终点ToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label 地图缓存量;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label 最初地图中心;

        public Map__text.CustomMarkers.GMapMarkerBS currentMarkerBS;
        private Map__text.CustomMarkers.GMapMarkerBS tempGMaprkerBS;
        public Map_text.CustomMarkers.GMapMarkerCircle currentMarkerCircle;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem 导出数据ToolStripMenuItem;
        public bool isMarkerEnter = false;
        private System.Windows.Forms.ToolStripMenuItem 导出所有标记点坐标ToolStripMenuItem;
        private GMap.NET.WindowsForms.GMapPolygon currentPolygon;
        private GMap.NET.WindowsForms.GMapRoute currentRoute;
        // The own fill and colours of each hovered polygon, route and rectangle, put back when the
        // pointer leaves.
        private Dictionary<GMapPolygon, Brush> hoverFills = new Dictionary<GMapPolygon, Brush>();
        private Dictionary<GMapRoute, Color> hoverColors = new Dictionary<GMapRoute, Color>();
        /// <summary>
        /// MainMap_OnMarkerLeave reads a rectangle's entry and then removes it, so an entry lasts
        /// only until the pointer leaves that rectangle.
        /// </summary>
        private Dictionary<Map_text.CustomMarkers.GMapMarkerRect, Color> hoverRectColors = new Dictionary<Map_text.CustomMarkers.GMapMarkerRect, Color>();
        public bool drawline = false;
        public int linepointcount = 0;
        public int routcount = 0;
        public int pointcount = 0;
        public int polygoncount = 0;
        public int tempRouteCount = 0;
        public System.Data.DataTable draw_pointDt;
        private System.Windows.Forms.ToolStripMenuItem 导出所有多边形ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出所有测距直线ToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导入ToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem 属性ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 属性ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 导出当前点ToolStripMenuItem;
        private System.Windows.Forms.Button button4;
        public bool isdrawingpoint = false;
        public bool isdrawingline = false;
        public bool isdrawingpolygon = false;
        private System.Windows.Forms.Timer timer1;
        private int i;
        public CustomMarkers1.GMapMarkerCircle currentDrawingCircle;
        public bool isDrawCircle = false;
        public bool isDrawingCircle = false;
        public bool isDrawRect = false;
        public bool isDrawingRect = false;
        public Map_text.CustomMarkers.GMapMarkerRect currentDrawingRect;
        private GMap.NET.WindowsForms.GMapPolygon circlePolygon;
        private ComboBox comboBoxMode;
        private Label label3;
        private int currentnumber = 0;
        private ComboBox comboBoxMapType;
        private Label label8;
        private int previousnumber = 0;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private GroupBox groupBox8;
        private GroupBox groupBox7;
        private Button buttonExportToGpx;
        private DateTimePicker MobileLogTo;
        private DateTimePicker MobileLogFrom;
        private Button button19;
        private Button buttonSetEnd;
        private Button buttonSetStart;
        private Button button21;
        private GroupBox groupBox5;
        private CheckBox checkBoxDebug;
        private CheckBox checkBoxCanDrag;
        private CheckBox checkBoxCurrentMarker;
        private GroupBox groupBox3;
        private Label label11;
        private TextBox textBoxGeo;
        private Button button25;
        private Label label12;
        private Label label13;
        private TextBox textBox4;
        private TextBox textBox5;
        private bool isxy = false;
        private bool jjms;
        private GMapMarker currentFlight;
        private PointLatLng lastPosition;
        private int lastZoom;
        private int k;
        private int j;
        private int TotolNum;
        private TabPage tabPage3;
        private Button button26;
        private TableLayoutPanel tableLayoutPanel1;
        private Button button27;
        private CheckBox checkBoxUseGeoCache;
        private TextBox textBoxMemory;
        private CheckBox checkBoxUseRouteCache;
        private Button button28;
        private Button button29;
        private Label label10;
        private Button button30;
        private Label label9;
        private Button button34;
        private Button button35;
        private Button button36;
        private Button button1;
        private Button button2;
        private TabPage tabPage4;
        private TextBox textBoxrouteCount;
        private Label label6;
        private TextBox textBoxMarkerCount;
        private Label label14;
        private Label label16;
        private TextBox textBoxCacheStatus;
        private GroupBox groupBox2;
        private GroupBox groupBox6;
        private TabPage tabPage5;
        private Label label17;
        private Label label15;
        private TextBox currentmouselat;
        private TextBox currentmouselon;
        private TextBox currentzoom;
        private Label label18;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 地图下载ToolStripMenuItem;
        private ToolStripMenuItem 地图下载ToolStripMenuItem1;
        private ToolStripMenuItem 添加图层ToolStripMenuItem;
        private ToolStripMenuItem 最短路径算法ToolStripMenuItem;
        private ToolStripMenuItem 交接模式ToolStripMenuItem;
        private ToolStripMenuItem 吸引绘图ToolStripMenuItem;
        private ToolStripMenuItem 保存矩阵ToolStripMenuItem;
        private ToolStripMenuItem 打开矩阵ToolStripMenuItem;
        private ToolStripMenuItem 打开坐标ToolStripMenuItem;
        private ToolStripMenuItem 计算ToolStripMenuItem;
        private GroupBox groupBox9;
        private TextBox gpsrouteend;
        private TextBox gpsroutestart;
        private Label label4;
        private Label label19;
        private TextBox textBox1;
        private Button button3;
        private Button button43;
        private Button button40;
        private Button button41;
        private Button button42;
        private Button button38;
        private Button button39;
        private Button button31;
        private Button button32;
        private Button button37;
        private int tLong = 0;
        private string kmltext;
        private string pointplacemarktxt = "";
        private string mobileGpsLog = string.Empty;
        private Button button22;
        private Button button23;
        private Button button24;
        private Button button18;
        private Button button20;
        private Button button17;
        private Button button10;
        private Button button15;
        private Button button16;
        private ToolStripMenuItem kMLEXCEL相互转换ToolStripMenuItem;
        private ToolStripMenuItem kML转EXCELToolStripMenuItem;
        private ToolStripMenuItem eXCELToolStripMenuItem;
        private bool shouldreturn = false;
        private ToolStripMenuItem 帮助ToolStripMenuItem;
        private ToolStripMenuItem 官方主页ToolStripMenuItem;
        private ToolStripMenuItem 联系QQToolStripMenuItem;
        private ToolStripMenuItem 淘宝购买ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem 数据处理工具箱ToolStripMenuItem;
        private ToolStripMenuItem 地图控制工具箱ToolStripMenuItem;
        private ToolStripMenuItem 缓存控制工具箱ToolStripMenuItem;
        private ToolStripMenuItem 地图状态ToolStripMenuItem;
        private ToolStripMenuItem kML转换ToolStripMenuItem;
        private string kmlpath = null;
        private string tooltiptexttemp = "";
        private bool xyht = false;
        private ToolStripMenuItem 标记导航起始ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem 更新ToolStripMenuItem;
        private ToolStripMenuItem 检测更新ToolStripMenuItem;
        private ToolStripMenuItem 谷歌3D地球模式ToolStripMenuItem;
        private ToolStripMenuItem 谷歌地球模式ToolStripMenuItem;
        private string outputtext = "";
      
        private ToolStripMenuItem 马上注册ToolStripMenuItem;
        private ToolStripMenuItem qQ群289388350ToolStripMenuItem;
        private ToolStripMenuItem qQ群ToolStripMenuItem;
        private ToolStripMenuItem qQ群139019602ToolStripMenuItem;
        int from = 0;
        int enda = 0;

        int calculate = 0;
        string[] a = null;
        string[] c = null;
        int m = 0;
        private ToolStripMenuItem 超强影像处理ToolStripMenuItem;
        private ToolStripMenuItem 预留功能ToolStripMenuItem;
        private ToolStripMenuItem 正在开发中ToolStripMenuItem;
        private ToolStripMenuItem 文件ToolStripMenuItem;
        private ToolStripMenuItem 打开ToolStripMenuItem;
        private ToolStripMenuItem 打开GPSToolStripMenuItem;
        private ToolStripMenuItem 打开gpsdToolStripMenuItem;
        private bool drawgpsroutestart = false;
        private bool drawgpsrouteend = false;
        private GMapMarker m1;
        private GMapMarker m2;
        private string kmlfile;
        public bool drawpoint = false;
        private ToolStripMenuItem 在线地图1ToolStripMenuItem;
        private string kmltxt;
        public bool drawpolygon = false;
        private TabPage tabPage6;
        private TreeView treeView_layerManager;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem 删除ToolStripMenuItem2;
        private ToolStripMenuItem 显示ToolStripMenuItem;
        private ToolStripMenuItem 隐藏ToolStripMenuItem;
        private ToolStripMenuItem 鼠标勾绘ToolStripMenuItem;
        private TextBox textBox6;
        private Button button44;
        private string datapath;
        private Label label5;
        private Button button45;
        private ToolStripMenuItem 导出所有图层所有点ToolStripMenuItem;
        private ToolStripMenuItem 导出所有线为kmlToolStripMenuItem;
        private ToolStripMenuItem 导出所有图层所有面ToolStripMenuItem;
        private ToolStripMenuItem 保存当前视图ToolStripMenuItem;
        private GroupBox groupBox4;
        private Label label21;
        private Label label20;
        private Button button11;
        private Button button7;
        private Button button14;
        private TextBox textBox3;
        private TextBox textBox2;
        private Button button8;
        private Button button12;
        private Button button13;
        private Button button46;
        private Button button33;
        private Button button6;
        private Button button5;
        private ToolStripMenuItem gPS相片转谷歌ToolStripMenuItem;
        /// <summary>
        /// Runs as a field initializer before the constructor body. It opens HKCU\SOFTWARE for
        /// writing and creates two nested subkeys, or opens them if they already exist, once for
        /// each form instance.
        /// </summary>
        private Microsoft.Win32.RegistryKey retkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE", true).CreateSubKey("txzdqrj").CreateSubKey("txzdqrj.INI");
        private Button button9;
        private ToolStripMenuItem 清空当前图层ToolStripMenuItem;
        private ToolStripMenuItem 清空所有图层ToolStripMenuItem;
        private ToolStripMenuItem 复制鼠标当前坐标ToolStripMenuItem;
        private string[] usbserailnumberList = new string[20] {"F3B9ECC2",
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
"20131230001636C"
};

        /// <summary>
        /// Square matrix of side length. It is allocated here and filled cell by cell in the
        /// constructor.
        /// </summary>
        private double[,] G = new double[length, length];

        GMapRoute rttemp = new GMapRoute("temprout");

        private bool UserAcceptedLicenseOnce = true;
        private ArrayList cur = new ArrayList();
        private BackgroundWorker flightWorker = new BackgroundWorker();
        private bool firstLoadFlight = true;

        private List<PointLatLng> points = new List<PointLatLng>();
        public List<PointLatLng> currentDrawRoutepoints = new List<PointLatLng>();
        public List<PointLatLng> currentDrawPolygonpoints = new List<PointLatLng>();
        public List<PointLatLng> points1 = new List<PointLatLng>();
        private List<PointLatLng> points2 = new List<PointLatLng>();
        private List<PointLatLng> points3 = new List<PointLatLng>();
        private List<PointLatLng> points4 = new List<PointLatLng>();
        private List<PointLatLng> pointstemp = new List<PointLatLng>();
        private List<PointLatLng> PolyPoints = new List<PointLatLng>();
        private PointLatLng PolySpilt = new PointLatLng(0, 0);
        private GMapOverlay polyOverlay = new GMapOverlay("polygons");
        private List<PointLatLng> LinePoints = new List<PointLatLng>();
        private PointLatLng LineSpilt = new PointLatLng(0, 0);
        private photo2kml.SoftReg sr = new photo2kml.SoftReg();

        KML转换类 KM = new WindowsApplication1.KML转换类();

        读取EXCEL.creatsimplepointarray cr = new 读取EXCEL.creatsimplepointarray();
        private List<PointLatLng> MarkerPoints = new List<PointLatLng>();
        public bool isTreeViewContainString = true;
        private GMarkerGoogle[] MarkerShuzu = new GMarkerGoogle[100];
        private ToolStripMenuItem 地图无法显示ToolStripMenuItem;
        private ToolStripMenuItem 更新Host文件ToolStripMenuItem;
        private ToolStripMenuItem 联系作者ToolStripMenuItem;



        private DataGridView tempdgv = new DataGridView();
        /// <summary>
        /// Built from the startup folder and the platform separator. For example, a StartupPath of
        /// C:\App gives C:\App\大奇地图转点设置.ini.
        /// </summary>
        public string inifile = Application.StartupPath + Path.DirectorySeparatorChar +  "大奇地图转点设置.ini";

        private 纠偏算法待测试 jp = new 纠偏算法待测试();
        Gps mgps = new Gps(0, 0);
        ColorConverter colorconver = new ColorConverter();

        private ToolStripMenuItem dQGIS2015系列ToolStripMenuItem;

        /// <summary>
        /// Shared Click handler for the per-provider menu items built in the constructor. It
        /// compares the clicked item's text with every provider name and assigns each match, so if
        /// two providers share a name the later one wins, and if none match the provider stays as
        /// it was. The cast sits inside the loop, so a sender that is not a ToolStripMenuItem
        /// throws InvalidCastException, but only when the provider list is non-empty.
        /// </summary>
        private void tm_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < GMapProviders.List.Count; index++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                if (item.Text == GMapProviders.List[index].Name)
                {
                    MainMap.MapProvider = GMapProviders.List[index];
                }
            }
        }

        /// <summary>
        /// Everything after InitializeComponent reads MainMap, the text boxes, the track bar and
        /// the menus as already existing, so that call has to stay first.
        /// </summary>
        public  mapcontrol()
        {
            //
            // Required for Windows Form Designer support
            //


            InitializeComponent();

            //
            // Add any constructor code after InitializeComponent call
            //



            this.MainMap.MapProvider = GMapProviders.GoogleSatelliteMap;
            // ServerAndCache reads a tile from the cache when it is there and otherwise fetches it
            // from the server and stores it, so tiles seen once can be shown again from the cache.
            this.MainMap.Manager.Mode = AccessMode.ServerAndCache;
            //首次地图中心
            this.MainMap.Position = new PointLatLng(30.505, 114.397);
            //地图层次限制
            this.MainMap.MinZoom = 1;
            // Zoom is limited to the range 1 to 19, and the starting zoom of 10 set next falls
            // inside it.
            this.MainMap.MaxZoom = 19;
            //初始地图层次
            this.MainMap.Zoom = 10;
            this.MainMap.Dock = DockStyle.None;

            this.MainMap.MarkersEnabled = true;
            this.MainMap.DragButton = System.Windows.Forms.MouseButtons.Left;
            // These styles apply to the form itself, not to MainMap. Together they make the form
            // repaint fully on resize and paint through a double buffer.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |ControlStyles.OptimizedDoubleBuffer, true);
            // map events
            this.MainMap.OnPositionChanged += new PositionChanged(MainMap_OnPositionChanged);
            // Each subscription is made once, here. Adding the same handler again elsewhere would
            // make it run twice per event.
            this.MainMap.OnTileLoadComplete += new TileLoadComplete(MainMap_OnTileLoadComplete);
            this.MainMap.OnMapZoomChanged += new MapZoomChanged(MainMap_OnMapZoomChanged);
            this.MainMap.OnMarkerClick += new MarkerClick(MainMap_OnMarkerClick);
            this.MainMap.OnMarkerEnter += new MarkerEnter(MainMap_OnMarkerEnter);
            this.MainMap.OnMarkerLeave += new MarkerLeave(MainMap_OnMarkerLeave);
            this.MainMap.OnPolygonEnter += new PolygonEnter(MainMap_OnPolygonEnter);
            this.MainMap.OnPolygonLeave += new PolygonLeave(MainMap_OnPolygonLeave);
            this.MainMap.OnRouteEnter += new RouteEnter(MainMap_OnRouteEnter);
            this.MainMap.OnRouteLeave += new RouteLeave(MainMap_OnRouteLeave);
            //地图缓存方面时间控制，类的创建
            this.MainMap.Manager.OnTileCacheComplete += new TileCacheComplete(MainMap_OnTileCacheComplete);
            this.MainMap.Manager.OnTileCacheStart += new TileCacheStart(OnTileCacheStart);
            this.MainMap.Manager.OnTileCacheProgress += new TileCacheProgress(OnTileCacheProgress);

            this.MainMap.MouseMove += new MouseEventHandler(MainMap_MouseMove);
            this.MainMap.MouseDown += new MouseEventHandler(MainMap_MouseDown);
            this.MainMap.MouseUp += new MouseEventHandler(MainMap_MouseUp);

            this.MainMap.MouseDoubleClick += new MouseEventHandler(MainMap_MouseDoubleClick);

            // Invariant culture always writes a dot as the decimal separator, so 30.505 never
            // shows as 30,505 under a comma locale.
            textBoxLat.Text = MainMap.Position.Lat.ToString(CultureInfo.InvariantCulture);
            textBoxLng.Text = MainMap.Position.Lng.ToString(CultureInfo.InvariantCulture);
            // The track bar holds zoom times 100, so the zoom range 1 to 19 becomes 100 to 1900.
            // Zoom 10 sits at 1000, and a tick marks each whole zoom level.
            trackBar1.Minimum = MainMap.MinZoom * 100;
            trackBar1.Maximum = MainMap.MaxZoom * 100;
            trackBar1.TickFrequency = 100;

            // add custom layers
            this.MainMap.Overlays.Add(this.routes);
            // Overlays are added in this order, and the layer tree and Overlays[0] below rely on
            // that same order.
            this.MainMap.Overlays.Add(this.polygons);
            this.MainMap.Overlays.Add(this.objects);
            this.MainMap.Overlays.Add(this.top);
            this.MainMap.Overlays.Add(this.temppoints);
            this.MainMap.Overlays.Add(this.templines);
            this.MainMap.Overlays.Add(this.temppolygons);

            // Only the routes overlay's route list and the objects overlay's marker list report
            // changes. Markers added to top or to the temporary overlays do not reach
            // Markers_CollectionChanged.
            this.routes.Routes.CollectionChanged += new GMap.NET.ObjectModel.NotifyCollectionChangedEventHandler(Routes_CollectionChanged);
            this.objects.Markers.CollectionChanged += new GMap.NET.ObjectModel.NotifyCollectionChangedEventHandler(Markers_CollectionChanged);


            GMapOverlay myOverlay1 = new GMapOverlay("myOverlay1");

            // marker
            currentMarker = new GMarkerGoogle(MainMap.Position, GMarkerGoogleType.arrow);
            // The tooltip uses current-culture formatting, unlike the invariant text in textBoxLat
            // and textBoxLng.
            currentMarker.ToolTipText = currentMarker.Position.Lat.ToString() + " " + currentMarker.Position.Lng.ToString();
            currentMarker.IsHitTestVisible = false;

            // Both markers start at 30.505, 114.397, the position set a few lines earlier, because
            // MainMap.Position is read after that assignment.
            top.Markers.Add(currentMarker);
            flytomarker = new GMarkerGoogle(MainMap.Position, GMarkerGoogleType.red);
            top.Markers.Add(flytomarker);

            MainMap.DisableFocusOnMouseEnter = true;

            // As the main window's Form1_Load: the layers listed, the first one current, the map
            // type and mode lists and one 在线地图 item per provider.
            foreach (GMapOverlay val in MainMap.Overlays)
            {
                // One tree node per overlay, in overlay order, so Nodes[k] names Overlays[k].
                treeView_layerManager.Nodes.Add(val.Id);
            }
            // Overlays[0] and Nodes[0] describe the same layer because the nodes were added in
            // overlay order. Seven overlays were added above, so neither index is empty.
            currentOverlay = MainMap.Overlays[0];
            treeView_layerManager.SelectedNode = treeView_layerManager.Nodes[0];
            label5.Text = "当前图层为:" + MainMap.Overlays[0].Id;
            // ValueMember is set before DataSource, so the provider list is bound by Name from the
            // start.
            comboBoxMapType.ValueMember = "Name";
            comboBoxMapType.DataSource = GMapProviders.List;
            comboBoxMode.DataSource = Enum.GetValues(typeof(AccessMode));
            // Selects the global GMaps.Instance mode in the list, which is read separately from
            // the MainMap.Manager.Mode assignment above.
            comboBoxMode.SelectedItem = GMaps.Instance.Mode;

            // The loop variable i is local and hides the field named i inside the loop.
            for (int i = 0; i < GMapProviders.List.Count; i++)
            {
                ToolStripMenuItem tsmi = new ToolStripMenuItem(GMapProviders.List[i].Name);
                // Every generated item shares tm_Click, which identifies the provider from the
                // item's own text.
                tsmi.Click += new EventHandler(tm_Click);
                在线地图1ToolStripMenuItem.DropDownItems.Add(tsmi);
            }
            // Every entry of G starts as 2000 (no road), as in the matrix files; roads are then
            // set by a matrix file or by the link mode.
            for (int i = 0; i < length; i++)
            {
                // Nested loops fill all length × length cells.
                for (int j = 0; j < length; j++)
                {
                    G[i, j] = 2000;
                }
            }

        }

        /// <summary>
        /// 插入图片数据到缓存数据库
        /// </summary>
        /// <param name="picPath">瓦片图片路径</param>
        public void insertPicToDataBase(string picPath)
        {
            // The path must split on backslashes into at least three trailing parts: zoom, x, then
            // y followed by .png. A non-number in any of them throws FormatException, and fewer
            // than three parts throws IndexOutOfRangeException.
            string[] arrPicPath = picPath.Split('\\');

            int zoom = Convert.ToInt32(arrPicPath[arrPicPath.Length - 3]);

            GPoint p = new GPoint();
            p.X = Convert.ToInt32(arrPicPath[arrPicPath.Length - 2]);
            // The tile row is counted from the bottom in the file name, so it is flipped to a row
            // counted from the top. For example, if the projection's tile matrix is 4096 tiles
            // high at zoom 12 and the file is 2700.png, the row becomes 4096 - 2700 - 1 = 1395.
            GSize maxOfTiles = MainMap.MapProvider.Projection.GetTileMatrixSizeXY(zoom);
            // Only .png is removed from the name. Any other extension is left in the text and
            // makes Convert.ToInt32 throw.
            p.Y = maxOfTiles.Height - Convert.ToInt32((arrPicPath[arrPicPath.Length - 1]).Replace(".png", "")) - 1;

            // The file's bytes are stored in the primary cache under the x and row worked out
            // above and the zoom from the path.
            MainMap.Manager.PrimaryCache.PutImageToCache(GetPictureData(picPath), 253259331, p, zoom);

        }

        /// <summary>
        /// 得到图片的二进制数据
        /// </summary>
        /// <param name="imagePath">图片的路径</param>
        /// <returns>返回byte[]类型数据</returns>
        public byte[] GetPictureData(string imagePath)
        {
            // The file is opened with FileMode.Open for reading, so a missing file throws
            // FileNotFoundException and a read-only one is read. If Read throws, the stream is not
            // closed, because there is no using or finally block.
            FileStream fs = new FileStream(imagePath, FileMode.Open, FileAccess.Read);
            byte[] byteData = new byte[fs.Length];
            fs.Read(byteData, 0, byteData.Length);
            fs.Close();
            return byteData;
        }




        //添加坐标标记点
        public void AddMarker(double lat, double lng)
        {
            //以经纬度新建一个地图点
            GMapMarker m_group = new GMarkerGoogle(new PointLatLng(lat, lng), GMarkerGoogleType.blue_small);

            //加载注释以及弹出气泡
            Map_text.CustomMarkers.GMapMarkerRect rec = new Map_text.CustomMarkers.GMapMarkerRect(m_group.Position);
            // The rectangle marker sits at the same point as the pin and gets a tooltip bound to
            // itself.
            rec.ToolTip = new GMapToolTip(rec);



            //把点和注释加入到objects对象中
            objects.Markers.Add(m_group);
            // Two adds to objects mean Markers_CollectionChanged runs twice for each AddMarker
            // call.
            objects.Markers.Add(rec);

            // Centres the map on the new pin. Setting Position raises the OnPositionChanged
            // handler hooked in the constructor.
            MainMap.Position = m_group.Position;
        }


        //鼠标离开标记点事件
        void MainMap_OnMarkerLeave(GMapMarker item)
        {
            // Any GMapMarkerBS leaving clears currentMarkerBS, whichever BS marker was current.
            if (item is Map__text.CustomMarkers.GMapMarkerBS)
            {
                currentMarkerBS = null;
            }

            // The checks are separate ifs, not else-ifs, so each matching branch runs on its own.
            if (item is Map_text.CustomMarkers.GMapMarkerRect)
            {
                // The highlight is cleared on leave. When the pointer exits, the pen gets its own
                // colour back and the tracked marker is dropped.
                CurentRectMarker = null;
                Map_text.CustomMarkers.GMapMarkerRect rc = item as Map_text.CustomMarkers.GMapMarkerRect;
                // The dictionary indexer throws KeyNotFoundException unless a colour for rc was
                // stored before the pointer left. Removing the entry afterwards keeps one stored
                // colour per hovered rectangle.
                rc.Pen.Color = hoverRectColors[rc];
                hoverRectColors.Remove(rc);
            }
            if (item is CustomMarkers1.GMapMarkerCircle)
            {
                CustomMarkers1.GMapMarkerCircle circle = item as CustomMarkers1.GMapMarkerCircle;
                // The circle's fill is set to red rather than restored from a stored value, and
                // the circle being drawn is no longer tracked.
                circle.Fill = Brushes.Red;
                currentDrawingCircle = null;
            }
        }

        /// <summary>
        /// Empty load handler. All setup happens in the constructor.
        /// </summary>
        private void MainMap_Load(object sender, EventArgs e)
        {
        }

    }
}
