/*
 * Lets the user draw rectangles, circles and polygons on MainMap with the mouse, build weighted
 * edges by clicking numbered markers, switch tile providers and cache modes, save screenshots,
 * clear layers and export coordinates to text files. MainMap_MouseDown creates a rectangle or
 * circle marker at the clicked point and sets isDrawingRect or isDrawingCircle, and
 * MainMap_MouseMove then resizes that marker from the cursor position. stopDrawPolygon turns
 * currentDrawPolygonpoints into one styled polygon, records it in the settings grid and appends
 * its points to PolyPoints for later export. The context-menu handlers place markers at temp on
 * the top overlay and append to points, which 导出所有标记点坐标 writes out. Every export writes a header
 * line and then one "N号点 lat lng" row per point. GetShuzu reads a whitespace-separated text file
 * into a fixed string grid and leaves the line count in TotolNum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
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
        /// Finishes the polygon being drawn. polygoncount is incremented first and then serves as
        /// the polygon's name, as the suffix of its tree node label and, minus one, as its row in
        /// dataGridView6, so the grid rows stay in step only while rows are added in this one
        /// place. Stroke color, fill color and width are read from the settings form at the moment
        /// of finishing, not when drawing began.
        /// </summary>
        public void stopDrawPolygon()
        {
            polygoncount++;
            drawpolygon = false;
            GMapPolygon polygon = new GMapPolygon(currentDrawPolygonpoints, polygoncount.ToString());
            polygon.IsHitTestVisible = true;
            polygon.Stroke.Color = bugsetting.btn_StrokeColor.BackColor;
            polygon.Fill = new SolidBrush(bugsetting.btn_FillColor.BackColor);
            polygon.Stroke.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            polygon.Stroke.Width = bugsetting.trackBar1.Value;
            // Drops the newest Count-1 polygons from currentOverlay before the finished one is
            // added; with 4 drawn points the last 3 polygons are removed. If the overlay holds
            // fewer than that, RemoveAt is given -1 and throws.
            for (int i = 0; i < currentDrawPolygonpoints.Count - 1; i++)
            {
                currentOverlay.Polygons.RemoveAt(currentOverlay.Polygons.Count - 1);
            }
            currentOverlay.Polygons.Add(polygon);
            // The new polygon is listed under whichever layer-manager node is selected; if no node
            // is selected, selected is null and Add throws.
            TreeNode selected = treeView_layerManager.SelectedNode;
            selected.Nodes.Add(new TreeNode("多边形" + polygoncount.ToString()));
            bugsetting.dataGridView6.Rows.Add();
            bugsetting.dataGridView6[0, polygoncount - 1].Value = polygoncount.ToString();
            // Builds "lng,lat,0 " triples, longitude first, each followed by a space; two points
            // give "114.3,30.5,0 114.4,30.6,0 ". Concatenating onto null acts as the empty string,
            // so a polygon with no points leaves the cell null.
            string coordinates = null;
            foreach (PointLatLng point in polygon.Points)
            {
                coordinates = coordinates + point.Lng.ToString() + "," + point.Lat.ToString() + ",0 ";
            }
            bugsetting.dataGridView6[1, polygoncount - 1].Value = coordinates;
            // Colors are stored as ARGB integers written as text, so Color.FromArgb can rebuild
            // them; the stroke width goes in column 8. Columns 2 to 6 are not written here.
            bugsetting.dataGridView6[7, polygoncount - 1].Value = bugsetting.btn_StrokeColor.BackColor.ToArgb().ToString();
            bugsetting.dataGridView6[8, polygoncount - 1].Value = bugsetting.trackBar1.Value.ToString();
            bugsetting.dataGridView6[9, polygoncount - 1].Value = bugsetting.btn_FillColor.BackColor.ToArgb().ToString();
            // 导出所有多边形 writes these points, one separator after each polygon.
            PolyPoints.AddRange(currentDrawPolygonpoints);
            PolyPoints.Add(PolySpilt);
            // Clearing the list readies the next polygon; the button re-enabled below starts it.
            currentDrawPolygonpoints.Clear();
            bugsetting.btn_drawPolygon.Enabled = true;
        }

        private void MainMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// A left press starts shape drawing: with isDrawRect a rectangle marker is anchored at the
        /// clicked lat/lng, and with isDrawCircle a circle marker is. Both start at their default
        /// size and grow in MainMap_MouseMove. If both flags are set, both markers are created from
        /// the same click.
        /// </summary>
        private void MainMap_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && isDrawRect)
            {
                currentDrawingRect = new Map_text.CustomMarkers.GMapMarkerRect(MainMap.FromLocalToLatLng(e.X, e.Y));
                currentDrawingRect.Pen.Width = bugsetting.trackBar1.Value;
                currentDrawingRect.Pen.Color = bugsetting.btn_StrokeColor.BackColor;
                currentDrawingRect.ToolTipText = "good";
                currentDrawingRect.ToolTipMode = MarkerTooltipMode.Always;
                currentOverlay.Markers.Add(currentDrawingRect);
                isDrawingRect = true;
            }
            if (e.Button == MouseButtons.Left && isDrawCircle)
            {
                currentDrawingCircle = new CustomMarkers1.GMapMarkerCircle(MainMap.FromLocalToLatLng(e.X, e.Y));
                currentDrawingCircle.Stroke.Width = bugsetting.trackBar1.Value;
                currentDrawingCircle.Stroke.Color = bugsetting.btn_StrokeColor.BackColor;
                currentDrawingCircle.Fill = new SolidBrush(bugsetting.btn_FillColor.BackColor);
                currentDrawingCircle.ToolTipText = "good";
                currentDrawingCircle.ToolTipMode = MarkerTooltipMode.Always;
                currentDrawingCircle.IsHitTestVisible = true;
                currentOverlay.Markers.Add(currentDrawingCircle);
                isDrawingCircle = true;
            }
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
                // While currentMarker is visible, every left click moves it to the clicked
                // position.
                if (currentMarker.IsVisible)
                {
                    currentMarker.Position = MainMap.FromLocalToLatLng(e.X, e.Y);
                    GPoint pixel = MainMap.MapProvider.Projection.FromLatLngToPixel(currentMarker.Position.Lat, currentMarker.Position.Lng, (int)MainMap.Zoom);
                    MainMap.MapProvider.Projection.FromPixelToTileXY(pixel);
                }
            }
        }

        /// <summary>
        /// Resizes the shape started in MainMap_MouseDown for as long as its isDrawing flag is set,
        /// and always shows the cursor coordinates. CanDragMap is switched off so the drag resizes
        /// the shape instead of panning, and nothing here turns it back on.
        /// </summary>
        private void MainMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDrawingRect)
            {
                MainMap.CanDragMap = false;
                // Width is the distance from the anchor to the point at the anchor's latitude and
                // the cursor's longitude, and height uses the cursor's latitude at the anchor's
                // longitude. Because these are distances, dragging left or up still yields
                // positive sizes. A GetDistance result of 0.25 becomes 250 after scaling by 1000
                // and truncating.
                int width = (int)(MainMap.MapProvider.Projection.GetDistance(currentDrawingRect.Position, new PointLatLng(currentDrawingRect.Position.Lat, MainMap.FromLocalToLatLng(e.X, e.Y).Lng)) * 1000d);
                int height = (int)(MainMap.MapProvider.Projection.GetDistance(new PointLatLng(MainMap.FromLocalToLatLng(e.X, e.Y).Lat, currentDrawingRect.Position.Lng), currentDrawingRect.Position) * 1000d);
                currentDrawingRect.Size = new Size(width, height);
                MainMap.Refresh();
            }
            if (isDrawingCircle)
            {
                MainMap.CanDragMap = false;
                // The radius is the anchor-to-cursor distance scaled the same way.
                // UpdateMarkerLocalPosition then recomputes the marker's screen placement so the
                // new radius shows after Refresh.
                currentDrawingCircle.Radius = (int)(MainMap.MapProvider.Projection.GetDistance(currentDrawingCircle.Position, MainMap.FromLocalToLatLng(e.X, e.Y)) * 1000d);
                MainMap.UpdateMarkerLocalPosition(currentDrawingCircle);
                MainMap.Refresh();
            }
            // Uses the current culture's number format, unlike MainMap_OnPositionChanged.
            currentmouselat.Text = MainMap.FromLocalToLatLng(e.X, e.Y).Lat.ToString();
            currentmouselon.Text = MainMap.FromLocalToLatLng(e.X, e.Y).Lng.ToString();
        }

        private void MainMap_OnMapZoomChanged()
        {
            // Maps zoom onto the track bar at 100 steps per level, so zoom 12.5 becomes 1250. A
            // value outside the track bar's Minimum to Maximum range makes the assignment throw.
            trackBar1.Value = (int)(MainMap.Zoom * 100d);
            label1.Text = MainMap.Zoom.ToString();
            currentzoom.Text = MainMap.Zoom.ToString();
        }

        /// <summary>
        /// Left clicks only. In xyht mode, a marker whose tooltip parses as an integer becomes the
        /// current node. Clicking a rectangle marker replaces its tooltip with the address returned
        /// by Google reverse geocoding of its position.
        /// </summary>
        private void MainMap_OnMarkerClick(GMapMarker item, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int number;
                if (xyht && int.TryParse(item.ToolTipText, out number))
                {
                    // previousnumber keeps the previously clicked marker number so two successive clicks
                    // define one edge. Only markers whose tooltip is a node number take part.
                    previousnumber = currentnumber;
                    currentnumber = number;
                    MessageBox.Show("已经吸引");
                    if (jjms)
                    {
                        // When jjms is on, every second numbered click closes an edge. Clicking
                        // node "3" and then node "5" sets G[2,4] and G[4,2] to the same distance,
                        // because tooltips are 1-based and G is 0-based. A green route is then
                        // drawn between the two markers and points2 is emptied for the next pair.
                        points2.Add(item.Position);
                        if (points2.Count == 2)
                        {
                            MessageBox.Show((previousnumber - 1).ToString() + "," + (currentnumber - 1).ToString());
                            // The distance comes from EmptyProvider's projection, so it does not
                            // change with the map provider currently shown.
                            G[previousnumber - 1, currentnumber - 1] = GMapProviders.EmptyProvider.Projection.GetDistance(points2[points2.Count - 2], points2[points2.Count - 1]);
                            G[currentnumber - 1, previousnumber - 1] = GMapProviders.EmptyProvider.Projection.GetDistance(points2[points2.Count - 2], points2[points2.Count - 1]);
                            GMapRoute route = new GMapRoute(points2, "abc");
                            route.IsHitTestVisible = true;
                            route.Stroke.Color = Color.Green;
                            route.Stroke.Width = 5f;
                            routes.Routes.Add(route);
                            points2.Clear();
                        }
                    }
                    isxy = true;
                }
                if (item is Map_text.CustomMarkers.GMapMarkerRect)
                {
                    GeoCoderStatusCode status;
                    Placemark placemark = GMapProviders.GoogleMap.GetPlacemark(item.Position, out status);
                    // On any geocoder status other than success, or when no placemark is returned,
                    // the tooltip keeps its old text.
                    if (status == GeoCoderStatusCode.G_GEO_SUCCESS && placemark != null)
                    {
                        Map_text.CustomMarkers.GMapMarkerRect rect = item as Map_text.CustomMarkers.GMapMarkerRect;
                        rect.ToolTipText = placemark.Address;
                        MainMap.Invalidate(false);
                    }
                }
            }
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
        }

        private void MainMap_OnPositionChanged(PointLatLng point)
        {
            // InvariantCulture always writes '.' as the decimal separator, whatever the system
            // locale.
            textBoxLatCurrent.Text = point.Lat.ToString(System.Globalization.CultureInfo.InvariantCulture);
            textBoxLngCurrent.Text = point.Lng.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies temp into start and marks it with a green marker. The marker is not hit-testable,
        /// so clicks on it reach the map and never raise MainMap_OnMarkerClick.
        /// </summary>
        private void 标记导航起始ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            start = temp;
            GMapMarker marker = new GMarkerGoogle(start, GMarkerGoogleType.green_big_go);
            marker.IsHitTestVisible = false;
            top.Markers.Add(marker);
        }

        private void 标记导航终点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as for the start point, with a yellow marker for end.
            end = temp;
            GMapMarker marker = new GMarkerGoogle(end, GMarkerGoogleType.yellow_big_pause);
            marker.IsHitTestVisible = false;
            top.Markers.Add(marker);
        }

        private void 截图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "PNG(*.png)|*.png";
                    dialog.FileName = "GMap.NET image";
                    // The image is captured before the dialog opens, so it shows the map as it was
                    // when the menu item was chosen. The using block disposes it whether or not
                    // the user saves.
                    Image image = MainMap.ToImage();
                    if (image != null)
                    {
                        using (image)
                        {
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                string fileName = dialog.FileName;
                                // Appends ".png" when the chosen name lacks it. The message then
                                // shows dialog.FileName, which does not include the added
                                // extension.
                                if (!fileName.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
                                {
                                    fileName += ".png";
                                }
                                image.Save(fileName);
                                MessageBox.Show("图片已保存:" + dialog.FileName, "GMap.NET");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("图片保存失败:" + ex.Message, "GMap.NET");
            }
        }

        private void 添加多边形_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each choice is matched by its exact visible text. "清除多边形" also clears top.Polygons,
        /// which "清除所有" leaves in place.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.Text == "清除路线")
            {
                routes.Routes.Clear();
            }
            if (comboBox1.Text == "清除标记")
            {
                objects.Markers.Clear();
                top.Markers.Clear();
            }
            if (comboBox1.Text == "清除多边形")
            {
                polyOverlay.Clear();
                polygons.Polygons.Clear();
                top.Polygons.Clear();
            }
            if (comboBox1.Text == "清除所有")
            {
                polygons.Polygons.Clear();
                objects.Markers.Clear();
                routes.Routes.Clear();
                top.Markers.Clear();
                polyOverlay.Clear();
            }
        }

        /// <summary>
        /// Adds a purple marker at temp and appends its position to points, the same list the
        /// ranging-start item fills. The marker-coordinate export writes both kinds of point in the
        /// order they were added.
        /// </summary>
        private void 将当前标记作为多边形点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GMapMarker marker = new GMarkerGoogle(temp, GMarkerGoogleType.purple);
            marker.IsHitTestVisible = false;
            top.Markers.Add(marker);
            points.Add(new PointLatLng(marker.Position.Lat, marker.Position.Lng));
        }

        private void button9_Click(object sender, EventArgs e)
        {
            MainMap.ReloadMap();
        }

        /// <summary>
        /// Applies the shoelace formula directly to latitude and longitude as if they were plane
        /// coordinates. Each term is lat[i]*(lng[i-1]-lng[i+1]) with cyclic neighbours, which is
        /// why the first term uses the last point. For (lat,lng) points (0,0),(0,1),(1,1),(1,0) the
        /// terms are 0,0,1,1, so the sum is 2 and half of it is 1 square degree before scaling.
        /// Fewer than three points return 0.
        /// </summary>
        public double area_of_polygon(List<PointLatLng> point)
        {
            int count = point.Count;
            if (count < 3)
            {
                return 0d;
            }
            PointLatLng first = point[0];
            double area = first.Lat * (point[count - 1].Lng - point[1].Lng);
            for (int i = 1; i < count; i++)
            {
                area += point[i].Lat * (point[i - 1].Lng - point[(i + 1) % count].Lng);
            }
            // Taking the absolute value makes the result the same for clockwise and
            // counter-clockwise point order.
            if (area < 0d)
            {
                return Math.Abs(area * 1.239244869862015e+10 / 2d);
            }
            return area * 1.239244869862015e+10 / 2d;
        }

        /// <summary>
        /// Adds up straight-line distances in degree space between consecutive points, then applies
        /// one constant scale. Going from (0,0) to (3,4) adds 5 before scaling. An empty list or a
        /// single point returns 0.
        /// </summary>
        public double distance_Measure(List<PointLatLng> point)
        {
            double sum = 0d;
            for (int count = point.Count, i = 0; i < count - 1; i++)
            {
                sum += Math.Sqrt((point[i].Lat - point[i + 1].Lat) * (point[i].Lat - point[i + 1].Lat) + (point[i].Lng - point[i + 1].Lng) * (point[i].Lng - point[i + 1].Lng));
            }
            return sum * 111321.37574886;
        }

        private void 将当前标记作为测距起点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GMapMarker marker = new GMarkerGoogle(temp, GMarkerGoogleType.yellow_small);
            marker.IsHitTestVisible = false;
            top.Markers.Add(marker);
            points.Add(new PointLatLng(marker.Position.Lat, marker.Position.Lng));
        }

        private void googeMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainMap.MapProvider = GMapProviders.GoogleMap;
        }

        private void openStreetMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainMap.MapProvider = GMapProviders.OpenCycleMap;
        }

        private void googleTerrainMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainMap.MapProvider = GMapProviders.GoogleTerrainMap;
        }

        private void arcGISImageryMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainMap.MapProvider = GMapProviders.ArcGIS_Imagery_World_2D_Map;
        }

        private void googleSatelliteMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainMap.MapProvider = GMapProviders.GoogleSatelliteMap;
        }

        private void 网络与缓存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainMap.Manager.Mode = AccessMode.ServerAndCache;
        }

        private void 仅缓存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainMap.Manager.Mode = AccessMode.CacheOnly;
        }

        private void 仅网络ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainMap.Manager.Mode = AccessMode.ServerOnly;
        }

        /// <summary>
        /// Writes every entry of points as "i号点 lat lng", numbered from 1 and formatted in the
        /// current culture. FileMode.Create overwrites any existing file.
        /// </summary>
        private void 导出所有标记点坐标ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "txt文件|*.txt|所有文件|*.*";
            dialog.AddExtension = true;
            dialog.Title = "写文件";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(dialog.FileName, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                sw.Write("点名      纬度         经度     \r\n");
                for (int i = 0; i < points.Count; i++)
                {
                    sw.Write((i + 1).ToString() + "号点 " + points[i].Lat + " " + points[i].Lng + " \r\n");
                }
                sw.Flush();
                sw.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// Any point whose latitude is exactly 0 is written as a divider line, not a numbered
        /// point. Subtracting the running count of dividers keeps the numbering continuous across
        /// polygons: for A,B,C,sep,D the point D sits at i=4 with one divider, so it is written as
        /// point 4.
        /// </summary>
        private void 导出所有多边形ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "txt文件|*.txt|所有文件|*.*";
            dialog.AddExtension = true;
            dialog.Title = "写文件";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(dialog.FileName, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                int separators = 0;
                sw.Write("点名      纬度         经度     \r\n");
                for (int i = 0; i < PolyPoints.Count; i++)
                {
                    PointLatLng point = PolyPoints[i];
                    if (point.Lat == 0d)
                    {
                        separators++;
                        sw.Write("- - - - - -多边形分割线- - - - - -\r\n");
                    }
                    else
                    {
                        sw.Write((i + 1 - separators).ToString() + "号点 " + PolyPoints[i].Lat + " " + PolyPoints[i].Lng + " \r\n");
                    }
                }
                sw.Flush();
                sw.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// Same format and numbering as the polygon export, applied to LinePoints, with its own
        /// divider text.
        /// </summary>
        private void 导出所有测距直线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "txt文件|*.txt|所有文件|*.*";
            dialog.AddExtension = true;
            dialog.Title = "写文件";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(dialog.FileName, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                int separators = 0;
                sw.Write("点名      纬度         经度     \r\n");
                for (int i = 0; i < LinePoints.Count; i++)
                {
                    PointLatLng point = LinePoints[i];
                    if (point.Lat == 0d)
                    {
                        separators++;
                        sw.Write("- - - - - -直线分割线- - - - - -\r\n");
                    }
                    else
                    {
                        sw.Write((i + 1 - separators).ToString() + "号点 " + LinePoints[i].Lat + " " + LinePoints[i].Lng + " \r\n");
                    }
                }
                sw.Flush();
                sw.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// Adds a demo overlay at fixed coordinates holding a GMapMarkerBS and a GMapMarkerCurve,
        /// then lists it under treeView1's first root node. Each click adds another overlay named
        /// "GISOverlay".
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            PointLatLng position = new PointLatLng(30.825, 114.397);
            PointLatLng circlePosition = new PointLatLng(31.885, 115.397);
            GPoint local = MainMap.FromLatLngToLocal(position);
            GMapOverlay overlay = new GMapOverlay("GISOverlay");
            CustomMarkers.GMapMarkerBS markerBS = new CustomMarkers.GMapMarkerBS(position, 2);
            new Map_text.CustomMarkers.GMapMarkerCircle(circlePosition);
            CustomMarkers.GMapMarkerCurve markerCurve = new CustomMarkers.GMapMarkerCurve(position, local);
            overlay.Markers.Add(markerBS);
            overlay.Markers.Add(markerCurve);
            MainMap.Overlays.Add(overlay);
            MainMap.Refresh();
            TreeNode node = new TreeNode();
            node.Text = "自定义图标";
            treeView1.Nodes[0].Nodes.Add(node);
            // Draws straight onto the control's window, outside its own paint cycle, so the
            // drawing lasts only until the map next repaints.
            Graphics graphics = Graphics.FromHwnd(MainMap.Handle);
            OnRender(graphics);
            graphics.Dispose();
        }

        /// <summary>
        /// The blue line joins two fixed lat/lng points converted to screen positions, so its
        /// placement follows the current pan and zoom. The curve uses fixed pixel coordinates and
        /// ignores the map entirely. The pen is disposed here, while g belongs to the caller.
        /// </summary>
        public void OnRender(Graphics g)
        {
            Pen pen = new Pen(Color.Blue, 2f);
            PointLatLng from = new PointLatLng(30.525, 114.397);
            GPoint fromLocal = MainMap.FromLatLngToLocal(from);
            PointLatLng to = new PointLatLng(30.715, 114.897);
            GPoint toLocal = MainMap.FromLatLngToLocal(to);
            g.DrawLine(pen, fromLocal.X, fromLocal.Y, toLocal.X, toLocal.Y);
            Point[] curvePoints = new Point[] { new Point(60, 60), new Point(150, 80), new Point(200, 40), new Point(180, 120), new Point(120, 100), new Point(80, 160) };
            g.DrawCurve(pen, curvePoints);
            pen.Dispose();
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Child i of node 0 maps to marker index i, as 导入 adds them. Routes and polygons map
            // index to index. If nothing is selected, SelectedNode is null and this throws.
            if (treeView1.SelectedNode.Parent == treeView1.Nodes[0])
            {
                TreeNode node = treeView1.SelectedNode;
                int index = Convert.ToInt16(node.Index);
                objects.Markers.RemoveAt(index);
                // Removing the node moves the selection, so the checks below are not made again.
                node.Remove();
            }
            else if (treeView1.SelectedNode.Parent == treeView1.Nodes[1])
            {
                TreeNode node = treeView1.SelectedNode;
                int index = Convert.ToInt16(node.Index);
                routes.Routes.RemoveAt(index);
                node.Remove();
            }
            else if (treeView1.SelectedNode.Parent == treeView1.Nodes[2])
            {
                TreeNode node = treeView1.SelectedNode;
                int index = Convert.ToInt16(node.Index);
                polygons.Polygons.RemoveAt(index);
                node.Remove();
            }
        }

        /// <summary>
        /// The three checks are separate ifs, so all of them read SelectedNode.Parent, and a null
        /// SelectedNode throws at the first one. A selected marker is written as one row labelled
        /// with the node text. A selected route or polygon is written point by point, numbered from
        /// 1.
        /// </summary>
        private void 导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.Parent == treeView1.Nodes[0])
            {
                TreeNode node = treeView1.SelectedNode;
                int index = Convert.ToInt16(node.Index);
                PointLatLng position = objects.Markers[index].Position;
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "txt文件|*.txt|所有文件|*.*";
                dialog.AddExtension = true;
                dialog.Title = "写文件";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FileStream fs = new FileStream(dialog.FileName, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.Write("点名      纬度         经度     \r\n");
                    sw.Write(node.Text.ToString() + "号点 " + position.Lat + " " + position.Lng + " \r\n");
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
            if (treeView1.SelectedNode.Parent == treeView1.Nodes[1])
            {
                TreeNode node = treeView1.SelectedNode;
                int index = Convert.ToInt16(node.Index);
                MapRoute route = routes.Routes[index];
                // Copies the points into an array before the save dialog opens, so the file holds
                // the route as it was when the export started.
                PointLatLng[] routePoints = new PointLatLng[route.Points.Count];
                for (int i = 0; i < route.Points.Count; i++)
                {
                    routePoints[i] = route.Points[i];
                }
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "txt文件|*.txt|所有文件|*.*";
                dialog.AddExtension = true;
                dialog.Title = "写文件";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FileStream fs = new FileStream(dialog.FileName, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.Write("点名      纬度         经度     \r\n");
                    for (int i = 0; i < routePoints.Length; i++)
                    {
                        sw.Write((i + 1).ToString() + "号点 " + routePoints[i].Lat + " " + routePoints[i].Lng + " \r\n");
                    }
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
            if (treeView1.SelectedNode.Parent == treeView1.Nodes[2])
            {
                TreeNode node = treeView1.SelectedNode;
                int index = Convert.ToInt16(node.Index);
                GMapPolygon polygon = polygons.Polygons[index];
                PointLatLng[] polygonPoints = new PointLatLng[polygon.Points.Count];
                for (int i = 0; i < polygon.Points.Count; i++)
                {
                    polygonPoints[i] = polygon.Points[i];
                }
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "txt文件|*.txt|所有文件|*.*";
                dialog.AddExtension = true;
                dialog.Title = "写文件";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FileStream fs = new FileStream(dialog.FileName, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.Write("点名      纬度         经度     \r\n");
                    for (int i = 0; i < polygonPoints.Length; i++)
                    {
                        sw.Write((i + 1).ToString() + "号点 " + polygonPoints[i].Lat + " " + polygonPoints[i].Lng + " \r\n");
                    }
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Reads fs from its start using Encoding.Default and splits each line on spaces and tabs,
        /// so runs of whitespace count as one separator. For example, the line "1 30.5  114.3"
        /// fills columns 0 to 2 of that line's row. Each line, blank ones included, takes one row
        /// and increments TotolNum, so TotolNum ends as the line count. A file with more than 10000
        /// lines, or any line with more than 20 fields, throws IndexOutOfRangeException. The reader
        /// is never disposed here, so fs stays open and remains the caller's to close.
        /// </summary>
        public string[,] GetShuzu(FileStream fs)
        {
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);
            sr.BaseStream.Seek(0L, SeekOrigin.Begin);
            string[,] result = new string[10000, 20];
            int row = 0;
            TotolNum = 0;
            while (!sr.EndOfStream)
            {
                string line = sr.ReadLine();
                string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                for (int column = 0; column < fields.Length; column++)
                {
                    result[row, column] = fields[column];
                }
                row++;
                TotolNum++;
            }
            return result;
        }
    }
}
