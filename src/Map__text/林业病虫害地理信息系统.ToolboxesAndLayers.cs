/*
 * Event handlers for the main map form: they draw markers, circles and routes into GMap.NET
 * overlays, load a node-coordinate file and an adjacency matrix, import GPS logs, manage the tile
 * cache, and manage named layers through a tree view. The KML buttons pass the text held in kmltxt
 * to KM, and some of them also pass datapath; both fields are set in button3_Click_1, so that
 * handler has to run before any conversion. The coordinate file has to be opened before the
 * matrix, because row j and column m of the matrix index objects.Markers directly. The layer tree
 * and MainMap.Overlays are kept in step by name: node text equals overlay Id, and currentOverlay
 * is whichever overlay matches the selected node.
 */
namespace Map__text
{
    using GMap.NET;
    using GMap.NET.MapProviders;
    using GMap.NET.WindowsForms;
    using GMap.NET.WindowsForms.Markers;
    using Map_text.CustomMarkers;
    using photo2kml;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using WindowsFormsApplication1;

    public partial class 林业病虫害地理信息系统 : Form
    {
        private void button18_Click(object sender, EventArgs e)
        {
            // Only the polygons overlay is cleared; markers in objects and flash and all routes
            // stay on the map.
            this.polygons.Polygons.Clear();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            // currentMarker must be non-null here. Every click appends a new pin and a new circle
            // of radius 1500 to flash, so repeated clicks stack copies at the same spot.
            GMarkerGoogle marker = new GMarkerGoogle(this.currentMarker.Position, GMarkerGoogleType.green_pushpin);
            GMapMarkerCircle circle = new GMapMarkerCircle(this.currentMarker.Position);
            marker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
            marker.ToolTipText = "you are clever";
            circle.Radius = 1500;
            this.flash.Markers.Add(circle);
            this.flash.Markers.Add(marker);
        }

        private void button15_Click(object sender, EventArgs e)
        {
            // The string is an overlay Id and must match the Id of the overlay holding the node
            // markers, or nothing is fitted.
            this.MainMap.ZoomAndCenterMarkers("objects");
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // Removing the node markers leaves routes in place; a matrix opened afterwards indexes
            // objects.Markers and needs the coordinates reloaded first.
            this.objects.Markers.Clear();
        }

        private void 画点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the point flag is set; line and polygon flags keep their values, unlike
            // button33_Click which clears them.
            this.drawpoint = true;
        }

        private void 画线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.drawline = true;
        }

        private void 画多边形ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.drawpolygon = true;
        }

        private void 交接模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click flips jjms and writes the matching one of two texts into label4, so the
            // label always reflects the flag.
            if (this.jjms)
            {
                this.jjms = false;
                this.label4.Text = "无交接";
            }
            else
            {
                this.jjms = true;
                this.label4.Text = "交接中";
            }
        }

        private void 吸引绘图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switching the mode off also clears isxy; switching it on leaves isxy untouched until
            // the drawing code sets it.
            if (this.xyht)
            {
                this.isxy = false;
                this.xyht = false;
                this.label19.Text = "非吸引中";
            }
            else
            {
                this.xyht = true;
                this.label19.Text = "吸引中";
            }
        }

        private void 保存矩阵ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each of the length rows becomes its values, each followed by a comma, then CRLF.
            // Example with length 2 and G = [[0,5],[5,0]]: "0,5,\r\n5,0,\r\n". The trailing comma
            // yields an empty last field, which the matrix opener skips with its c[m] != "" test.
            string path = "";
            for (int i = 0; i < length; i++)
            {
                for (int j = 0; j < length; j++)
                {
                    path = path + this.G[i, j].ToString() + ",";
                }
                path = path + "\r\n";
            }
            // The text is built before the dialog; cancelling writes nothing and leaves G
            // unchanged.
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(this.saveFileDialog1.FileName, path);
            }
        }

        private void 打开矩阵ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // a and c are form fields shared with the coordinate loader, so each load
                // overwrites what the other left there.
                this.a = File.ReadAllLines(this.openFileDialog1.FileName);
                // 100 lines of 100 comma-separated numbers are read; rows and columns that the file
                // does not give are 2000 (no road), so a matrix of fewer nodes loads too.
                for (int j = 0; j < length; j++)
                {
                    // An absent row becomes an empty string; Regex.Split of "" returns one empty
                    // element, so every column of that row falls through to noPath.
                    string input = j < this.a.Length ? this.a[j] : "";
                    // The pattern is a plain comma, so IgnoreCase changes nothing here.
                    this.c = Regex.Split(input, ",", RegexOptions.IgnoreCase);
                    for (int m = 0; m < length; m++)
                    {
                        this.G[j, m] = m < this.c.Length && this.c[m] != "" ? Convert.ToDouble(this.c[m]) : noPath;
                        // Every entry other than noPath draws its own route. A symmetric matrix
                        // therefore draws each road twice, and a diagonal 0 draws a route from a
                        // marker to itself.
                        if (this.G[j, m] != noPath)
                        {
                            // Markers j and m are the ends of edge (j, m); a road to a node that
                            // was not loaded throws on the index.
                            this.points3.Add(this.objects.Markers[j].Position);
                            this.points3.Add(this.objects.Markers[m].Position);
                            // points3 is a scratch list emptied after each edge, so every route
                            // gets exactly the two end points of its edge.
                            GMapRoute item = new GMapRoute(this.points3, "abc");
                            item.Stroke.Color = Color.Green;
                            item.Stroke.Width = 5f;
                            this.routes.Routes.Add(item);
                            this.points3.Clear();
                        }
                    }
                }
                // Set only after every row parsed without an exception.
                this.isopenmatrix = true;
            }
        }

        private void 打开坐标ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // m restarts at 0, so numbering restarts at 1 on each load. Markers are still appended
            // after any already in objects, so matrix indices keep pointing at the earliest loaded
            // markers.
            this.m = 0;
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.a = File.ReadAllLines(this.openFileDialog1.FileName);
                // Starting at 1 skips a[0]; a file with one line or none adds no markers.
                for (int i = 1; i < this.a.Length; i++)
                {
                    // m counts parsed lines from 1, so the tooltip shows the node's number, one
                    // more than its matrix row.
                    this.m++;
                    this.c = Regex.Split(this.a[i], " ", RegexOptions.IgnoreCase);
                    GMarkerGoogle item = new GMarkerGoogle(new PointLatLng { Lat = Convert.ToDouble(this.c[1]), Lng = Convert.ToDouble(this.c[2]) }, GMarkerGoogleType.green)
                    {
                        ToolTipText = this.m.ToString(),
                        IsHitTestVisible = true,
                        ToolTipMode = MarkerTooltipMode.Always
                    };
                    this.objects.Markers.Add(item);
                }
            }
        }

        private void 导入KMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openkml();
        }

        private void label7_Click(object sender, EventArgs e)
        {
        }

        private void 导入GPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.addgps();
        }

        private void 导入gpsdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.addgspd();
        }

        private void 地图下载ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Opens the static image window with this form as owner; button1_Click_1 does the
            // same.
            new Demo.WindowsForms.StaticImage(this.MainMap) { Owner = this }.Show();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            new Demo.WindowsForms.StaticImage(this.MainMap)
            {
                Owner = this
            }.Show();
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            this.savecurrentimage();
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            // The answer only decides datapath. Yes copies the template database to the chosen
            // name with ".mdb" appended; No points datapath at the template itself. Either way a
            // KML file is asked for next.
            if (MessageBox.Show("是否创建新的数据库", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.saveFileDialog1.InitialDirectory = Application.StartupPath;
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // File.Copy without overwrite throws if that target already exists. Example:
                    // the name D:\out\run1 gives D:\out\run1.mdb.
                    File.Copy(Application.StartupPath + @"\原始数据.mdb", this.saveFileDialog1.FileName + ".mdb");
                    // datapath is the copied database.
                    this.datapath = this.saveFileDialog1.FileName + ".mdb";
                    this.textBox1.Text = this.textBox1.Text + "\r\n" + "当前数据库为:" + this.datapath;
                }
            }
            else
            {
                this.datapath = Application.StartupPath + @"\原始数据.mdb";
                this.textBox1.Text = this.textBox1.Text + "\r\n" + "当前数据库为:" + this.datapath;
            }
            // Cancelling keeps the previous kmltxt. The file is always read as UTF-8.
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.openFileDialog1.FileName;
                this.textBox1.Text = this.textBox1.Text + "\r\n" + fileName;
                this.kmltxt = File.ReadAllText(fileName, Encoding.UTF8);
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // Every KM conversion reads kmltxt, which stays unset until a KML file has been chosen
            // in button3_Click_1.
            this.KM.kmllinetoexcel(this.kmltxt);
        }

        private void button15_Click_1(object sender, EventArgs e)
        {
            this.KM.kmlpointtoexcel(this.kmltxt);
        }

        private void button16_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show("包含" + this.KM.numberofpoint(this.kmltxt).ToString() + "个点, 包含" + this.KM.numberofline(this.kmltxt).ToString() + "条线,包含" + this.KM.numberoflinearring(this.kmltxt).ToString() + "个面");
            // The three counts are requested from KM a second time for the text box, so KM
            // processes the text six times per click.
            this.textBox2.Text = "包含" + this.KM.numberofpoint(this.kmltxt).ToString() + "个点, 包含" + this.KM.numberofline(this.kmltxt).ToString() + "条线,包含" + this.KM.numberoflinearring(this.kmltxt).ToString() + "个面";
        }

        private void button17_Click_1(object sender, EventArgs e)
        {
            this.KM.kmllinearringtoexcel(this.kmltxt);
        }

        private void button18_Click_1(object sender, EventArgs e)
        {
            // The conversion runs before the dialog, so its work is done even when the user
            // cancels the save.
            string txt = this.KM.kmlpointtomanyline(this.kmltxt);
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog1.FileName;
                File.WriteAllText(fileName, txt);
                MessageBox.Show("ok");
            }
        }

        private void button20_Click_1(object sender, EventArgs e)
        {
            string txt = this.KM.kmlpointtoline(this.kmltxt);
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog1.FileName;
                File.WriteAllText(fileName, txt);
                MessageBox.Show("ok");
            }
        }

        private void button22_Click_1(object sender, EventArgs e)
        {
            // The point text from KM is wrapped in cr's head and end strings; the other exports in
            // this group write KM's output unwrapped.
            string s = this.cr.pointandlinehead + this.KM.kmllinearringtopoint(this.kmltxt) + this.cr.pointandlineend;
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog1.FileName;
                File.WriteAllText(fileName, s);
                MessageBox.Show("ok");
            }
        }

        private void button23_Click_1(object sender, EventArgs e)
        {
            string s = this.cr.pointandlinehead + this.KM.kmllinetopoint(this.kmltxt) + this.cr.pointandlineend;
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog1.FileName;
                File.WriteAllText(fileName, s);
                MessageBox.Show("ok");
            }
        }

        private void button24_Click_1(object sender, EventArgs e)
        {
            string txt = this.KM.kmlpointtoLinearRing(this.kmltxt);
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog1.FileName;
                File.WriteAllText(fileName, txt);
                MessageBox.Show("ok");
            }
        }

        private void button32_Click(object sender, EventArgs e)
        {
            string txt = this.KM.kmllinetomanylines(this.kmltxt);
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog1.FileName;
                File.WriteAllText(fileName, txt);
                MessageBox.Show("ok");
            }
        }

        private void button31_Click_1(object sender, EventArgs e)
        {
            string txt = this.KM.kmllinearringtomanylines(this.kmltxt);
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog1.FileName;
                File.WriteAllText(fileName, txt);
                MessageBox.Show("ok");
            }
        }

        private void button26_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Latitude comes from textBox5 and longitude from textBox4, both parsed with the
                // invariant culture so '.' is the decimal separator whatever the system locale.
                // Text that does not parse lands in the catch, and the map does not move.
                double lat = double.Parse(this.textBox5.Text, CultureInfo.InvariantCulture);
                double lng = double.Parse(this.textBox4.Text, CultureInfo.InvariantCulture);
                this.MainMap.Position = new PointLatLng(lat, lng);
                // flytomarker follows the new center and shows the place text from textBoxGeo
                // permanently.
                this.flytomarker.Position = this.MainMap.Position;
                this.flytomarker.ToolTipText = this.textBoxGeo.Text;
                this.flytomarker.ToolTipMode = MarkerTooltipMode.Always;
            }
            catch (Exception exception)
            {
                MessageBox.Show("incorrect coordinate format: " + exception.Message);
            }
        }

        private void button27_Click(object sender, EventArgs e)
        {
            this.MainMap.ShowImportDialog();
        }

        private void button28_Click(object sender, EventArgs e)
        {
            this.MainMap.ShowExportDialog();
        }

        private void button29_Click(object sender, EventArgs e)
        {
            // SelectedArea is empty until an area is chosen on the map, as the else message tells
            // the user.
            RectLatLng selectedArea = this.MainMap.SelectedArea;
            if (!selectedArea.IsEmpty)
            {
                // Levels run from the current zoom, truncated, up to MaxZoom, with one prompt per
                // level: Yes fetches the tiles, No skips the level, Cancel stops. Example: Zoom
                // 12.7 and MaxZoom 14 prompt at 12, 13 and 14.
                for (int zoom = (int) this.MainMap.Zoom; zoom <= this.MainMap.MaxZoom; zoom++)
                {
                    switch (MessageBox.Show("Ready ripp at Zoom = " + zoom + " ?", "GMap.NET", MessageBoxButtons.YesNoCancel))
                    {
                        case DialogResult.Yes:
                            // A new prefetcher is created and disposed for each accepted level.
                            using (TilePrefetcher prefetcher = new TilePrefetcher())
                            {
                                prefetcher.Owner = this;
                                prefetcher.ShowCompleteMessage = true;
                                prefetcher.Start(selectedArea, zoom, this.MainMap.MapProvider, 100);
                            }
                            continue;

                        case DialogResult.Cancel:
                            return;
                    }
                }
            }
            else
            {
                MessageBox.Show("Select map area holding ALT", "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void button30_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You sure?", "Clear GMap.NET cache?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                try
                {
                    // The whole cache folder is deleted recursively, so every cached tile for
                    // every provider is lost.
                    Directory.Delete(this.MainMap.CacheLocation, true);
                    MessageBox.Show("Done. Cache is clear.");
                }
                catch (Exception exception)
                {
                    // A denied access to that one library file still counts as a cleared cache;
                    // any other failure shows its message.
                    if (exception.Message != @"Access to the path 'System.Data.SQLite.DLL' is denied.")
                    {
                        MessageBox.Show(exception.Message);
                    }
                    else
                    {
                        MessageBox.Show("Done. Cache is clear.");
                    }
                }
            }
        }

        private void button33_Click(object sender, EventArgs e)
        {
            // Point drawing becomes the only active mode.
            this.drawpoint = true;
            this.drawpolygon = false;
            this.drawline = false;
        }

        private void button34_Click(object sender, EventArgs e)
        {
            this.addgps();
        }

        private void button35_Click(object sender, EventArgs e)
        {
            this.addgspd();
        }

        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The import window gets this form as buggis before it opens its KML/KMZ file chooser.
            dataImport import = new dataImport();
            import.buggis = this;
            import.Show();
            import.openkmlorkmzfile();
        }

        private void 打开GPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.addgps();
        }

        private void 打开gpsdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.addgspd();
        }

        private void 检测更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.mapmaker.example/");
        }

        private void addgps()
        {
            using (FileDialog dialog = new OpenFileDialog())
            {
                dialog.CheckPathExists = true;
                // CheckFileExists is false, so a name that does not exist passes the dialog and
                // ReadAllText then throws; the catch below reports it.
                dialog.CheckFileExists = false;
                dialog.AddExtension = true;
                dialog.DefaultExt = "gpx";
                dialog.ValidateNames = true;
                dialog.Title = "GMap.NET: open gpx log";
                dialog.Filter = "gpx files (*.gpx)|*.gpx";
                dialog.FilterIndex = 1;
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string xml = File.ReadAllText(dialog.FileName);
                        // A null result or a null trk array skips drawing or throws into the
                        // catch. Each track becomes one route whose points join all its segments
                        // in order, so gaps between segments are drawn as straight lines.
                        gpxType gpx = Singleton<GMaps>.Instance.DeserializeGPX(xml);
                        if ((gpx != null) && (gpx.trk.Length > 0))
                        {
                            foreach (trkType t in gpx.trk)
                            {
                                List<PointLatLng> points = new List<PointLatLng>();
                                foreach (trksegType seg in t.trkseg)
                                {
                                    foreach (wptType pt in seg.trkpt)
                                    {
                                        // GPX coordinates are decimals and are cast to double for
                                        // the map.
                                        points.Add(new PointLatLng((double) pt.lat, (double) pt.lon));
                                    }
                                }
                                GMapRoute route = new GMapRoute(points, string.Empty);
                                route.Stroke = new Pen(Color.FromArgb(0x90, Color.Red));
                                route.Stroke.Width = 5f;
                                route.Stroke.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                this.routes.Routes.Add(route);
                            }
                            // A null overlay Id fits the view to routes in all overlays. GPX
                            // routes are appended to existing ones, unlike the gpsd import, which
                            // clears routes first.
                            this.MainMap.ZoomAndCenterRoutes(null);
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show("Error importing gpx: " + exc.Message, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        private void addgspd()
        {
            using (FileDialog dialog = new OpenFileDialog())
            {
                dialog.CheckPathExists = true;
                dialog.CheckFileExists = false;
                dialog.AddExtension = true;
                dialog.DefaultExt = "gpsd";
                dialog.ValidateNames = true;
                dialog.Title = "GMap.NET: open gps log generated in your windows mobile";
                dialog.Filter = "GMap.NET gps log DB files (*.gpsd)|*.gpsd";
                dialog.FilterIndex = 1;
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Existing routes are cleared and the log path kept in mobileGpsLog before the
                    // routes are rebuilt from it.
                    this.routes.Routes.Clear();
                    this.mobileGpsLog = dialog.FileName;
                    this.AddGpsMobileLogRoutes(dialog.FileName);
                    // The view changes only if the log produced at least one route, so an empty
                    // log leaves the map where it was.
                    if (this.routes.Routes.Count > 0)
                    {
                        this.MainMap.ZoomAndCenterRoutes(null);
                    }
                }
            }
        }

        private void button36_Click(object sender, EventArgs e)
        {
        }

        private void savecurrentimage()
        {
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Filter = "PNG (*.png)|*.png";
                    sfd.FileName = "GMap.NET image";
                    // ToImage renders the current view. The image is disposed whether the user
                    // saves or cancels, and rendering or saving errors both land in the catch.
                    Image img = this.MainMap.ToImage();
                    if (img != null)
                    {
                        using (img)
                        {
                            if (sfd.ShowDialog() == DialogResult.OK)
                            {
                                img.Save(sfd.FileName);
                                MessageBox.Show("Image saved: " + sfd.FileName, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Image failed to save: " + exc.Message, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void button31_Click(object sender, EventArgs e)
        {
        }

        private void 导入EXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void kML转EXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KML处理专家.EXCEL和KML相互转换 form = new KML处理专家.EXCEL和KML相互转换();
            form.Show();
        }

        private void kMLEXCEL相互转换ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EXCEL转KML高级模式通用版本.Form1 form = new EXCEL转KML高级模式通用版本.Form1();
            form.Show();
        }

        private void button37_Click(object sender, EventArgs e)
        {
            // The Access import of points runs on a new thread, so the form stays responsive.
            // kmltxt and datapath are read when the thread runs, not at the click.
            Thread thread1 = new Thread(delegate() {
                this.KM.kmlpointtoaccess(this.kmltxt, this.datapath);
            });
            thread1.Start();
        }

        private void button38_Click(object sender, EventArgs e)
        {
            // Unlike the point and line imports, the polygon import runs on the UI thread and
            // blocks the form until it finishes.
            this.KM.kmllinearringtoaccess(this.kmltxt, this.datapath);
        }

        private void button39_Click(object sender, EventArgs e)
        {
            Thread thread1 = new Thread(new ThreadStart(this.threadtest));
            thread1.Start();
        }

        /// <summary>
        /// Runs on the worker thread from button39_Click; the message box appears only after the
        /// line import returns.
        /// </summary>
        private void threadtest()
        {
            this.KM.kmllinetoaccess(this.kmltxt, this.datapath);
            MessageBox.Show("you are clever");
        }

        private void button40_Click(object sender, EventArgs e)
        {
            // Like the other MIF exports, the conversion runs before the save dialog and writes
            // KM's output unchanged.
            string s = this.KM.kmllinearringtomif(this.kmltxt);
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog1.FileName;
                File.WriteAllText(fileName, s);
                MessageBox.Show("ok");
            }
        }

        private void button41_Click(object sender, EventArgs e)
        {
            string s = this.KM.kmllinetomif(this.kmltxt);
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog1.FileName;
                File.WriteAllText(fileName, s);
                MessageBox.Show("ok");
            }
        }

        private void button42_Click(object sender, EventArgs e)
        {
            string s = this.KM.kmlpointtomif(this.kmltxt);
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog1.FileName;
                File.WriteAllText(fileName, s);
                MessageBox.Show("ok");
            }
        }

        private void button43_Click(object sender, EventArgs e)
        {
        }

        private void 地图控制工具箱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tab indices depend on page order in tabControl1; reordering the pages changes which
            // menu item opens which toolbox.
            this.tabControl1.SelectTab(1);
        }

        private void 地图状态ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectTab(3);
        }

        private void 缓存控制工具箱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectTab(2);
        }

        private void 数据处理工具箱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectTab(0);
        }

        private void kML转换ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectTab(4);
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // 215 and 0xd7 are the same value, keeping the map's left edge aligned with the panel
            // width; the map is narrowed to the rest of the form again.
            this.tabControl1.Width = 215;
            this.MainMap.Left = 0xd7;
            this.MainMap.Width = base.ClientSize.Width - 215;
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // The panel collapses to a 20-pixel strip and the map's left edge moves to meet it.
            this.tabControl1.Width = 20;
            this.MainMap.Left = 20;
            // The map is widened to fill the space freed by the collapsed panel.
            this.MainMap.Width = base.Width - 20;
        }

        private void 官方主页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.mapmaker.example/");
        }

        private void 联系QQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://wpa.qq.com/msgrd?v=3&uin=000000000&site=qq&menu=yes");
        }

        private void 淘宝购买ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://item.taobao.com/item.htm?id=00000000000");
        }

        private void update()
        {
            try
            {
                WebClient client = new WebClient();
                client.Credentials = CredentialCache.DefaultCredentials;
                // The download is synchronous, so the caller waits until the page arrives or the
                // request fails.
                byte[] pagedata = client.DownloadData("http://www.mapupdates.example/nd.jsp?id=25&moduleId=11&fromColId=4");
                string defaultStyleSheet = Encoding.UTF8.GetString(pagedata);
                // The version is the seven characters right after the first '~' on the page; a page
                // without them has no version to compare.
                int k = defaultStyleSheet.IndexOf("~");
                // Example: with '~' at index 50, the page must be at least 58 characters long so
                // that Substring(51, 7) stays inside it.
                if (k < 0 || defaultStyleSheet.Length < k + 8)
                {
                    return;
                }
                string version = defaultStyleSheet.Substring(k + 1, 7);

                // Comparison is plain string inequality, so any difference from ProductVersion,
                // older or newer, is offered as an update.
                if (version != Application.ProductVersion)
                {
                    if (DialogResult.Yes == MessageBox.Show("有新版本 " + version + " 是否更新？", "更新提示", MessageBoxButtons.YesNo))
                    {
                        Process.Start("http://www.mapupdates.example/nd.jsp?id=25&moduleId=11&fromColId=4");
                    }
                }
                else
                {
                    MessageBox.Show("没有发现新版本");
                }
            }
            catch (WebException wex)
            {
                // Network failures go only to the console, so the user sees no dialog. Other
                // exception types are not caught here.
                Console.WriteLine(wex.Message.ToString());
            }
        }

        private void 马上注册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Form2().ShowDialog();
        }

        private void 谷歌地球模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string EarthPath = Application.StartupPath + "\\谷歌地球模式\\谷歌地球模式.exe";
            // Starts the executable in the subfolder below the application directory, passing the
            // argument "-i".
            Process.Start(EarthPath, "-i");
        }

        private void qQ群ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 谷歌卫星地图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting MapProvider switches the tiles shown; the three menu items differ only in
            // the provider chosen.
            this.MainMap.MapProvider = GMapProviders.GoogleSatelliteMap;
        }

        private void 谷歌交通地图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MainMap.MapProvider = GMapProviders.GoogleChinaMap;
        }

        private void 谷歌卫星地形ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MainMap.MapProvider = GMapProviders.GoogleChinaTerrainMap;
        }

        private void 保存当前视图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 鼠标勾绘ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click creates and shows a new topmost layerSetting window holding this form as
            // buggis.
            this.bugsetting = new layerSetting();
            this.bugsetting.buggis = this;
            this.bugsetting.Show();
            this.bugsetting.TopMost = true;
            // When no layer has been chosen, the first overlay becomes current; this assumes
            // MainMap.Overlays and the tree both have at least one entry.
            if (this.currentOverlay == null)
            {
                this.currentOverlay = this.MainMap.Overlays[0];
                // Setting SelectedNode raises AfterSelect, which picks the current overlay again
                // by matching the node text against overlay Ids.
                this.treeView_layerManager.SelectedNode = this.treeView_layerManager.Nodes[0];
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets isTreeViewContainString when any node text at any depth equals s; the caller must
        /// reset the flag first because this method never clears it.
        /// </summary>
        public void FindTreeViewNode(TreeNodeCollection node, string s)
        {
            // The search is depth-first, so a node's children are checked before its next sibling.
            // The break ends only the current level; outer levels keep scanning, but the flag
            // stays true.
            foreach (TreeNode items in node)
            {
                // Only a layer of the same name refuses the new one.
                if (items.Text == s)
                {
                    this.isTreeViewContainString = true;
                    break;
                }
                this.FindTreeViewNode(items.Nodes, s);
            }
        }

        private void button44_Click(object sender, EventArgs e)
        {
            // Reset before the search because FindTreeViewNode only ever sets the flag.
            this.isTreeViewContainString = false;
            if (this.textBox6.Text != "")
            {
                // The overlay is built before the name check and discarded if the name is taken;
                // an empty name adds nothing.
                GMapOverlay overlay = new GMapOverlay(this.textBox6.Text);
                this.FindTreeViewNode(this.treeView_layerManager.Nodes, this.textBox6.Text);
                if (!this.isTreeViewContainString)
                {
                    this.MainMap.Overlays.Add(overlay);
                    // The node text is the overlay Id; selecting and deleting layers find the
                    // overlay by this exact match.
                    this.treeView_layerManager.Nodes.Add(overlay.Id);
                }
            }
        }

        private void treeView_layerManager_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.treeView_layerManager.SelectedNode != null)
            {
                // If several overlays share the node's text, the last match becomes current; if
                // none matches, currentOverlay and label5 are left unchanged.
                foreach (GMapOverlay overlay in this.MainMap.Overlays)
                {
                    if (overlay.Id == this.treeView_layerManager.SelectedNode.Text)
                    {
                        this.currentOverlay = overlay;
                        this.label5.Text = "当前图层为:" + this.treeView_layerManager.SelectedNode.Text;
                    }
                }
            }
        }

        private void 隐藏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // There is no current layer once every layer was deleted.
            if (this.currentOverlay != null)
            {
                this.currentOverlay.IsVisibile = false;
            }
        }

        private void 显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.currentOverlay != null)
            {
                this.currentOverlay.IsVisibile = true;
            }
        }

        private void 删除ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (this.treeView_layerManager.SelectedNode != null)
            {
                // The loop ends right after the removal, so the enumerator is never advanced over
                // the changed collection.
                foreach (GMapOverlay overlay in this.MainMap.Overlays)
                {
                    if (overlay.Id == this.treeView_layerManager.SelectedNode.Text)
                    {
                        this.MainMap.Overlays.Remove(overlay);
                        this.treeView_layerManager.Nodes.Remove(this.treeView_layerManager.SelectedNode);
                        // Selection falls back to the first node and first overlay; after the last
                        // layer none is current.
                        this.treeView_layerManager.SelectedNode = this.treeView_layerManager.Nodes.Count > 0 ? this.treeView_layerManager.Nodes[0] : null;
                        this.currentOverlay = this.MainMap.Overlays.Count > 0 ? this.MainMap.Overlays[0] : null;
                        // With no layer left the label shows an empty layer name.
                        this.label5.Text = "当前选中图层为:" + (this.currentOverlay == null ? "" : this.currentOverlay.Id);
                        break;
                    }
                }
            }
        }

        private void button45_Click(object sender, EventArgs e)
        {
        }
    }
}
