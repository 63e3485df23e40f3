/*
 * Turns KML text and DataTable rows into GMap.NET markers, routes and polygons, keeps a road
 * network whose nodes are the markers in objects and whose edge weights sit in the matrix G, and
 * wires the form's buttons to map settings, GPX and mobile-log import and export, and provider
 * routing. Several parsers share the points list and the tooltiptexttemp field, and each clears
 * points at its own chosen moments. Road data needs an order of calls: button14 loads the node
 * markers, button13 then reads G and draws a segment between markers for each edge, and only then
 * can button8 draw a shortest path over those marker positions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

namespace Map__text
{
    public partial class 林业病虫害地理信息系统 : Form
    {
        /// <summary>
        /// Builds one polygon per row whose column 1 is not blank. Column 1 holds space-separated
        /// "lon,lat[,alt]" tuples, and each one is passed through 纠偏算法待测试.gps84_To_Gcj02 before it
        /// is added. Column 7 gives the stroke colour, column 8 the stroke width and column 9 the
        /// fill colour, each colour read with HexStringToColor. Each finished polygon goes into
        /// currentOverlay.
        /// </summary>
        public void datatabletopolygon(DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The list is emptied at the start of every row, so points from one row never
                // reach the next polygon.
                points.Clear();
                if (dt.Rows[i][1].ToString().Trim() != "")
                {
                    string[] ss = dt.Rows[i][1].ToString().Split(' ');

                    foreach (string sss in ss)
                    {
                        if (sss.Trim() != "")
                        {
                            string[] xyz = sss.Split(',');

                            // Latitude is the second field and longitude the first. For
                            // "120.1,30.2,0" the call is gps84_To_Gcj02(30.2, 120.1), and the
                            // converted pair is read back through getWgLat and getWgLon.
                            Gps gps = 纠偏算法待测试.gps84_To_Gcj02(Convert.ToDouble(xyz[1]), Convert.ToDouble(xyz[0]));
                            points.Add(new PointLatLng(gps.getWgLat(), gps.getWgLon()));

                        }
                    }

                    GMapPolygon p = new GMapPolygon(points, string.Empty);

                    p.Stroke.Color = 大奇地图.颜色转换.HexStringToColor(dt.Rows[i][7].ToString());

                    // Column 8 is the KML width, which may have a fraction such as "2.5".
                    p.Stroke.Width = Convert.ToSingle(dt.Rows[i][8]);
                    p.Fill = new SolidBrush(大奇地图.颜色转换.HexStringToColor(dt.Rows[i][9].ToString()));
                    p.Stroke.DashStyle = DashStyle.Solid;
                    p.IsHitTestVisible = true;

                    currentOverlay.Polygons.Add(p);
                }
            }
        }
        /// <summary>
        /// For every Placemark that contains a Point, each &lt;coordinates&gt; block becomes a red
        /// pushpin in temppoints. Its tooltip is the placemark's first &lt;name&gt;, trimmed, or
        /// the literal text "null" when there is no name, and the tooltip is always shown. The same
        /// positions are also appended to points, which this method does not clear.
        /// </summary>
        public void regkmlpoint(string kmltext)
        {
            tooltiptexttemp = "";

            // The lazy .*? stops each match at the nearest closing tag. Singleline lets . cross
            // line breaks, so a placemark that spans many lines is still one match.
            Regex reg = new Regex("<Placemark>(.*?)</Placemark>", RegexOptions.Multiline | RegexOptions.Singleline);
            MatchCollection mc = reg.Matches(kmltext);

            Regex rg = new Regex("<Point>(.*?)</Point>", RegexOptions.Multiline | RegexOptions.Singleline);


            foreach (Match m in mc)
            {
                // pointplacemarktxt is a field, so it still holds the last placemark's inner text
                // after the call returns.
                pointplacemarktxt = m.Groups[1].Value.ToString();
                MatchCollection mc1 = rg.Matches(pointplacemarktxt);

                if (mc1.Count != 0)
                {
                    Regex rep = new Regex("<coordinates>(.*?)</coordinates>", RegexOptions.Multiline | RegexOptions.Singleline);
                    MatchCollection mc2 = rep.Matches(pointplacemarktxt);

                    Regex rep1 = new Regex("<name>(.*?)</name>", RegexOptions.Multiline | RegexOptions.Singleline);

                    MatchCollection mc3 = rep1.Matches(pointplacemarktxt);

                    Regex rep2 = new Regex("<description>(.*?)</description>", RegexOptions.Multiline | RegexOptions.Singleline);
                    MatchCollection mc4 = rep2.Matches(pointplacemarktxt);

                    if (mc3.Count != 0)
                    {
                        tooltiptexttemp = mc3[0].Groups[1].Value.ToString();
                    }
                    else
                    {
                        tooltiptexttemp = "null";

                    }

                    if (mc4.Count == 0)
                    {
                        tooltiptexttemp = tooltiptexttemp == null ? "" : tooltiptexttemp;

                    }


                    foreach (Match mm in mc2)
                    {
                        // A tuple such as "116.39,39.9,0" splits into ["116.39","39.9","0"], which
                        // gives a marker at latitude 39.9 and longitude 116.39. A tuple without a
                        // comma leaves posi[1] missing, and the indexer throws.
                        string[] posi = mm.Groups[1].Value.Split(',');
                        points.Add(new PointLatLng(Convert.ToDouble(posi[1]), Convert.ToDouble(posi[0])));

                        GMarkerGoogle markerrr = new GMarkerGoogle((new PointLatLng(Convert.ToDouble(posi[1]), Convert.ToDouble(posi[0]))), GMarkerGoogleType.red_pushpin);
                        markerrr.ToolTipText = tooltiptexttemp.Trim();
                        markerrr.ToolTipMode = MarkerTooltipMode.Always;
                        temppoints.Markers.Add(markerrr);
                    }
                }
            }
        }

        /// <summary>
        /// For every Placemark that contains a LineString, each &lt;coordinates&gt; block becomes
        /// one semi-transparent red route, 5 pixels wide, in templines. The route's Name is the
        /// placemark's name, followed by a newline and the description when one exists.
        /// </summary>
        public void regkmlline(string kmltext)
        {
            tooltiptexttemp = "";
            points.Clear();
            int j = 0, count = 0, EpisodeCount = 1;
            string placemark;
            Regex rege = new Regex("<Placemark>(.*?)</Placemark>", RegexOptions.Singleline);
            MatchCollection placemarks = rege.Matches(kmltext);
            Regex re = new Regex("<LineString>(.*?)</LineString>", RegexOptions.Singleline);
            foreach (Match match in placemarks)
            {
                placemark = match.Groups[1].Value.ToString();
                MatchCollection mc = re.Matches(placemark);
                if (mc.Count != 0)
                {
                    Regex rep = new Regex("<coordinates>(.*?)</coordinates>", RegexOptions.Singleline);
                    MatchCollection mc1 = rep.Matches(placemark);

                    // Only Multiline is set here, and it changes just ^ and $, so . does not match
                    // a line break. A name or description that spans lines gives no match, and the
                    // label falls back to "null" or to the name alone.
                    Regex reg = new Regex("<name>(.*?)</name>", RegexOptions.Multiline);
                    MatchCollection mc2 = reg.Matches(placemark);

                    Regex reg1 = new Regex("<description>(.*?)</description>", RegexOptions.Multiline);
                    MatchCollection mc3 = reg1.Matches(placemark);

                    foreach (Match matchhh in mc1)
                    {

                        if (mc2.Count != 0)
                        {
                            tooltiptexttemp = mc2[0].Groups[1].Value.ToString();
                        }
                        else
                        {
                            tooltiptexttemp = "null";

                        }

                        if (mc3.Count != 0)
                        {
                            // With name "Road A" and description "pine", the label becomes "Road
                            // A" + Environment.NewLine + "pine".
                            tooltiptexttemp = tooltiptexttemp + Environment.NewLine + mc3[0].Groups[1].Value.ToString();
                        }
                        else
                        {
                            tooltiptexttemp = tooltiptexttemp == null ? "" : tooltiptexttemp;

                        }

                        // The whole <coordinates> text is one route, its tuples separated by any
                        // white space; points is emptied after it.
                        foreach (string str in new string[] { matchhh.Groups[1].Value.ToString().Trim() })
                        {
                            // Runs of separators give empty entries, for example two of them for "
                            // \n". The check below skips those entries, so indentation in the KML
                            // does not break parsing.
                            string[] ss = str.Split(new char[] { ' ', '\t', '\r', '\n' });
                            j = 0;

                            for (; j < ss.Length; j++)
                            {
                                if (ss[j].ToString() != "")
                                {
                                    string[] posi = ss[j].Split(',');
                                    points.Add(new PointLatLng(Convert.ToDouble(posi[1]), Convert.ToDouble(posi[0])));

                                    EpisodeCount++;
                                }
                            }

                            // The route takes the points gathered from this block, and points is
                            // emptied only after the route has been added to templines.
                            GMapRoute pp = new GMapRoute(points, string.Empty);

                            pp.Stroke = new Pen(Color.FromArgb(144, Color.Red));
                            pp.Stroke.Width = 5;
                            pp.Name = tooltiptexttemp;
                            pp.Stroke.DashStyle = DashStyle.Solid;
                            pp.IsHitTestVisible = true;

                            templines.Routes.Add(pp);


                            points.Clear();

                            // The label is set once per coordinates block and cleared here, after
                            // the block's route took it.
                            tooltiptexttemp = "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Works like regkmlline but makes polygons in temppolygons and sets no label. The
        /// coordinates regex runs over the whole placemark, not one ring, so every
        /// &lt;coordinates&gt; block in it, such as an outer boundary and an inner boundary,
        /// becomes its own separate polygon.
        /// </summary>
        public void regkmlpolygon(string kmltext)
        {
            points.Clear();
            int j = 0, count = 0, EpisodeCount = 1;
            string placemark;
            Regex rege = new Regex("<Placemark>(.*?)</Placemark>", RegexOptions.Singleline);
            MatchCollection placemarks = rege.Matches(kmltext);
            Regex re = new Regex("<LinearRing>(.*?)</LinearRing>", RegexOptions.Singleline);
            foreach (Match match in placemarks)
            {
                placemark = match.Groups[1].Value.ToString();
                MatchCollection mc = re.Matches(placemark);
                if (mc.Count != 0)
                {
                    Regex rep = new Regex("<coordinates>(.*?)</coordinates>", RegexOptions.Singleline);
                    MatchCollection mc1 = rep.Matches(placemark);

                    Regex reg = new Regex("<name>(.*?)</name>", RegexOptions.Multiline);
                    MatchCollection mc2 = reg.Matches(placemark);

                    foreach (Match matchhh in mc1)
                    {

                        if (mc2.Count == 0)
                        {
                            EpisodeCount++;

                        }

                        // The whole <coordinates> text is one polygon, as for lines.
                        foreach (string str in new string[] { matchhh.Groups[1].Value.ToString().Trim() })
                        {
                            string[] ss = str.Split(new char[] { ' ', '\t', '\r', '\n' });
                            j = 0;

                            for (; j < ss.Length; j++)
                            {
                                if (ss[j].ToString() != "")
                                {
                                    string[] posi = ss[j].Split(',');
                                    points.Add(new PointLatLng(Convert.ToDouble(posi[1]), Convert.ToDouble(posi[0])));

                                    EpisodeCount++;
                                }
                            }

                            GMapPolygon pp = new GMapPolygon(points, string.Empty);

                            pp.Stroke = new Pen(Color.FromArgb(144, Color.Red));
                            pp.Stroke.Width = 5;
                            pp.Stroke.DashStyle = DashStyle.Solid;
                            pp.IsHitTestVisible = true;

                            temppolygons.Polygons.Add(pp);


                            points.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drawing modes are exclusive: choosing line mode turns off point and polygon mode.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            drawline = true;
            drawpoint = false;
            drawpolygon = false;
        }

        /// <summary>
        /// Polygon mode also resets linepointcount and empties points1, so the next shape starts
        /// with no vertices.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            drawpolygon = true;
            drawline = false;
            drawpoint = false;
            linepointcount = 0;
            points1.Clear();
        }

        /// <summary>
        /// Toggles xyht. Switching it off also clears isxy, and the button text shows the new
        /// state.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (xyht)
            {
                isxy = false;
                xyht = false;
                button7.Text = "非吸引中";
            }
            else
            {
                xyht = true;
                button7.Text = "吸引中";
            }
        }

        /// <summary>
        /// Reads 1-based start and end node numbers, turns them into matrix indices, and lets
        /// getShortedPath fill path1 and return the length. It then draws the path in red through
        /// the node markers and shows the visited labels and the length.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            calculate += 1;
            // From the second run on, the last shortest path drawn (the route "ff") is removed
            // first so only one stays drawn, whatever routes were added or cleared since.
            if (calculate > 1)
            {
                routes.Routes.Remove(routes.Routes.LastOrDefault(r => r.Name == "ff"));
            }
            // The message shows this run's path only.
            outputtext = "";
            // Subtracting 1 maps the typed label to its index. Label "1" becomes row 0 of G and
            // objects.Markers[0], the marker button14 labelled "1".
            from = Convert.ToInt32(textBox2.Text) - 1;//起点
            enda = Convert.ToInt32(textBox3.Text) - 1;//终点
            double shortl = getShortedPath(G, from, enda, path1);
            // Labels are appended until the one equal to textBox3's text. With start "1", end "5"
            // and path1 = [0,3,4,…], the text becomes "1,4,5," and the loop stops there, so
            // anything in path1 after the end node is ignored.
            for (int i = 0; i < path1.Length; i++)
            {
                outputtext += (path1[i] + 1) + ",";
                // Node k of G is objects.Markers[k], as button13 draws it.
                points4.Add(objects.Markers[path1[i]].Position);

                if (((path1[i] + 1)).ToString() == textBox3.Text)
                {
                    break;
                }
            }

            GMapRoute route = new GMapRoute(points4, "ff");
            route.Stroke.Color = Color.Red;
            route.Stroke.Width = 5;
            routes.Routes.Add(route);
            // points4 is emptied after the route is added, so the next run starts a fresh path.
            points4.Clear();
            outputtext += " 长度:" + shortl + "\r\n";
            MessageBox.Show(outputtext);
        }

        /// <summary>
        /// Toggles jjms, and the button text shows the state.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (jjms == true)
            {
                jjms = false;
                button11.Text = "无交接";
            }
            else
            {
                jjms = true;
                button11.Text = "交接中";
            }
        }

        /// <summary>
        /// Writes G as text with one line per row. Every value is followed by a comma and every row
        /// ends in "\r\n". A row therefore splits into length+1 fields, the last one empty, and
        /// button13 reads only the first length fields back.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            string xyj = "";
            for (int i = 0; i < length; i++)
            {
                for (int j = 0; j < length; j++)
                {
                    xyj += G[i, j].ToString() + ",";

                }
                xyj += "\r\n";

            }

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.WriteAllText(saveFileDialog1.FileName, xyj);
            }
        }

        /// <summary>
        /// Loads G from a comma-separated file and draws each edge in green between its two node
        /// markers. The markers from button14 must already exist, because objects.Markers[i] and
        /// [j] are indexed directly for every entry that is not noPath.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                a = System.IO.File.ReadAllLines(openFileDialog1.FileName);
                // Exactly 100 rows of 100 values are read; rows and columns that the file does not
                // give are 2000 (no road), and extra rows or columns are ignored.
                for (int i = 0; i < length; i++)
                {

                    // A missing line is treated as empty, so every value in that row becomes
                    // noPath.
                    string line = i < a.Length ? a[i] : "";

                    c = line.Split(',');
                    for (int j = 0; j < length; j++)
                    {
                        // With length 4, the line "0,12.5,,2000" gives G[i,0]=0, G[i,1]=12.5,
                        // G[i,2]=noPath from the empty field, and G[i,3]=2000. A diagonal 0 still
                        // counts as a road and draws a zero-length segment.
                        G[i, j] = j < c.Length && c[j] != "" ? Convert.ToDouble(c[j]) : noPath;

                        // 2000 marks a pair with no road. Any other value draws a green segment
                        // from marker i to marker j, so a symmetric matrix draws each road
                        // twice.
                        if (G[i, j] != noPath)
                        {

                            points3.Add(objects.Markers[i].Position);
                            points3.Add(objects.Markers[j].Position);
                            GMapRoute route = new GMapRoute(points3, "abc");
                            route.Stroke.Color = Color.Green;
                            route.Stroke.Width = 5;
                            routes.Routes.Add(route);
                            points3.Clear();
                        }
                    }

                }
                // Marks the matrix as loaded.
                isopenmatrix = true;
            }

        }

        /// <summary>
        /// Adds one green node marker per data line of a text file, with labels counting on from m.
        /// m is reset here, but objects.Markers is not cleared, so loading a second file appends
        /// markers after the first set.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            m = 0;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                a = System.IO.File.ReadAllLines(openFileDialog1.FileName);
                // Line 0 is a header and is skipped. Later lines are space-separated with latitude
                // in field 1 and longitude in field 2, and field 0 is not read. Labels count from
                // 1.
                for (int i = 1; i < a.Length; i++)
                {
                    m++;
                    // Fields are split on single spaces. For a line "7 30.25 120.16", the marker
                    // goes at latitude 30.25 and longitude 120.16.
                    c = a[i].Split(' ');

                    GMarkerGoogle current = new GMarkerGoogle(new PointLatLng() { Lat = Convert.ToDouble(c[1]), Lng = Convert.ToDouble(c[2]) }, GMarkerGoogleType.green);
                    current.ToolTipText = m.ToString();
                    current.IsHitTestVisible = true;
                    current.ToolTipMode = MarkerTooltipMode.Always;
                    objects.Markers.Add(current);
                }

            }


        }

        private void timer1_Tick(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Parsing uses the invariant culture, so "30.5" is read with '.' as the decimal point
        /// whatever the system locale is. Any parse error is shown in a message box, and the map is
        /// not moved.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            try
            {
                double lat = double.Parse(textBoxLat.Text, System.Globalization.CultureInfo.InvariantCulture);
                double lng = double.Parse(textBoxLng.Text, System.Globalization.CultureInfo.InvariantCulture);

                MainMap.Position = new PointLatLng(lat, lng);
            }
            catch (Exception ex)
            {
                MessageBox.Show("incorrect coordinate format: " + ex.Message);
            }
        }

        private void button25_Click(object sender, EventArgs e)
        {
            // Reloads the map's tiles.
            MainMap.ReloadMap();
        }

        /// <summary>
        /// On the first close of the drop-down, a License.txt file next to the executable is read
        /// if it exists, and the window title is extended with the user name and the current time.
        /// Either branch sets UserAcceptedLicenseOnce, so the selected item is then applied as the
        /// provider.
        /// </summary>
        private void comboBoxMapType_DropDownClosed(object sender, EventArgs e)
        {
           
            if (!UserAcceptedLicenseOnce)
            {
                string license = AppDomain.CurrentDomain.BaseDirectory + System.IO.Path.DirectorySeparatorChar + "License.txt";
                if (System.IO.File.Exists(license))
                {
                    string msg = System.IO.File.ReadAllText(license);
                    int idx = msg.IndexOf("License");
                    string licenses = msg.Substring(idx);
                    UserAcceptedLicenseOnce = true; Text = Text + " - license accepted by " + Environment.UserName + " at " + DateTime.Now;
                }
                else
                {
                    UserAcceptedLicenseOnce = true;
                }
            }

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

        private void comboBoxMode_DropDownClosed(object sender, EventArgs e)
        {
            // GMaps.Instance is shared by every map control in the process, so the access mode
            // changes for all of them. The reload then fetches tiles again under the new mode.
            GMaps.Instance.Mode = (AccessMode)comboBoxMode.SelectedValue;
            MainMap.ReloadMap();
        }

        private void checkBoxDebug_CheckedChanged(object sender, EventArgs e)
        {
            // Draws the tile grid while the box is checked.
            MainMap.ShowTileGridLines = checkBoxDebug.Checked;
        }

        private void checkBoxCurrentMarker_CheckedChanged(object sender, EventArgs e)
        {
            currentMarker.IsVisible = checkBoxCurrentMarker.Checked;
        }

        private void checkBoxCanDrag_CheckedChanged(object sender, EventArgs e)
        {
            MainMap.CanDragMap = checkBoxCanDrag.Checked;
        }

        private void button23_Click(object sender, EventArgs e)
        {
            // Setting Owner keeps the image window above this form, and it closes when this form
            // closes.
            new Demo.WindowsForms.StaticImage(MainMap) { Owner = this }.Show();
        }

        private void button24_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Filter = "PNG (*.png)|*.png";
                    sfd.FileName = "GMap.NET image";
                    // The image is taken before the dialog opens. The using block disposes it
                    // whether or not the user saves, and a null image means no dialog is shown.
                    var img = MainMap.ToImage();
                    if (img != null)
                    {
                        using (img)
                        {
                            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                img.Save(sfd.FileName);
                                MessageBox.Show("Image saved: " + sfd.FileName, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// Imports a GPX log. Each track becomes one dash-dot red route, with all of its segments'
        /// points joined into a single line.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            using (FileDialog dlg = new OpenFileDialog())
            {
                dlg.CheckPathExists = true;
                // Because the file need not exist, a name that is not on disk still passes the
                // dialog. ReadAllText then throws, and the catch below shows the error as a
                // warning.
                dlg.CheckFileExists = false;
                dlg.AddExtension = true;
                dlg.DefaultExt = "gpx";
                dlg.ValidateNames = true;
                dlg.Title = "GMap.NET: open gpx log";

                dlg.Filter = "gpx files (*.gpx)|*.gpx";
                dlg.FilterIndex = 1;
                dlg.RestoreDirectory = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string xmlLogFile = System.IO.File.ReadAllText(dlg.FileName);
                        var logpoints1 = GMap.NET.GMaps.Instance.DeserializeGPX(xmlLogFile);
                        if (logpoints1 != null && logpoints1.trk.Length > 0)
                        {
                            foreach (var t in logpoints1.trk)
                            {
                                List<PointLatLng> r = new List<PointLatLng>();
                                foreach (var rte in t.trkseg)
                                {
                                    foreach (var rtept in rte.trkpt)
                                    {
                                        r.Add(new PointLatLng((double)rtept.lat, (double)rtept.lon));
                                    }
                                }

                                GMapRoute route = new GMapRoute(r, string.Empty);
                                route.Stroke = new Pen(Color.FromArgb(144, Color.Red));
                                route.Stroke.Width = 5;
                                route.Stroke.DashStyle = DashStyle.DashDot;
                                routes.Routes.Add(route);
                            }
                            MainMap.ZoomAndCenterRoutes(null);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error importing gpx: " + ex.Message, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Leaves every drawing mode and sets drawgpsroutestart.
        /// </summary>
        private void buttonSetStart_Click(object sender, EventArgs e)
        {
            drawpoint = false;
            drawline = false;
            drawpolygon = false;

            drawgpsroutestart = true;
        }

        /// <summary>
        /// Leaves every drawing mode and sets drawgpsrouteend.
        /// </summary>
        private void buttonSetEnd_Click(object sender, EventArgs e)
        {
            drawpoint = false;
            drawline = false;
            drawpolygon = false;

            drawgpsrouteend = true;
        }

        /// <summary>
        /// Asks the current provider for a route from start to end. If the provider does not
        /// implement RoutingProvider, GoogleMap is used instead.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            RoutingProvider rp = MainMap.MapProvider as RoutingProvider;
            if (rp == null)
            {
                rp = GMapProviders.GoogleMap; // use google v3 (it supports routing)
            }

            MapRoute route = rp.GetRoute(start, end, false, false, (int)MainMap.Zoom);

            // A null route adds nothing. Otherwise the route is added, m1 and m2 are added again
            // after it, a red marker is placed on every route point, and the map zooms to the
            // route.
            if (route != null)
            {
                var r = new GMapRoute(route.Points, route.Name);
                r.IsHitTestVisible = true;
                routes.Routes.Add(r);
                objects.Markers.Add(m1);//add start/end markers on top again
                objects.Markers.Add(m2);
                foreach (var pr in r.Points)
                {
                    var m = new GMarkerGoogle(pr, GMarkerGoogleType.red);
                    objects.Markers.Add(m);
                }
                MainMap.ZoomAndCenterRoute(r);
            }
        }

        /// <summary>
        /// Loading a .gpsd log first clears every route in the routes overlay, including shortest
        /// paths and matrix edges. The file name is kept in mobileGpsLog for buttonExportToGpx.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            using (FileDialog dlg = new OpenFileDialog())
            {
                dlg.CheckPathExists = true;
                dlg.CheckFileExists = false;
                dlg.AddExtension = true;
                dlg.DefaultExt = "gpsd";
                dlg.ValidateNames = true;
                dlg.Title = "GMap.NET: open gps log generated in your windows mobile";

                dlg.Filter = "GMap.NET gps log DB files (*.gpsd)|*.gpsd";
                dlg.FilterIndex = 1;
                dlg.RestoreDirectory = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    routes.Routes.Clear();
                    mobileGpsLog = dlg.FileName;
                    AddGpsMobileLogRoutes(dlg.FileName);

                    if (routes.Routes.Count > 0)
                    {
                        MainMap.ZoomAndCenterRoutes(null);
                    }
                }
            }
        }
        /// <summary>
        /// Reads tracks from a mobile GPS log and adds one route per track. The time filter applies
        /// only at the ends whose date pickers are checked, and their values are converted to UTC
        /// before the read.
        /// </summary>
        void AddGpsMobileLogRoutes(string file)
        {
            try
            {
                DateTime? from = null;
                DateTime? to = null;

                if (MobileLogFrom.Checked)
                {
                    from = MobileLogFrom.Value.ToUniversalTime();
                }

                if (MobileLogTo.Checked)
                {
                    to = MobileLogTo.Value.ToUniversalTime();
                }

                IEnumerable<List<GpsLog>> tracks = Demo.WindowsForms.Stuff.GetRoutesFromMobileLog(file, from, to, 3.3);
                if (tracks != null)
                {
                    List<PointLatLng> r = new List<PointLatLng>();
                    List<List<GpsLog>> coll = new List<List<GpsLog>>(tracks);
                    foreach (var route in coll)
                    {
                        // One list is reused for every track and is cleared before each track's
                        // points are added.
                        r.Clear();
                        foreach (var pr in route)
                        {
                            r.Add(pr.Position);
                        }
                        GMapRoute gr = new GMapRoute(r, "");
                        routes.Routes.Add(gr);
                    }
                    coll.Clear();
                    coll = null;
                    r.Clear();
                    r = null;
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or drawing is shown as a plain message.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads the log named in mobileGpsLog again with the current time filter and writes it as
        /// GPX. The routes drawn on the map are not used. The suggested file name records each
        /// checked end, for example "mobile gps log from 2020-01-01 08-00".
        /// </summary>
        private void buttonExportToGpx_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Filter = "GPX (*.gpx)|*.gpx";
                    sfd.FileName = "mobile gps log";

                    DateTime? from = null;
                    DateTime? to = null;

                    if (MobileLogFrom.Checked)
                    {
                        from = MobileLogFrom.Value.ToUniversalTime();
                        sfd.FileName += " from " + MobileLogFrom.Value.ToString("yyyy-MM-dd HH-mm");
                    }

                    if (MobileLogTo.Checked)
                    {
                        to = MobileLogTo.Value.ToUniversalTime();
                        sfd.FileName += " to " + MobileLogTo.Value.ToString("yyyy-MM-dd HH-mm");
                    }

                    if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        var tracks = Demo.WindowsForms.Stuff.GetRoutesFromMobileLog(mobileGpsLog, from, to, 3.3);
                        // A success message appears only when tracks exist and ExportGPX returns
                        // true. A false result passes without any message.
                        if (tracks != null && MainMap.Manager.ExportGPX(tracks, sfd.FileName))
                        {
                            MessageBox.Show("GPX saved: " + sfd.FileName, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("GPX failed to save: " + ex.Message, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button20_Click(object sender, EventArgs e)
        {
            // Empties the routes overlay, so the next button8 run finds no "ff" route to remove.
            routes.Routes.Clear();
        }
    }
}
