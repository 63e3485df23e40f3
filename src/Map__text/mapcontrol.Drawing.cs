/*
 * Handles drawing and pointer interaction on the map form's GMap.NET control. Left mouse-ups add
 * points, line vertices or polygon vertices to currentOverlay, and a press-drag-release draws a
 * rectangle or circle marker. A right mouse-up ends line or polygon drawing: stopDrawLine and
 * stopDrawPolygon remove the preview shapes added on each click and add one final shape. Each
 * finished shape is also recorded as a layer-tree node under the selected node and as a row in a
 * bugsetting grid. Hover handlers recolour routes and polygons and restore them from dictionaries
 * on leave. Other handlers show tile-cache status through Invoke, switch the map provider or cache
 * mode, and compute rough polygon areas and path lengths from raw coordinates.
 */
using System;
using System.Collections.Generic;
using GMap.NET.ObjectModel;
using System.Drawing;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;

using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using Map_text.CustomMarkers;
using Map__text.CustomMarkers;


using System.Data.SqlClient;
using System.Data.OleDb;
using Microsoft.Office.Interop.Excel;
using System.Drawing.Drawing2D;
using MsExcel = Microsoft.Office.Interop.Excel;


using System.Management;
using Microsoft.VisualBasic;
using ACCESS连接类;




namespace Map__text
{
    public partial class mapcontrol : Form
    {
        /// <summary>
        /// Shows the count of the objects overlay only; markers drawn into currentOverlay or top do
        /// not change this number.
        /// </summary>
        private void Markers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            textBoxMarkerCount.Text = objects.Markers.Count.ToString();
        }

        private void Routes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            textBoxrouteCount.Text = routes.Routes.Count.ToString();
        }

        /// <summary>
        /// Walks every *.gmdb file under MainMap.CacheLocation, subfolders included, summing byte
        /// sizes and file count. Any exception, such as a missing folder, is swallowed, so the
        /// totals reached so far (possibly 0) are still shown.
        /// </summary>
        void OnTileCacheComplete()
        {
            long size = 0;
            int db = 0;
            try
            {
                DirectoryInfo di = new DirectoryInfo(MainMap.CacheLocation);

                FileInfo[] fiLst = di.GetFiles("*.gmdb", SearchOption.AllDirectories);

                foreach (FileInfo fi in fiLst)
                {
                    size += fi.Length;
                    db++;
                }
            }
            catch
            {
            }

            // The update is skipped once the form is disposed. Invoke blocks the caller until the
            // UI thread has set the text.
            if (!IsDisposed)
            {
                MethodInvoker m = delegate
                {
                    // Bytes are divided by 1048576 and shown unrounded; for example, 3145728 bytes
                    // in 2 files shows "3MB in 2 db files".
                    textBoxCacheStatus.Text = (double)size / 1048576 + "MB in " + db + " db files";
                };
                Invoke(m);
            }
        }

        /// <summary>
        /// Shows a fixed status text, written on the UI thread through Invoke unless the form is
        /// disposed.
        /// </summary>
        void OnTileCacheStart()
        {
            if (!IsDisposed)
            {
                MethodInvoker m = delegate
                {
                    textBoxCacheStatus.Text = "saving tiles...";
                };
                Invoke(m);
            }
        }

        /// <summary>
        /// left is the number of tiles still waiting to be written, shown as-is in the status box.
        /// </summary>
        void OnTileCacheProgress(int left)
        {
            if (!IsDisposed)
            {
                MethodInvoker m = delegate
                {
                    textBoxCacheStatus.Text = left + " tile to save...";
                };
                Invoke(m);
            }
        }

        /// <summary>
        /// Each marker type is tested separately. Only a rectangle gets its colour saved for the
        /// leave handler; a circle's fill is set to blue and it becomes currentDrawingCircle.
        /// Whatever the type, currentmapmarker records the hovered marker.
        /// </summary>
        private void MainMap_OnMarkerEnter(GMapMarker item)
        {
            if (item is GMapMarkerRect)
            {
                GMapMarkerRect m = item as GMapMarkerRect;
                // A hovered rectangle is drawn red, its own colour kept for the leave, and it is
                // kept as the current rectangle.
                hoverRectColors[m] = m.Pen.Color;
                m.Pen.Color = Color.Red;
                CurentRectMarker = m;
            }

            if (item is GMapMarkerBS)
            {
                // isMarkerEnter flags that a GMapMarkerBS point marker is under the pointer.
                currentMarkerBS = item as GMapMarkerBS;
                isMarkerEnter = true;
            }

            if (item is GMapMarkerCircle)
            {
                GMapMarkerCircle c = item as GMapMarkerCircle;
                c.Fill = Brushes.Blue;
                currentDrawingCircle = c;
            }

            currentmapmarker = item;//当前鼠标悬停的点
        }
        private void MainMap_OnPolygonLeave(GMapPolygon item)
        {
            // Depends on MainMap_OnPolygonEnter having stored this polygon's fill; the dictionary
            // indexer below throws KeyNotFoundException if no entry exists.
            currentPolygon = null;
            // The polygon's own fill is put back when the pointer leaves it.
            item.Fill = hoverFills[item];
            hoverFills.Remove(item);
        }

        /// <summary>
        /// The current fill is saved in hoverFills before it is replaced with red, so the leave
        /// handler can restore it.
        /// </summary>
        private void MainMap_OnPolygonEnter(GMapPolygon item)
        {
            currentPolygon = item;
            hoverFills[item] = item.Fill;
            item.Fill = Brushes.Red;
        }

        /// <summary>
        /// Depends on MainMap_OnRouteEnter having stored this route's colour; the hoverColors
        /// indexer throws if no entry exists.
        /// </summary>
        private void MainMap_OnRouteLeave(GMapRoute item)
        {
            currentRoute = null;
            // The route's own colour is put back when the pointer leaves it.
            item.Stroke.Color = hoverColors[item];
            hoverColors.Remove(item);
        }

        /// <summary>
        /// The stroke colour is saved first, so the leave handler can put it back after the red
        /// highlight.
        /// </summary>
        private void MainMap_OnRouteEnter(GMapRoute item)
        {
            currentRoute = item;
            hoverColors[item] = item.Stroke.Color;
            item.Stroke.Color = Color.Red;
        }

        /// <summary>
        /// Shows a final status text once tile caching has finished, unless the form is disposed.
        /// </summary>
        private void MainMap_OnTileCacheComplete()
        {
            if (!IsDisposed)
            {
                MethodInvoker m = delegate
                {
                    textBoxCacheStatus.Text = "all tiles saved!";
                };
                Invoke(m);
            }
        }

        /// <summary>
        /// Shows memory-cache usage and capacity with two decimals and invariant culture.
        /// BeginInvoke queues the update without waiting, and any exception it raises, e.g. from a
        /// disposed form, is ignored.
        /// </summary>
        private void MainMap_OnTileLoadComplete(long ElapsedMilliseconds)
        {

            MethodInvoker m = delegate
            {
                textBoxMemory.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.00}MB of {1:0.00}MB",
                                                    MainMap.Manager.MemoryCache.Size, MainMap.Manager.MemoryCache.Capacity);
            };

            try
            {
                BeginInvoke(m);
            }
            catch { }
        }
        /// <summary>
        /// Finishes any rectangle or circle drag begun in MainMap_MouseDown, giving map dragging
        /// and its toolbar button back. It then adds a vertex for whichever of the point, line and
        /// polygon modes is on. A right button ends those modes.
        /// </summary>
        private void MainMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (isDrawingCircle)
            {
                isDrawCircle = false;
                isDrawingCircle = false;
                currentDrawingCircle = null;
                MainMap.CanDragMap = true;
                bugsetting.btn_DrawCircle.Enabled = true;
            }

            if (isDrawingRect)
            {
                isDrawingRect = false;
                isDrawRect = false;
                MainMap.CanDragMap = true;
                bugsetting.btn_drawRect.Enabled = true;
            }

            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }

            //绘点
            if (drawpoint == true && e.Button == MouseButtons.Left)
            {
                // Point mode: the new marker is numbered pointcount + 1 and written to grid row
                // pointcount, so row n-1 holds point n. For example, with pointcount 0 the marker
                // and tree node are "1" and row 0 is filled. This needs dataGridView4 to have
                // exactly pointcount rows before Rows.Add.
                isdrawingpoint = false;
                PointLatLng point = MainMap.FromLocalToLatLng(e.X, e.Y);
                // When an icon is chosen, its Tag must hold the icon path: it is copied into the
                // marker and grid column 12, and a null Tag throws here.
                if (bugsetting.b_icon.BackgroundImage != null)
                {
                    GMapMarkerBS markerBS = new GMapMarkerBS(point, (System.Drawing.Bitmap)bugsetting.b_icon.BackgroundImage, pointcount + 1);
                    markerBS.IconPath = bugsetting.b_icon.BackgroundImage.Tag.ToString();
                    currentOverlay.Markers.Add(markerBS);
                    // treeView_layerManager must have a selected node; the new point becomes its
                    // child, named by number only in this branch.
                    TreeNode   treeNode1 = this.treeView_layerManager.SelectedNode;
                    treeNode1.Nodes.Add(new TreeNode((pointcount + 1).ToString()));
                    bugsetting.dataGridView4.Rows.Add();
                    bugsetting.dataGridView4[0, pointcount].Value = (pointcount + 1).ToString();
                    bugsetting.dataGridView4[1, pointcount].Value = markerBS.Position.Lng.ToString();
                    bugsetting.dataGridView4[2, pointcount].Value = markerBS.Position.Lat.ToString();
                    bugsetting.dataGridView4[3, pointcount].Value = markerBS.ToolTipText;

                    //将图标地址传入pointcollection
                    bugsetting.dataGridView4[12, pointcount].Value = bugsetting.b_icon.BackgroundImage.Tag.ToString();
                }
                else
                {
                    // Without a chosen icon the marker uses "woman.png", and the tree node text is
                    // prefixed with "点".
                    GMapMarkerBS markerBS = new GMapMarkerBS(point, "woman.png", pointcount + 1);

                    currentOverlay.Markers.Add(markerBS);
                 TreeNode   treeNode1 = this.treeView_layerManager.SelectedNode;
                 treeNode1.Nodes.Add(new TreeNode("点" + (pointcount + 1).ToString()));

                    bugsetting.dataGridView4.Rows.Add();
                    bugsetting.dataGridView4[0, pointcount].Value = (pointcount + 1).ToString();
                    bugsetting.dataGridView4[1, pointcount].Value = markerBS.Position.Lng.ToString();
                    bugsetting.dataGridView4[2, pointcount].Value = markerBS.Position.Lat.ToString();
                    bugsetting.dataGridView4[3, pointcount].Value = markerBS.ToolTipText;

                    //将图标地址传入pointcollection
                    bugsetting.dataGridView4[12, pointcount].Value="woman.png";
                }

                MarkerPoints.Add(point);//没有marker名称的markerpoints，记录了鼠标辅助绘点的线路轨迹
                points.Add(point);//points中储存了当前辅助绘点的少量坐标，每隔两个点方便记录个点
                // temp holds the last drawn point; the context-menu handlers below place start,
                // end, polygon and distance markers at it.
                temp = point;
                string tag = MarkerPoints.Count.ToString();
                TreeNode treenode = new TreeNode();
                treenode.Text = tag;

                i++;
                pointcount++;
            }
            //画线
            if (drawline == true && e.Button == MouseButtons.Left)
            {
                // Line mode: while isxy is false, each left release appends the clicked position
                // to points, points1 and currentDrawRoutepoints and counts a vertex. isxy is set
                // by clicking a numbered node marker in MainMap_OnMarkerClick.
                isdrawingline = true;
                PointLatLng currentpointsA = MainMap.FromLocalToLatLng(e.X, e.Y);

                if (isxy == false)
                {
                    points.Add(currentpointsA);
                    points1.Add(currentpointsA);
                    this.currentDrawRoutepoints.Add(currentpointsA);
                    linepointcount++;
                    i++;
                }

                // From the second vertex on, one two-point preview route named "temp" is added per
                // click. After n vertices there are n-1 previews, which stopDrawLine removes from
                // the end of currentOverlay.Routes.
                if (this.linepointcount > 1)
                {
                    // The segment joins the last two positions in points, whatever else (a KML
                    // import, the marker menu items) has cleared or added to points before.
                    pointstemp.Add(points[points.Count - 2]);
                    pointstemp.Add(points[points.Count - 1]);
                    GMapRoute r1 = new GMapRoute(pointstemp, "temp");
                    r1.IsHitTestVisible = true;
                    r1.Stroke.Color = bugsetting.btn_FillColor.BackColor;
                    r1.Stroke.DashStyle = DashStyle.Solid;
                    r1.Stroke.Width = bugsetting.trackBar1.Value;
                    this.currentOverlay.Routes.Add(r1);
                    // pointstemp is emptied so the next click builds a fresh two-point segment.
                    pointstemp.Clear();
                }
            }

            // Polygon mode: each click appends a vertex. From the second click on, a preview
            // polygon of all vertices so far is added, so n clicks leave n-1 previews. They are
            // named with the not-yet-incremented polygoncount, e.g. "0" before the first polygon
            // is finished.
            if (drawpolygon == true&& e.Button == MouseButtons.Left)
            {
                isdrawingpolygon = true;
                PointLatLng currentpointsA = MainMap.FromLocalToLatLng(e.X, e.Y);
                points.Add(currentpointsA);
                this.currentDrawPolygonpoints.Add(currentpointsA);
                i++;
                if (this.currentDrawPolygonpoints.Count > 1)
                {
                    GMapPolygon r1 = new GMapPolygon(currentDrawPolygonpoints, polygoncount.ToString());
                    r1.IsHitTestVisible = true;
                    r1.Fill = new SolidBrush(bugsetting.btn_FillColor.BackColor);
                    r1.Stroke = new Pen(bugsetting.btn_StrokeColor.BackColor, 1);
                    r1.Stroke.Width = bugsetting.trackBar1.Value;
                    r1.Name = polygoncount.ToString();
                    this.currentOverlay.Polygons.Add(r1);
                }
            }

            // A right release ends every drawing mode that is on. stopDrawLine and stopDrawPolygon
            // run even when no vertex was added.
            if (e.Button == MouseButtons.Right)
            {
                if (drawpoint)
                {
                    stopDrawPoint();
                    isdrawingline = false;
                }

                if (drawline)
                {
                    stopDrawLine();
                    isdrawingline = false;
                }

                if (drawpolygon)
                {
                    this.stopDrawPolygon();
                    isdrawingpolygon = false;
                }
            }
        }

        /// <summary>
        /// Only leaves point mode and re-enables its button; the markers, tree nodes and grid rows
        /// already added stay.
        /// </summary>
        public void stopDrawPoint()
        {
            drawpoint = false;
            bugsetting.btn_drawPoint.Enabled = true;
        }

        /// <summary>
        /// Finishes a line: routcount is incremented first, so the final route, its tree node "线n"
        /// and grid row n-1 share the number n. The route is styled from the same bugsetting
        /// controls as the previews.
        /// </summary>
        public void stopDrawLine()
        {
            this.drawline = false;
            this.routcount++;
            GMapRoute r2 = new GMapRoute(currentDrawRoutepoints, routcount .ToString() );
            r2.IsHitTestVisible = true;
            r2.Stroke.Color = bugsetting.btn_FillColor.BackColor;
            r2.Stroke.DashStyle = DashStyle.Solid;
            r2.Stroke.Width = bugsetting.trackBar1.Value;
            // Removes the Count-1 preview routes from the end of Routes, assuming nothing else was
            // appended to Routes since drawing began. For example, 4 vertices remove 3 previews;
            // with 0 or 1 vertex nothing is removed but a route is still added.
            for (int ii = 0; ii < this.currentDrawRoutepoints.Count - 1; ii++)
            {
                this.currentOverlay.Routes.RemoveAt(this.currentOverlay.Routes.Count - 1);
            }
            this.currentOverlay.Routes.Add(r2);
            TreeNode treenode = this.treeView_layerManager.SelectedNode;
            treenode.Nodes.Add(new TreeNode("线" + (this.routcount).ToString()));
            bugsetting.dataGridView5.Rows.Add();
            // Row index routcount - 1 assumes dataGridView5 held routcount - 1 rows before
            // Rows.Add.
            bugsetting.dataGridView5[0, this.routcount - 1].Value = (routcount).ToString();
            // s starts null, and concatenating with null acts as an empty string. The result lists
            // each vertex as "lng,lat,0 " in the longitude, latitude, altitude order of KML
            // coordinates, e.g. "116.3,39.9,0 116.4,39.8,0 ". With no vertices s stays null.
            String s = null;
            foreach (PointLatLng p in r2.Points)
            {
                s = s + p.Lng.ToString() + "," + p.Lat.ToString() + ",0 ";
            }
            bugsetting.dataGridView5[1, this.routcount - 1].Value = s;
            // Column 7 stores the stroke colour as an ARGB integer string and column 8 the width
            // from trackBar1.
            bugsetting.dataGridView5[7, this.routcount - 1].Value = bugsetting.btn_FillColor.BackColor.ToArgb().ToString();
            bugsetting.dataGridView5[8, this.routcount - 1].Value = bugsetting.trackBar1.Value.ToString();

            // Resets the per-line buffers and vertex counter so the next line starts fresh; points
            // keeps its contents.
            this.currentDrawRoutepoints.Clear();
            linepointcount = 0;
            points1.Clear();
            bugsetting.btn_drawLine.Enabled = true;
        }

        /// <summary>
        /// Finishes a polygon the same way: polygoncount is incremented, so polygon, tree node
        /// "多边形n" and grid row n-1 match. Count-1 previews are removed from the end of Polygons,
        /// and the final polygon takes its stroke from btn_StrokeColor and its fill from
        /// btn_FillColor.
        /// </summary>
        public void stopDrawPolygon()
        {
            this.polygoncount++;
            drawpolygon = false;
            GMapPolygon r2 = new GMapPolygon(currentDrawPolygonpoints, polygoncount.ToString());
            r2.IsHitTestVisible = true;
            r2.Stroke.Color = bugsetting.btn_StrokeColor.BackColor;
            r2.Fill = new SolidBrush(bugsetting.btn_FillColor.BackColor);
            r2.Stroke.DashStyle = DashStyle.Solid;
            r2.Stroke.Width = bugsetting.trackBar1.Value;
            for (int ii = 0; ii < this.currentDrawPolygonpoints.Count - 1; ii++)
            {
                this.currentOverlay.Polygons.RemoveAt(this.currentOverlay.Polygons.Count - 1);
            }
            this.currentOverlay.Polygons.Add(r2);
            TreeNode treenode = treeView_layerManager.SelectedNode;
            treenode.Nodes.Add(new TreeNode("多边形" + (polygoncount).ToString()));
            bugsetting.dataGridView6.Rows.Add();
            bugsetting.dataGridView6[0, polygoncount - 1].Value = (polygoncount).ToString();
            String s = null;
            foreach (PointLatLng p in r2.Points)
            {
                s = s + p.Lng.ToString() + "," + p.Lat.ToString() + ",0 ";
            }
            bugsetting.dataGridView6[1, polygoncount - 1].Value = s;
            // Columns 7, 8 and 9 hold stroke ARGB, width and fill ARGB as strings.
            bugsetting.dataGridView6[7, polygoncount - 1].Value = bugsetting.btn_StrokeColor.BackColor.ToArgb().ToString();
            bugsetting.dataGridView6[8, polygoncount - 1].Value = bugsetting.trackBar1.Value.ToString();
            bugsetting.dataGridView6[9, polygoncount - 1].Value = bugsetting.btn_FillColor.BackColor.ToArgb().ToString();

            currentDrawPolygonpoints.Clear();
            bugsetting.btn_drawPolygon.Enabled = true;
        }

        private void MainMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        //鼠标按下
        private void MainMap_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press in rectangle mode anchors a new rectangle marker at the pressed
            // position, with pen and width taken from bugsetting. isDrawingRect lets
            // MainMap_MouseMove size it until MainMap_MouseUp.
            if (e.Button == MouseButtons.Left && isDrawRect)
            {
                currentDrawingRect = new GMapMarkerRect(MainMap.FromLocalToLatLng(e.X, e.Y));
                currentDrawingRect.Pen.Width = bugsetting.trackBar1.Value;
                currentDrawingRect.Pen.Color = bugsetting.btn_StrokeColor.BackColor;
                currentDrawingRect.ToolTipText = "good";
                currentDrawingRect.ToolTipMode = MarkerTooltipMode.Always;
                currentOverlay.Markers.Add(currentDrawingRect);
                isDrawingRect = true;
            }

            // A left press in circle mode centres a new circle at the pressed position.
            // isDrawingCircle lets MainMap_MouseMove set its radius until release.
            if (e.Button == MouseButtons.Left && isDrawCircle)
            {
                currentDrawingCircle = new GMapMarkerCircle(MainMap.FromLocalToLatLng(e.X, e.Y));
                currentDrawingCircle.Stroke.Width = bugsetting.trackBar1.Value;

                currentDrawingCircle.Stroke.Color = bugsetting.btn_StrokeColor.BackColor;
                currentDrawingCircle.Fill = new SolidBrush(bugsetting.btn_FillColor.BackColor);

                currentDrawingCircle.ToolTipText = "good";
                currentDrawingCircle.ToolTipMode = MarkerTooltipMode.Always;
                currentDrawingCircle.IsHitTestVisible = true;

                currentOverlay.Markers.Add(currentDrawingCircle);

                isDrawingCircle = true;

            }
            // isMouseDown stays true until a left release. A visible currentMarker jumps to each
            // left-press position.
            if (e.Button == MouseButtons.Left)
            {
                this.isMouseDown = true;

                if (currentMarker.IsVisible)
                {
                    //更新currentMarker的位置
                    currentMarker.Position = MainMap.FromLocalToLatLng(e.X, e.Y);
                    GPoint p = MainMap.MapProvider.Projection.FromLatLngToPixel(currentMarker.Position.Lat, currentMarker.Position.Lng, (int)MainMap.Zoom);
                    GPoint ptl = MainMap.MapProvider.Projection.FromPixelToTileXY(p);
                }
            }

        }
        //鼠标移动
        private void MainMap_MouseMove(object sender, MouseEventArgs e)
        {
            // While a rectangle is dragged, map panning is disabled. Width is the distance from
            // the anchor to the cursor's longitude along the anchor's latitude, and height the
            // distance along its longitude. GetDistance gives kilometres, so *1000 gives metres,
            // e.g. 0.25 km gives 250. Both are non-negative whichever way the cursor moves.
            if (isDrawingRect)
            {
                MainMap.CanDragMap = false;
                int width = (int)(MainMap.MapProvider.Projection.GetDistance(currentDrawingRect.Position, new PointLatLng(currentDrawingRect.Position.Lat, MainMap.FromLocalToLatLng(e.X, e.Y).Lng)) * 1000);
                int height = (int)(MainMap.MapProvider.Projection.GetDistance(new PointLatLng(MainMap.FromLocalToLatLng(e.X, e.Y).Lat, currentDrawingRect.Position.Lng), currentDrawingRect.Position) * 1000);
                currentDrawingRect.Size = new Size(width, height);
                MainMap.Refresh();
            }
            if (isDrawingCircle)
            {
                MainMap.CanDragMap = false;
                // Radius is the anchor-to-cursor distance in metres. UpdateMarkerLocalPosition
                // recomputes the marker's pixel position at the current zoom before the repaint.
                int distance = (int)(MainMap.MapProvider.Projection.GetDistance(currentDrawingCircle.Position, MainMap.FromLocalToLatLng(e.X, e.Y)) * 1000);
                currentDrawingCircle.Radius = distance;
                MainMap.UpdateMarkerLocalPosition(currentDrawingCircle);
                MainMap.Refresh();
            }
            // Cursor coordinates are shown in the current culture's number format, unlike the
            // invariant-culture centre coordinates.
            currentmouselat.Text = MainMap.FromLocalToLatLng(e.X, e.Y).Lat.ToString();
            currentmouselon.Text = MainMap.FromLocalToLatLng(e.X, e.Y).Lng.ToString();
        }
        private void MainMap_OnMapZoomChanged()
        {
            // The trackbar holds zoom times 100, e.g. zoom 12.5 gives 1250. TrackBar.Value throws
            // ArgumentOutOfRangeException if this falls outside the trackbar's range.
            trackBar1.Value = (int)(MainMap.Zoom * 100);
            label1.Text = MainMap.Zoom.ToString();
            currentzoom.Text = MainMap.Zoom.ToString();
        }
        //点击markeroverlays marker的时候触发
        private void MainMap_OnMarkerClick(GMapMarker item, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a node marker, whose ToolTipText is its 1-based number (hence the -1 when
                // indexing G), is taken; a drawn point or rectangle is not.
                int number;
                if (xyht == true && int.TryParse(item.ToolTipText, out number))
                {
                    // previousnumber keeps the node clicked before, so a pair of clicks yields
                    // both endpoints of an edge.
                    previousnumber = currentnumber;//保存之前
                    currentnumber = number;
                    MessageBox.Show("已经吸引");
                    if (jjms)
                    {
                        // With jjms on, node positions collect in points2. On the second click,
                        // both G[a-1,b-1] and G[b-1,a-1] get the distance, a green route is added
                        // to routes, and points2 is emptied. Clicking node 3 then node 5 sets
                        // G[2,4] and G[4,2].
                        points2.Add(item.Position);
                        if (points2.Count == 2)
                        {
                            MessageBox.Show((previousnumber - 1).ToString() + "," + (currentnumber - 1).ToString());
                            // EmptyProvider's projection is used only for its GetDistance, so the
                            // result does not depend on the displayed map provider.
                            G[previousnumber - 1, currentnumber - 1] = GMapProviders.EmptyProvider.Projection.GetDistance(points2[points2.Count - 2], points2[points2.Count - 1]);
                            G[currentnumber - 1, previousnumber - 1] = GMapProviders.EmptyProvider.Projection.GetDistance(points2[points2.Count - 2], points2[points2.Count - 1]);
                            GMapRoute r = new GMapRoute(points2, "abc");
                            r.IsHitTestVisible = true;
                            r.Stroke.Color = Color.Green;
                            r.Stroke.Width = 5;
                            routes.Routes.Add(r);
                            points2.Clear();
                        }
                    }
                    // isxy stops the line-drawing branch of MainMap_MouseUp from adding vertices.
                    isxy = true;
                }
                if (item is GMapMarkerRect)
                {
                    // Reverse geocoding runs synchronously through GoogleMapProvider on the UI
                    // thread. Only a successful status with a placemark replaces the tooltip with
                    // its address and repaints without reloading tiles.
                    GeoCoderStatusCode status;
                    var pos = GoogleMapProvider.Instance.GetPlacemark(item.Position, out status);
                    if (status == GeoCoderStatusCode.G_GEO_SUCCESS && pos != null)
                    {
                        GMapMarkerRect m = item as GMapMarkerRect;
                        m.ToolTipText = pos.Address;
                        MainMap.Invalidate(false);
                    }
                }
            }
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Centre coordinates use invariant culture, so the decimal separator is always a dot.
        /// </summary>
        private void MainMap_OnPositionChanged(PointLatLng point)
        {
            textBoxLatCurrent.Text = point.Lat.ToString(CultureInfo.InvariantCulture);
            textBoxLngCurrent.Text = point.Lng.ToString(CultureInfo.InvariantCulture);
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }


        private void 标记导航起始ToolStripMenuItem_Click(object sender, EventArgs e)
        {
                // The navigation start is taken from temp, the last drawn point. It is marked on
                // top with a non-hit-testable marker so it does not trigger hover or click
                // handlers.
                start = temp;
                GMarkerGoogle mk4 = new GMarkerGoogle(start, GMarkerGoogleType.green_big_go);
                mk4.IsHitTestVisible = false;
                top.Markers.Add(mk4);
        }

        private void 标记导航终点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
                // Same as the start handler, but stores end and uses a different marker icon.
                end = temp;
                GMarkerGoogle mk5 = new GMarkerGoogle(end, GMarkerGoogleType.yellow_big_pause);
                mk5.IsHitTestVisible = false;
                top.Markers.Add(mk5);
        }

        /// <summary>
        /// Renders the map to an image and, if rendering gives an image and the dialog is
        /// confirmed, saves it as PNG. ".png" is appended when missing. Any exception from
        /// rendering or saving is shown in a message box.
        /// </summary>
        private void 截图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog sfdialog = new SaveFileDialog())
                {
                    sfdialog.Filter = "PNG(*.png)|*.png";
                    sfdialog.FileName = "GMap.NET image";

                    using (Image bmpx = MainMap.ToImage())
                    {
                        if (bmpx != null)
                        {
                            if (sfdialog.ShowDialog() == DialogResult.OK)
                            {
                                string name = sfdialog.FileName;
                                if (!name.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
                                    name += ".png";

                                bmpx.Save(name);

                                MessageBox.Show("图片已保存:" + sfdialog.FileName, "GMap.NET");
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

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each option is matched by exact item text: clear routes, clear markers, clear
            // polygons, or clear all.
            if (comboBox1.Text == "清除路线")
            {
                routes.Routes.Clear();
            }

            if (comboBox1.Text == "清除标记")
            {
                objects.Markers.Clear();
                this.top.Markers.Clear();
            }

            if (comboBox1.Text == "清除多边形")
            {
                this.polyOverlay.Clear();
                polygons.Polygons.Clear();
                this.top.Polygons.Clear();
            }

            if (comboBox1.Text == "清除所有")
            {
                polygons.Polygons.Clear();
                objects.Markers.Clear();
                routes.Routes.Clear();
                this.top.Markers.Clear();
                this.polyOverlay.Clear();
            }
        }

        /// <summary>
        /// Adds a pink pushpin at temp and appends temp to points. points is the same list the
        /// line-drawing previews read their last two positions from.
        /// </summary>
        private void 将当前标记作为多边形点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //汇聚到多边形
            GMarkerGoogle mm = new GMarkerGoogle(temp, GMarkerGoogleType.pink_pushpin); ;
            mm.IsHitTestVisible = false;
            top.Markers.Add(mm);
            points.Add(new PointLatLng(mm.Position.Lat, mm.Position.Lng));
        }

        private void button9_Click(object sender, EventArgs e)
        {
            MainMap.ReloadMap();
        }

        /// <summary>
        /// Applies the shoelace formula to raw latitude/longitude degrees: area = Σ
        /// lat_i·(lng_{i-1} − lng_{i+1}), wrapping at both ends, then the absolute value halved and
        /// scaled by a constant. Fewer than 3 points give 0. For lat,lng points
        /// (0,0),(0,1),(1,1),(1,0), the terms are 0,0,1,1, giving 1 square degree times the
        /// constant.
        /// </summary>
        public double area_of_polygon(List<PointLatLng> point)
        {
            int i;
            double area = 0.0;
            int len = point.Count;
            if (len < 3)
            {
                return 0;
            }
            // The i = 0 term is written out because its previous vertex wraps to point[len-1]. The
            // % len in the loop wraps the last vertex's next to point[0].
            area = point[0].Lat * (point[len - 1].Lng - point[1].Lng);
            for (i = 1; i < len; i++)
            {
                area += point[i].Lat * (point[i - 1].Lng - point[(i + 1) % len].Lng);
            }
            if (area < 0)
            {
                return Math.Abs(area * 1.239244869862015e+10 / 2);
            }
            else
            {
                return area * 1.239244869862015e+10 / 2;
            }
        }

        /// <summary>
        /// Sums straight-line lengths between consecutive points in degree space, without closing
        /// the path, then multiplies by a constant. Fewer than 2 points give 0. (0,0) to (3,4) adds
        /// 5 degrees.
        /// </summary>
        public double distance_Measure(List<PointLatLng> point)
        {
            double len = 0; int i;
            int N = point.Count;
            for (i = 0; i < N - 1; i++)
            {
                len += Math.Sqrt((point[i].Lat - point[i + 1].Lat) * (point[i].Lat - point[i + 1].Lat) + (point[i].Lng - point[i + 1].Lng) * (point[i].Lng - point[i + 1].Lng));
            }
            return len * 111321.37574886;
        }

        /// <summary>
        /// Marks temp with a small yellow marker on top and appends it to points.
        /// </summary>
        private void 将当前标记作为测距起点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GMarkerGoogle mm = new GMarkerGoogle(temp, GMarkerGoogleType.yellow_small); ;
            mm.IsHitTestVisible = false;
            top.Markers.Add(mm);
            points.Add(new PointLatLng(mm.Position.Lat, mm.Position.Lng));
        }
        //改变底图
        private void googeMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainMap.MapProvider = GMapProviders.GoogleMap;
        }

        private void openStreetMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This menu item switches to the OpenCycleMap provider.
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
        //更改数据来源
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
    }

}
