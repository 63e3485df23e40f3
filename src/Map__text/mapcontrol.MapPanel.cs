/*
 * Event handlers for the map form. They drive the GMap.NET control: moving and reloading the map,
 * switching its provider and cache mode, saving screenshots, loading GPX and mobile gps log tracks
 * into the routes overlay, routing between start and end, prefetching tiles and clearing the
 * cache. Several handlers only set drawing flags (drawpoint, drawline, drawpolygon,
 * drawgpsroutestart/end, jjms, xyht) that the rest of the class shares. The coordinate loader
 * fills the objects overlay, whose marker order the matrix loader uses as node indices, so
 * coordinates must be opened before a matrix. The KML loader stores the text in kmltxt, which the
 * KM conversion buttons below read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using Map__text;
using System.Text;
using System.Media;
using System.Windows.Forms;
using System.Xml.Serialization;
using Demo.WindowsForms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Map_text.CustomMarkers;
using EARTHLib;
using ADOX;
using ADODB;
using XmlExplorer.Controls;

namespace Map__text
{
    public partial class mapcontrol : Form
    {

        /// <summary>
        /// Centers the map on the typed latitude and longitude. Parsing uses the invariant culture,
        /// so the decimal separator is always a dot. Any parse error leaves the position unchanged
        /// and shows the exception message.
        /// </summary>
        void button26_Click(object sender, EventArgs e)
        {
            try
            {
                double lat = double.Parse(textBoxLat.Text, CultureInfo.InvariantCulture);
                double lng = double.Parse(textBoxLng.Text, CultureInfo.InvariantCulture);
                MainMap.Position = new PointLatLng(lat, lng);
            }
            catch (Exception ex)
            {
                MessageBox.Show("incorrect coordinate format: " + ex.Message);
            }
        }

        /// <summary>
        /// Redraws the current view by loading its tiles again, for example after a mode or
        /// provider change.
        /// </summary>
        void button25_Click(object sender, EventArgs e)
        {
            MainMap.ReloadMap();
        }

        /// <summary>
        /// Applies the provider picked in comboBoxMapType. On the first close only, it reads
        /// License.txt from the application base directory if it exists, keeping the text from the
        /// first "License" onward. It then marks the license as accepted and appends the user name
        /// and time to the window title. If the file is missing, the flag is set without any title
        /// change.
        /// </summary>
        void comboBoxMapType_DropDownClosed(object sender, EventArgs e)
        {

            #region License

            if (!UserAcceptedLicenseOnce)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "License.txt"))
                {
                    string licTxt = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "License.txt");
                    int pFrom = licTxt.IndexOf("License");
                    string lic = licTxt.Substring(pFrom);

                    UserAcceptedLicenseOnce = true;

                    Text += " - license accepted by " + Environment.UserName + " at " + DateTime.Now;
                }
                else
                {
                    UserAcceptedLicenseOnce = true;
                }
            }
            #endregion

            // The `as` cast yields null when the selected item is not a GMapProvider.
            if (UserAcceptedLicenseOnce)
            {

                MainMap.MapProvider = comboBoxMapType.SelectedItem as GMapProvider;
            }
            else
            {
                MainMap.MapProvider = GMapProviders.OpenStreetMap;
                comboBoxMapType.SelectedItem = MainMap.MapProvider;
            }
        }

        void comboBoxMode_DropDownClosed(object sender, EventArgs e)
        {
            // SelectedValue is cast straight to AccessMode, so the combo's data source must supply
            // AccessMode values (server only, server and cache, cache only). The reload makes the
            // visible tiles follow the new mode at once.
            GMaps.Instance.Mode = (AccessMode)comboBoxMode.SelectedValue;

            MainMap.ReloadMap();
        }

        void checkBoxDebug_CheckedChanged(object sender, EventArgs e)
        {
            // Tile grid lines draw each tile's border, which helps when checking how tiles load.
            MainMap.ShowTileGridLines = checkBoxDebug.Checked;
        }

        void checkBoxCurrentMarker_CheckedChanged(object sender, EventArgs e)
        {
            currentMarker.IsVisible = checkBoxCurrentMarker.Checked;
        }

        void checkBoxCanDrag_CheckedChanged(object sender, EventArgs e)
        {
            MainMap.CanDragMap = checkBoxCanDrag.Checked;
        }

        /// <summary>
        /// Opens the StaticImage window, non-modal and owned by this form, so it stays in front of
        /// it. It gets the live map control.
        /// </summary>
        void button23_Click(object sender, EventArgs e)
        {
            #region StaticImage


            StaticImage form = new StaticImage(MainMap);
            form.Owner = this;
            form.Show();
            #endregion

        }

        /// <summary>
        /// Saves a PNG of the map. ToImage is called before the dialog opens, so the picture shows
        /// the view at the moment of the click. The using block disposes the image whether or not
        /// the user saves. A null image means no dialog is shown.
        /// </summary>
        void button24_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog sf = new SaveFileDialog())
                {
                    sf.Filter = "PNG (*.png)|*.png";
                    sf.FileName = "GMap.NET image";

                    Image img = MainMap.ToImage();
                    if (img != null)
                    {
                        using (img)
                        {
                            if (sf.ShowDialog() == DialogResult.OK)
                            {
                                img.Save(sf.FileName);
                                MessageBox.Show("Image saved: " + sf.FileName, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Image failed to save: " + ex.Message, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Imports a GPX file. Each track (trk) becomes one route built from the points of all its
        /// segments in order, so consecutive segments are joined by a straight line.
        /// </summary>
        void button22_Click(object sender, EventArgs e)
        {
            #region -- gpx load --

            using (FileDialog fileDlg = new OpenFileDialog())
            {
                fileDlg.CheckPathExists = true;
                // CheckFileExists is off, so a typed name of a missing file gets through and
                // File.ReadAllText throws. The catch below then reports it as a warning.
                fileDlg.CheckFileExists = false;
                fileDlg.AddExtension = true;
                fileDlg.DefaultExt = "gpx";
                fileDlg.ValidateNames = true;
                fileDlg.Title = "GMap.NET: open gpx log";
                fileDlg.Filter = "gpx files (*.gpx)|*.gpx";
                fileDlg.FilterIndex = 1;
                fileDlg.RestoreDirectory = true;

                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string xml = File.ReadAllText(fileDlg.FileName);
                        
                        var file = GMaps.Instance.DeserializeGPX(xml);

                        if (file != null)
                        {
                            if (file.trk.Length > 0)
                            {
                                foreach (var t in file.trk)
                                {
                                    List<PointLatLng> pnts = new List<PointLatLng>();

                                    foreach (var tt in t.trkseg)
                                    {
                                        foreach (var ttt in tt.trkpt)
                                        {
                                            // GPX latitude and longitude are cast to double for
                                            // PointLatLng.
                                            pnts.Add(new PointLatLng((double)ttt.lat, (double)ttt.lon));
                                        }
                                    }

                                    GMapRoute r = new GMapRoute(pnts, string.Empty);
                                    // Alpha 144 out of 255 makes the red track partly see-through.
                                    // With width 5 and dash-dot, it stands apart from the plain
                                    // routes drawn by other loaders.
                                    r.Stroke = new Pen(Color.FromArgb(144, Color.Red));
                                    r.Stroke.Width = 5;
                                    r.Stroke.DashStyle = DashStyle.DashDot;
                                    routes.Routes.Add(r);
                                }

                                // Null as overlay id makes the map fit the routes of all overlays,
                                // not only this one. This only runs when the file has at least one
                                // track.
                                MainMap.ZoomAndCenterRoutes(null);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error importing gpx: " + ex.Message, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Arms a start-point pick: the point, line and polygon flags are cleared and only the
        /// start flag is set. drawgpsrouteend is left as it is.
        /// </summary>
        void buttonSetStart_Click(object sender, EventArgs e)
        {
            drawpoint = false;
            drawline = false;
            drawpolygon = false;
            drawgpsroutestart = true;
        }

        /// <summary>
        /// Same as the start button, but for the end point; drawgpsroutestart is left as it is.
        /// </summary>
        void buttonSetEnd_Click(object sender, EventArgs e)
        {
            drawpoint = false;
            drawline = false;
            drawpolygon = false;
            drawgpsrouteend = true;
        }

        /// <summary>
        /// Asks for a route from start to end. It uses the current provider when it implements
        /// RoutingProvider, with highways allowed, no walking mode and the zoom truncated to int. A
        /// null route means nothing is drawn or added.
        /// </summary>
        void button21_Click(object sender, EventArgs e)
        {
            #region -- route --
            RoutingProvider rp = MainMap.MapProvider as RoutingProvider;
            if (rp == null)
            {
                rp = GMapProviders.GoogleMap; // use google if provider does not implement routing
            }
            MapRoute route = rp.GetRoute(start,end, false, false, (int)MainMap.Zoom);
            if (route != null)
            {

                // add route
                GMapRoute r = new GMapRoute(route.Points, route.Name);
                // Hit-test visibility lets the route receive mouse events on the map.
                r.IsHitTestVisible = true;

                routes.Routes.Add(r);



                // add route start/end marks
                objects.Markers.Add(m1);
                objects.Markers.Add(m2);

                // Puts a yellow dot on every vertex of the route. A route with 200 points adds 200
                // markers to objects, besides m1 and m2, which are added on each successful call.
                foreach (PointLatLng p in r.Points)
                {
                    GMapMarker m = new GMarkerGoogle(p, GMarkerGoogleType.yellow_dot);
                    objects.Markers.Add(m);
                }

                MainMap.ZoomAndCenterRoute(r);


            }
            #endregion
        }

        /// <summary>
        /// Loads a mobile gps log (.gpsd). Existing routes of every source are cleared first. The
        /// path is kept in mobileGpsLog, which the GPX export reads later. The map zooms only if at
        /// least one route was built.
        /// </summary>
        void button19_Click(object sender, EventArgs e)
        {
            #region files
            using (FileDialog fileDlg = new OpenFileDialog())
            {
                fileDlg.CheckPathExists = true;
                fileDlg.CheckFileExists = false;
                fileDlg.AddExtension = true;
                fileDlg.DefaultExt = "gpsd";
                fileDlg.ValidateNames = true;
                fileDlg.Title = "GMap.NET: open gps log generated in your windows mobile";
                fileDlg.Filter = "GMap.NET gps log DB files (*.gpsd)|*.gpsd";
                fileDlg.FilterIndex = 1;
                fileDlg.RestoreDirectory = true;

                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    routes.Routes.Clear();

                    mobileGpsLog = fileDlg.FileName;
                    AddGpsMobileLogRoutes(fileDlg.FileName);

                    if (routes.Routes.Count > 0)
                    {
                        MainMap.ZoomAndCenterRoutes(null);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Turns the log into routes. Stuff.GetRoutesFromMobileLog returns a sequence of point
        /// lists within the optional time window, and each list becomes one unnamed route. Any
        /// exception is shown as its bare message and the routes added before it stay.
        /// </summary>
        void AddGpsMobileLogRoutes(string file)
        {
           
            try
            {
                DateTime? from = null;
                DateTime? to = null;

                if (MobileLogFrom.Checked)
                {
                    // Checked reflects the picker's check box; unchecked means no lower bound. The
                    // picker value is taken as local time and converted to UTC before the query.
                    from = MobileLogFrom.Value.ToUniversalTime();
                }

                if (MobileLogTo.Checked)
                {
                    to = MobileLogTo.Value.ToUniversalTime();
                }

                IEnumerable<List<GpsLog>> routesLog = Stuff.GetRoutesFromMobileLog(file, from,   to, 3.3);

                if (routes != null)
                {
                    List<PointLatLng> pnts = new List<PointLatLng>();
                    // Copying into a list runs the enumeration once, before any route is built.
                    List<List<GpsLog>> l = new List<List<GpsLog>>(routesLog);
                    foreach (var r in l)
                    {
                        // One points list is reused: it is cleared and refilled for every returned
                        // list.
                        pnts.Clear();

                        foreach (var ri in r)
                        {
                            pnts.Add(ri.Position);
                        }

                        GMapRoute route = new GMapRoute(pnts, "");
                        routes.Routes.Add(route);
                    }
                    l.Clear();
                    l = null;
                    pnts.Clear();
                    pnts = null;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        /// <summary>
        /// Exports the mobile log as GPX. It queries mobileGpsLog again with the current from/to
        /// pickers, so changing them after loading changes what is exported. The success message
        /// shows only when ExportGPX returns true.
        /// </summary>
        void buttonExportToGpx_Click(object sender, EventArgs e)
        {
            #region gpx save
            try
            {
                using (SaveFileDialog sf = new SaveFileDialog())
                {
                    sf.Filter = "GPX (*.gpx)|*.gpx";
                    sf.FileName = "mobile gps log";

                    DateTime? from = null;
                    DateTime? to = null;

                    if (MobileLogFrom.Checked)
                    {
                        from = MobileLogFrom.Value.ToUniversalTime();
                        // The bounds are added to the suggested file name as yyyy-MM-dd HH-mm.
                        // Hyphens stand in for colons, which Windows file names cannot contain.
                        sf.FileName += " from " + MobileLogFrom.Value.ToString("yyyy-MM-dd HH-mm");
                    }

                    if (MobileLogTo.Checked)
                    {
                        to = MobileLogTo.Value.ToUniversalTime();
                        sf.FileName += " to " + MobileLogTo.Value.ToString("yyyy-MM-dd HH-mm");
                    }

                    if (sf.ShowDialog() == DialogResult.OK)
                    {
                        IEnumerable<List<GpsLog>> routesLog = Stuff.GetRoutesFromMobileLog(mobileGpsLog, from,  to, 3.3);

                        if (routesLog != null && MainMap.Manager.ExportGPX(routesLog, sf.FileName))
                        {
                            MessageBox.Show("GPX saved: " + sf.FileName, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("GPX failed to save: " + ex.Message, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           

           #endregion 
        }

        /// <summary>
        /// Removes every route: GPX tracks, log routes, computed routes and matrix lines alike.
        /// </summary>
        void button20_Click(object sender, EventArgs e)
        {
            #region clear all
            routes.Routes.Clear();
            #endregion
        }

        void button18_Click(object sender, EventArgs e)
        {
            #region clear polygon
            polygons.Polygons.Clear();
            #endregion
        }

        /// <summary>
        /// Adds two markers at currentMarker's position to the flash overlay: a circle marker with
        /// Radius 1500 and a green pushpin whose tooltip shows on mouse-over. Each click adds
        /// another pair.
        /// </summary>
        void button17_Click(object sender, EventArgs e)
        {
            #region flash
            GMapMarker marker = new GMarkerGoogle(currentMarker.Position, GMarkerGoogleType.green_pushpin);
            GMapMarker marker2 = new GMapMarkerCircle(currentMarker.Position);
            ((GMapMarkerCircle)marker2).Radius=1500;
            marker.ToolTipMode = MarkerTooltipMode.OnMouseOver; 
            marker.ToolTipText = "you are clever"; 
            GMapMarker marker3 = new GMapMarkerRect(currentMarker.Position);
            flash.Markers.Add(marker2); 
            flash.Markers.Add(marker); 
            
            #endregion

        }

        /// <summary>
        /// The overlay is found by its id string, so the objects overlay must have been registered
        /// as "objects" for this to fit its markers.
        /// </summary>
        void button15_Click(object sender, EventArgs e)
        {
            MainMap.ZoomAndCenterMarkers("objects");
        }

        void button16_Click(object sender, EventArgs e)
        {
            objects.Markers.Clear();
        }

        void button27_Click(object sender, EventArgs e)
        {
            MainMap.ShowImportDialog();
        }

        void button28_Click(object sender, EventArgs e)
        {
            MainMap.ShowExportDialog();
        }

        /// <summary>
        /// Prefetches tiles for the area selected with ALT, one zoom level at a time. It runs from
        /// the current zoom (truncated) up to MaxZoom. For example, zoom 12 with MaxZoom 17 gives
        /// up to six prompts, for levels 12 to 17.
        /// </summary>
        void button29_Click(object sender, EventArgs e)
        {
            #region -- set maximum valid zoom level --
            RectLatLng area = MainMap.SelectedArea;
            if (!area.IsEmpty)
            {
                for (int i = (int)MainMap.Zoom; i <= MainMap.MaxZoom; i++)
                {
                    DialogResult res;
                    res =MessageBox.Show("Ready ripp at Zoom = " + i + " ?", "GMap.NET", MessageBoxButtons.YesNoCancel);
                    // Yes downloads this level, No skips to the next, and Cancel (also returned
                    // when the box is closed) ends the loop.
                    if (res == DialogResult.Yes)
                    {
                        // A new prefetcher is made for each level and disposed after Start
                        // returns.
                        using (TilePrefetcher prefetcher = new TilePrefetcher())
                        {
                            prefetcher.Owner = this;
                            prefetcher.ShowCompleteMessage = true;
                            prefetcher.Start(area, i, MainMap.MapProvider, 100);
                        }
                    }
                    else if (res == DialogResult.No)
                    {
                        continue;
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        break;
                    }
                }
            }
            else
            {
                MessageBox.Show("Select map area holding ALT", "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            #endregion
        }

        /// <summary>
        /// After confirmation, deletes the whole cache directory with all its contents.
        /// </summary>
        void button30_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You sure?", "Clear GMap.NET cache?", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                try
                {
                    Directory.Delete(MainMap.CacheLocation, true);
                    MessageBox.Show("Done. Cache is clear.");
                }
                catch (Exception ex)
                {
                    // An exception whose message is exactly this access-denied text for
                    // System.Data.SQLite.DLL is reported as success. Any other message, or other
                    // wording, is shown as an error.
                    if (ex.Message != "Access to the path 'System.Data.SQLite.DLL' is denied.")
                        MessageBox.Show(ex.Message);
                    else
                        MessageBox.Show("Done. Cache is clear.");
                }
            }
        }

        /// <summary>
        /// Point mode; unlike the menu items below, it also clears the line and polygon flags.
        /// </summary>
        void button33_Click(object sender, EventArgs e)
        {
            drawpoint = true;
            drawpolygon = false;
            drawline = false;
        }

        /// <summary>
        /// Same GPX import as button22_Click; button34 and the GPS import menu item reach it.
        /// </summary>
        void addgps()
        {
            #region open GPS Track 
            using (FileDialog fileDlg = new OpenFileDialog())
            {
                fileDlg.CheckPathExists = true;
                fileDlg.CheckFileExists = false;
                fileDlg.AddExtension = true;
                fileDlg.DefaultExt = "gpx";
                fileDlg.ValidateNames = true;
                fileDlg.Title = "GMap.NET: open gpx log";
                fileDlg.Filter = "gpx files (*.gpx)|*.gpx";
                fileDlg.FilterIndex = 1;
                fileDlg.RestoreDirectory = true;

                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string xml = File.ReadAllText(fileDlg.FileName);
                        
                        var file = GMaps.Instance.DeserializeGPX(xml);

                        if (file != null)
                        {
                            if (file.trk.Length > 0)
                            {
                                foreach (var t in file.trk)
                                {
                                    List<PointLatLng> pnts = new List<PointLatLng>();

                                    foreach (var tt in t.trkseg)
                                    {
                                        foreach (var ttt in tt.trkpt)
                                        {
                                            pnts.Add(new PointLatLng((double)ttt.lat, (double)ttt.lon));
                                        }
                                    }

                                    GMapRoute r = new GMapRoute(pnts, string.Empty);
                                    r.Stroke = new Pen(Color.FromArgb(144, Color.Red));
                                    r.Stroke.Width = 5;
                                    r.Stroke.DashStyle = DashStyle.DashDot;
                                    routes.Routes.Add(r);
                                }

                                MainMap.ZoomAndCenterRoutes(null);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error importing gpx: " + ex.Message, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            #endregion
        }

        void button34_Click(object sender, EventArgs e)
        {
            addgps();
        }

        void button35_Click(object sender, EventArgs e)
        {
            addgspd();
        }

        /// <summary>
        /// Same .gpsd load as button19_Click, including clearing all routes first; button35 and the
        /// gpsd menu item reach it.
        /// </summary>
        void addgspd() 
        {
            #region files
            using (FileDialog fileDlg = new OpenFileDialog())
            {
                fileDlg.CheckPathExists = true;
                fileDlg.CheckFileExists = false;
                fileDlg.AddExtension = true;
                fileDlg.DefaultExt = "gpsd";
                fileDlg.ValidateNames = true;
                fileDlg.Title = "GMap.NET: open gps log generated in your windows mobile";
                fileDlg.Filter = "GMap.NET gps log DB files (*.gpsd)|*.gpsd";
                fileDlg.FilterIndex = 1;
                fileDlg.RestoreDirectory = true;

                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    routes.Routes.Clear();

                    mobileGpsLog = fileDlg.FileName;
                    AddGpsMobileLogRoutes(fileDlg.FileName);

                    if (routes.Routes.Count > 0)
                    {
                        MainMap.ZoomAndCenterRoutes(null);
                    }
                }
            }
            #endregion
        }

        void button36_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Same PNG save as button24_Click, reached from button2_Click_1.
        /// </summary>
        void savecurrentimage() 
        {
            #region gmap图片保存
           
             try
            {
                using (SaveFileDialog sf = new SaveFileDialog())
                {
                    sf.Filter = "PNG (*.png)|*.png";
                    sf.FileName = "GMap.NET image";

                    Image img = MainMap.ToImage();
                    if (img != null)
                    {
                        using (img)
                        {
                            if (sf.ShowDialog() == DialogResult.OK)
                            {
                                img.Save(sf.FileName);
                                MessageBox.Show("Image saved: " + sf.FileName, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Image failed to save: " + ex.Message, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            #endregion
        }
        /// <summary>
        /// Opens StaticImage the same way as button23_Click and the map download menu item.
        /// </summary>
        void button1_Click_1(object sender, EventArgs e) 
        {
            StaticImage form = new StaticImage(MainMap);
            form.Owner = this;
            form.Show();
        }
        void button2_Click_1(object sender, EventArgs e) 
        {
            savecurrentimage();
        }
        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void 导入KMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openkml();
        }

        private void button31_Click(object sender, EventArgs e)
        {
        }
        

        private void 导入GPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addgps();
        }

        private void 导入gpsdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addgspd();
        }

        private void 地图下载ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            StaticImage form = new StaticImage(MainMap);
            form.Owner = this;
            form.Show();
        }

        private void 画点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu draw items set only their own flag and clear no other, so several draw
            // flags can be true at the same time.
            drawpoint = true;
        }

        private void 画线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawline = true;
        }

        private void 画多边形ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawpolygon = true;
        }

        /// <summary>
        /// Flips jjms and shows the matching state text in label4.
        /// </summary>
        private void 交接模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (jjms)
            {
                jjms = false;
                label4.Text = "无交接";
            }
            else
            {
                jjms = true;
                label4.Text = "交接中";
            }
           
        }

        /// <summary>
        /// Flips xyht. Switching it off also clears isxy; switching it on leaves isxy unchanged.
        /// </summary>
        private void 吸引绘图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (xyht)
            {
                isxy = false;
                xyht = false;
                label19.Text = "非吸引中";
               
            }
            else
 
            {
                xyht = true;
                label19.Text = "吸引中";
            }
           
        }

        /// <summary>
        /// Writes G as length lines of length values, each value followed by a comma and each line
        /// ending in CRLF. For length 2 and G = [[0,5],[5,0]], the text is "0,5,\r\n5,0,\r\n".
        /// Cancelling the dialog discards the text.
        /// </summary>
        private void 保存矩阵ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region 保存矩阵
            string c = "";
            for (int i = 0; i < length; i++)
            {
                for (int j = 0; j < length; j++)
                {
                    c = c + G[i, j].ToString()+",";
                }
                c = c + "\r\n";
            }
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(saveFileDialog1.FileName, c);
            }

            #endregion 
        }

        /// <summary>
        /// Loads a comma-separated matrix into G and draws its links. The trailing comma from the
        /// saver gives an extra empty field, but only the first length fields of a line are read.
        /// Lines past length are ignored.
        /// </summary>
        private void 打开矩阵ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region 打开矩阵
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // a and c are class fields, shared with the coordinate loader below.
                a = File.ReadAllLines(openFileDialog1.FileName);

                for (int i = 0; i < length; i++)
                {
                    // Rows and columns that the file does not give are 2000 (no road), so a
                    // matrix of fewer nodes loads too.
                    string b = i < a.Length ? a[i] : "";
                    c = b.Split(',');
                    for (int j = 0; j < length; j++)
                    {
                        
                        G[i, j] = j < c.Length && c[j] != "" ? Convert.ToDouble(c[j]) : 2000;
                       
                        // Matrix row or column i is drawn at objects.Markers[i].
                        // Every cell that is not exactly 2000 draws one green two-point line.
                        if (G[i, j]!=2000)
                        {
                            // objects.Markers must hold at least length markers. A missing index
                            // throws an uncaught ArgumentOutOfRangeException partway through, with
                            // the lines drawn so far left on the map.
                            points3.Add(objects.Markers[i].Position);
                            points3.Add(objects.Markers[j].Position);
                            // A diagonal value of 0 is not 2000, so it draws a zero-length line
                            // from a node to itself. A symmetric matrix draws every link twice,
                            // once from each end.
                            GMapRoute gg = new GMapRoute(points3, "abc");
                            gg.Stroke.Color = Color.Green;
                            gg.Stroke.Width = 5;
                            routes.Routes.Add(gg);
                            // points3 is a shared list, cleared after each line so the next one
                            // again has exactly two points.
                            points3.Clear();
                        }
                        
                    }
                }
            
                // Set only after the whole matrix loads. Lines from earlier loads are not removed,
                // so a second load stacks on top.
                isopenmatrix = true;
            }
            #endregion 
        }

        /// <summary>
        /// Loads numbered points from a text file. The first line is skipped as a header. Every
        /// later line is split on single spaces: field 1 is the latitude, field 2 the longitude,
        /// and field 0 is ignored. For example, "7 30.5 114.3" puts a green marker at latitude
        /// 30.5, longitude 114.3.
        /// </summary>
        private void 打开坐标ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region 打开坐标
            m = 0;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                a = File.ReadAllLines(openFileDialog1.FileName);
  
                for (int i = 1; i < a.Length; i++)
                   
                {
                    
                    m++;
                    string b = a[i];
                    // A blank line or one with fewer than three fields throws an uncaught
                    // IndexOutOfRangeException at the field access.
                    c = b.Split(' ');
                    GMarkerGoogle location = new GMarkerGoogle(new PointLatLng() { Lat = Convert.ToDouble(c[1]), Lng = Convert.ToDouble(c[2]) }, GMarkerGoogleType.green);
                    // m is reset before the loop and counts data lines, so the first point's
                    // tooltip is "1".
                    location.ToolTipText = m.ToString();
                    location.IsHitTestVisible = true;
                    location.ToolTipMode = MarkerTooltipMode.Always;
                    // Markers are appended after any already in objects, so matrix index i matches
                    // file line i+1 only when objects was empty beforehand.
                    objects.Markers.Add(location);
                    


                }
            }
            #endregion
        }

        /// <summary>
        /// Picks the working database. Yes copies the template 原始数据.mdb from the startup folder to
        /// the chosen name with ".mdb" appended, so "a.mdb" becomes "a.mdb.mdb". File.Copy throws
        /// if that target already exists. No uses the template itself. Cancelling the save dialog
        /// keeps the previous datapath.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            #region --打开数据库
            DialogResult a;
            a = System.Windows.Forms.MessageBox.Show("是否创建新的数据库", "", System.Windows.Forms.MessageBoxButtons.YesNo);
           

            if (a == System.Windows.Forms.DialogResult.Yes)
            {
                saveFileDialog1.InitialDirectory = Application.StartupPath;
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                    File.Copy(Application.StartupPath + "\\原始数据.mdb", saveFileDialog1.FileName + ".mdb");
                    datapath = saveFileDialog1.FileName + ".mdb";

                    this.textBox1.Text += Environment.NewLine + "当前数据库为:" + datapath;
                }
            }
            else
            {
                datapath = Application.StartupPath + "\\原始数据.mdb";
                this.textBox1.Text += Environment.NewLine + "当前数据库为:" + datapath;

            }

            #endregion

            #region --打开kml文件
            // Reads the chosen KML as UTF-8 into kmltxt, which the buttons below use. Cancelling
            // keeps the previous text.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string kmlpath = this.openFileDialog1.FileName;

                this.textBox1.Text += Environment.NewLine + kmlpath;
                kmltxt = File.ReadAllText(kmlpath, Encoding.UTF8);

            }

            #endregion
            
        }

        /// <summary>
        /// Each count method runs twice, once for the message box and once for textBox2, on the
        /// same kmltxt.
        /// </summary>
        private void button16_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show("包含" + KM.numberofpoint(kmltxt) + "个点, 包含" + KM.numberofline(kmltxt) + "条线,包含" + KM.numberoflinearring(kmltxt)+"个面");
            this.textBox2.Text = "包含" + KM.numberofpoint(kmltxt) + "个点, 包含" + KM.numberofline(kmltxt) + "条线,包含" + KM.numberoflinearring(kmltxt) + "个面";         
        
        }

        /// <summary>
        /// Passes the loaded kmltxt to KM.kmlpointtoexcel; kmltxt must have been set by
        /// button3_Click_1 first.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            KM.kmlpointtoexcel(kmltxt);
        }

        private void button10_Click(object sender, EventArgs e)
        {
            KM.kmllinetoexcel(kmltxt);
        }

        private void button17_Click_1(object sender, EventArgs e)
        {
            KM.kmllinearringtoexcel(kmltxt);
        }

    

        /// <summary>
        /// The conversion runs before the dialog opens, so cancelling discards its result. "ok"
        /// appears only after the file is written.
        /// </summary>
        private void button20_Click_1(object sender, EventArgs e)
        {
            string pointlinetxt = KM.kmlpointtoline(kmltxt);
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(this.saveFileDialog1.FileName, pointlinetxt);
                MessageBox.Show("ok");


            }

        }

        /// <summary>
        /// Same flow as button20_Click_1, with KM.kmlpointtomanyline.
        /// </summary>
        private void button18_Click_1(object sender, EventArgs e)
        {
             string pointlinetxt = KM.kmlpointtomanyline(kmltxt);
             if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
             {
                 File.WriteAllText(this.saveFileDialog1.FileName, pointlinetxt);
                 MessageBox.Show("ok");


             }
        }

        /// <summary>
        /// Same flow, with KM.kmlpointtoLinearRing.
        /// </summary>
        private void button24_Click_1(object sender, EventArgs e)
        {
            string pointlinearringtxt = KM.kmlpointtoLinearRing(kmltxt);
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(this.saveFileDialog1.FileName, pointlinearringtxt);
                MessageBox.Show("ok");


            }

        }

        private void button23_Click_1(object sender, EventArgs e)
        {
           // The KM.kmllinetopoint output is wrapped between cr.pointandlinehead and
           // cr.pointandlineend before saving.
           string g= cr.pointandlinehead+KM.kmllinetopoint(kmltxt)+cr.pointandlineend;
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(this.saveFileDialog1.FileName, g);
                MessageBox.Show("ok");


            }
        }
    }
}
