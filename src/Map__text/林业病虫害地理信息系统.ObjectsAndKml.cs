/*
 * Turns coordinate files, KML and KMZ files into map markers, routes and polygons on the GMap.NET
 * control, and reports their length and area. Imported points, lines and polygons go into the
 * objects, routes and polygons overlays; KML data goes into currentOverlay. treeView1 keeps a
 * child node per object under root 0, 1 or 2, and the property handler matches a node's index to
 * the object at the same index. Form load runs the registration and trial-count checks, builds the
 * layer and provider menus and fills the G matrix. Two Dijkstra overloads search G using the
 * shared length and MaxSize. KMZ files are unzipped beside themselves, read as KML tables, and the
 * extraction folder is then deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using System.Globalization;
using GMapRoute = GMap.NET.WindowsForms.GMapRoute;
using System.IO;
using System.Management;
using System.Net.Mail;
using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;
using OfficeExcel = Microsoft.Office.Interop.Excel;
using Marshal = System.Runtime.InteropServices.Marshal;
using System.Runtime.InteropServices;
using XmlExplorer.Controls;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Xml.Linq;
using Map__text.CustomMarkers;
using Map__text;
using photo2kml;
using WindowsFormsApplication7;
using Ionic.Zip;


namespace Map__text
{
    public partial class 林业病虫害地理信息系统 : Form
    {
        /// <summary>
        /// Reads the chosen file into a string grid and builds one kind of object from rows 1 to
        /// TotolNum-1. Which kind depends on whether the selected tree node is root 0, 1 or 2 or a
        /// child of it, so SelectedNode must not be null. Column 1 is the latitude and column 2 the
        /// longitude.
        /// </summary>
        private void 导入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            FileStream aFile = new FileStream(openFileDialog1.FileName,
               FileMode.Open,
               FileAccess.Read);
            StreamReader sr = new StreamReader(aFile, System.Text.Encoding.Default);
            string[,] shuzu = null;
            // TotolNum is read after GetShuzu returns, and the loops below use it as the row count
            // including the header row 0.
            shuzu = GetShuzu(aFile);

            // One marker for each data row after the header row.
            GMapMarker[] marker = new GMapMarker[TotolNum];
            //点坐标
            if (treeView1.SelectedNode.Parent == treeView1.Nodes[0] || treeView1.SelectedNode == treeView1.Nodes[0])
            {
                // Point branch. Each row becomes a green marker in objects and a node under root
                // 0.
                for (int i = 1; i < TotolNum; i++)
                {
                    PointLatLng point = new PointLatLng((Convert.ToDouble(shuzu[i, 1])), (Convert.ToDouble(shuzu[i, 2])));

                    marker[i - 1] = new GMarkerGoogle(point, GMarkerGoogleType.green);
                    objects.Markers.Add(marker[i - 1]);
                    // Row i=3 gives the tooltip "03号点" followed by the latitude and longitude. Row
                    // 12 gives "012".
                    marker[i - 1].ToolTipText = "0" + i.ToString() + "号点" + marker[i - 1].Position.Lat.ToString() + " " + marker[i - 1].Position.Lng.ToString();

                    string str1 = "0" + i.ToString();//新生成的节点名称
                    TreeNode tNode = new TreeNode();
                    tNode.Text = str1;
                    // The property handler looks up objects.Markers by the node's index under root
                    // 0. Adding the marker and the node together keeps both lists in the same
                    // order.
                    treeView1.Nodes[0].Nodes.Add(tNode);
                }
            }
            //线生成
            if (treeView1.SelectedNode.Parent == treeView1.Nodes[1] || treeView1.SelectedNode == treeView1.Nodes[1])
            {
                // Line branch. Every row becomes a vertex and a marker, and all rows together
                // become one red route.
                List<PointLatLng> line_points = new List<PointLatLng>();

                for (int i = 1; i < TotolNum; i++)
                {
                    line_points.Add(new PointLatLng((Convert.ToDouble(shuzu[i, 1])), (Convert.ToDouble(shuzu[i, 2]))));
                    // Vertex markers use the "00" prefix, and their nodes also go under root 0,
                    // the points root.
                    marker[i - 1] = new GMarkerGoogle(line_points[i - 1], GMarkerGoogleType.green);
                    objects.Markers.Add(marker[i - 1]);
                    marker[i - 1].ToolTipText = "00" + i.ToString() + "号点" + marker[i - 1].Position.Lat.ToString() + " " + marker[i - 1].Position.Lng.ToString();
                    string str2 = "00" + i.ToString();//新生成的节点名称
                    TreeNode tNode = new TreeNode();
                    tNode.Text = str2;
                    treeView1.Nodes[0].Nodes.Add(tNode);
                }
                // The route is hit-test visible so it can be picked on the map. It is drawn 5
                // pixels wide in red.
                GMapRoute myRoute = new GMapRoute(line_points, "myroute");
                myRoute.IsHitTestVisible = true;
                myRoute.Stroke.Width = 5;
                myRoute.Stroke.Color = Color.Red;

                routes.Routes.Add(myRoute);

                // The new line node is named from the current child count plus one, so with two
                // lines already listed it is "003".
                string str3 = "00" + (treeView1.Nodes[1].Nodes.Count + 1).ToString();//新生成的节点名称
                TreeNode tNodeline = new TreeNode();
                tNodeline.Text = str3;
                treeView1.Nodes[1].Nodes.Add(tNodeline);
                line_points.Clear();
            }
            //多边形生成

            if (treeView1.SelectedNode.Parent == treeView1.Nodes[2] || treeView1.SelectedNode == treeView1.Nodes[2])
            {
                // Polygon branch. Same vertex handling as the line branch, using the "000" prefix.
                List<PointLatLng> polygon_points = new List<PointLatLng>();

                for (int i = 1; i < TotolNum; i++)
                {
                    PointLatLng point = new PointLatLng((Convert.ToDouble(shuzu[i, 1])), (Convert.ToDouble(shuzu[i, 2])));
                    polygon_points.Add(point);

                    marker[i - 1] = new GMarkerGoogle(polygon_points[i - 1], GMarkerGoogleType.green);
                    objects.Markers.Add(marker[i - 1]);
                    marker[i - 1].ToolTipText = "000" + i.ToString() + "号点" + marker[i - 1].Position.Lat.ToString() + " " + marker[i - 1].Position.Lng.ToString();
                    string str3 = "000" + i.ToString();//新生成的节点名称
                    TreeNode tNoderegion = new TreeNode();
                    tNoderegion.Text = str3;
                    treeView1.Nodes[0].Nodes.Add(tNoderegion);
                }
                GMapPolygon myPolygon = new GMapPolygon(polygon_points, "mypolygon");
                myPolygon = new GMapPolygon(polygon_points, "mypolygon");

                // The fill is red with alpha 50 of 255, so the map stays visible under the area.
                myPolygon.Fill = new SolidBrush(Color.FromArgb(50, Color.Red));
                myPolygon.Stroke = new Pen(Color.Red, 1);

                polygons.Polygons.Add(myPolygon);
                MainMap.Overlays.Add(polyOverlay);
                // Zoom is raised by one level after the polygon overlay is added.
                MainMap.Zoom = MainMap.Zoom + 1;

                // As with lines: with one polygon listed, the new node is "0002".
                string str4 = "000" + (treeView1.Nodes[2].Nodes.Count + 1).ToString();//新生成的节点名称
                TreeNode tNodepolygon = new TreeNode();
                tNodepolygon.Text = str4;
                treeView1.Nodes[2].Nodes.Add(tNodepolygon);
                polygon_points.Clear();
            }
        }
        /// <summary>
        /// Shows a property of the object whose position in its overlay list equals the selected
        /// node's index under its root. Root 0 shows the marker tooltip, root 1 the route length
        /// and root 2 the polygon area. Convert.ToInt16 limits the index to 32767.
        /// </summary>
        private void 属性ToolStripMenuItem_Click(object sender, EventArgs e)//右键属性子菜单
        {
            if (treeView1.SelectedNode.Parent == treeView1.Nodes[0])
            {
                TreeNode mytreenode_index = treeView1.SelectedNode;
                int chang_index = Convert.ToInt16(mytreenode_index.Index);
                MessageBox.Show(objects.Markers[chang_index].ToolTipText);
            }
            if (treeView1.SelectedNode.Parent == treeView1.Nodes[1])
            {
                TreeNode mytreenode_index = treeView1.SelectedNode;
                int chang_index = Convert.ToInt16(mytreenode_index.Index);
                // distance_Measure's result is shown in metres.
                double length = distance_Measure(routes.Routes[chang_index].Points);
                MessageBox.Show("距离：" + length.ToString() + "米");

            }
            if (treeView1.SelectedNode.Parent == treeView1.Nodes[2])
            {
                TreeNode mytreenode_index = treeView1.SelectedNode;
                int chang_index = Convert.ToInt16(mytreenode_index.Index);
                double area_length = area_of_polygon(polygons.Polygons[chang_index].Points);
                // One mu is 2000/3 square metres, so an area of 10000 m² is shown as 15 亩.
                MessageBox.Show("面积：" + area_length.ToString() + "平方米" + "\n" + (area_length / ((2000.0 / 3.0))).ToString() + "亩");
            }
        }

        //加载位置文件时
        private void Form1_Load(object sender, EventArgs e)
        {
            // isreg is set when any subkey of retkey has one of the three names produced by the sr
            // field.
            string[] keylist = retkey.GetSubKeyNames();
            foreach (string keystr in keylist)
            {
                if (keystr == sr.GetRNum1("3"))
                    isreg = true;
                if (keystr == sr.GetRNum1("2"))
                    isreg = true;
                if (keystr == sr.GetRNum1("1"))
                    isreg = true;

            }

            // Each serial returned by matchDriveLetterWithSerial is compared with every entry in
            // usbserailnumberList, and one equal pair is enough to set isreg.
            GetUSBSerailNumber getusbserialnumber = new GetUSBSerailNumber();
            List<string> usblist = getusbserialnumber.matchDriveLetterWithSerial();
            foreach(string usbtemp in usblist)
            {
                foreach (string usbserailnumber in usbserailnumberList)
                {
                    if (usbtemp.Equals(usbserailnumber))
                        isreg = true;
                }
            }


            {//没有序列号时，用使用次数限制
                int timecs;

                if (isreg == false)
                {
                    DateTime dt = Convert.ToDateTime(GetNetTime());

                    try
                    {
                        // Registry.GetValue returns null when the key is absent, and casting that
                        // null to int throws. The catch then creates the value as DWORD 0.
                        timecs = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\yanxianluqugaochen", "cs", 0);

                        MessageBox.Show("您已经使用了" + timecs + "次！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch
                    {
                        MessageBox.Show("欢迎使用本软件！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\yanxianluqugaochen", "cs", 0, Microsoft.Win32.RegistryValueKind.DWord);
                    }
                    timecs = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\yanxianluqugaochen", "cs", 0);

                    // Counts below 30 are incremented and written back. At 30 or more the user is
                    // offered the registration form.
                    if (timecs < 30)
                    {
                        int CS2 = timecs + 1;
                        Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\yanxianluqugaochen", "cs", CS2);

                    }
                    else
                    {
                        DialogResult r = MessageBox.Show("试用次数已到！您是否需要注册？", "信息", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (r == System.Windows.Forms.DialogResult.Yes)
                        {
                            photo2kml.Form2 f2 = new photo2kml.Form2();
                            f2.ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show("很抱歉，你使用的功能有限制，有你的支持，我们才能开发出更强大的软件,感谢长久以来对我们关注，你还可以继续使用部分功能！");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("欢迎使用天下之大奇软件,软件文件夹内带详细说明书,或不清楚,请参看软件说明书");
                }

                // Each overlay id becomes a layer node. The first overlay becomes currentOverlay,
                // so MainMap.Overlays must not be empty at this point.
                foreach (GMapOverlay val in MainMap.Overlays)
                {
                    treeView_layerManager.Nodes.Add(val.Id);
                }
                currentOverlay = MainMap.Overlays[0];
                treeView_layerManager.SelectedNode = treeView_layerManager.Nodes[0];
                label5.Text = "当前图层为:" + MainMap.Overlays[0].Id;
                // ValueMember is set before DataSource, so the bound provider list shows each
                // provider's Name.
                comboBoxMapType.ValueMember = "Name";
                comboBoxMapType.DataSource = GMapProviders.List;
                comboBoxMode.DataSource = Enum.GetValues(typeof(AccessMode));
                comboBoxMode.SelectedItem = GMaps.Instance.Mode;

                // One menu item is added per provider, and tm_Click handles every one of them.
                for (int i = 0; i < GMapProviders.List.Count; i++)
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem(GMapProviders.List[i].Name);
                    tsmi.Click += new EventHandler(tm_Click);
                    在线地图1ToolStripMenuItem.DropDownItems.Add(tsmi);
                }
                // Latitude comes from textBox5 and longitude from textBox4, both parsed with the
                // invariant culture, so "30.5" works on any locale. A parse failure is swallowed
                // and leaves the map position unchanged.
                try
                {
                    double lat = double.Parse(this.textBox5.Text, CultureInfo.InvariantCulture);
                    double lng = double.Parse(this.textBox4.Text, CultureInfo.InvariantCulture);
                    MainMap.Position = new GMap.NET.PointLatLng(lat, lng);
                    flytomarker.Position = MainMap.Position;
                    flytomarker.ToolTipText = textBoxGeo.Text;
                    flytomarker.ToolTipMode = MarkerTooltipMode.Always;
                }
                catch (Exception)
                {

                }




                // Repeats the subkey check. A match returns from the method at once, which also
                // skips the second counter and the filling of G below.
                string[] keylist2 = retkey.GetSubKeyNames();
                foreach (string keystr in keylist2)
                {
                    if (keystr == sr.GetRNum1("3"))
                    {
                        isreg = true;
                        return;
                    }
                    if (keystr == sr.GetRNum1("2"))
                    {
                        isreg = true;
                        return;
                    }
                    if (keystr == sr.GetRNum1("1"))
                    {
                        isreg = true;
                        return;
                    }
                }
                MessageBox.Show("您现在使用的是试用版，可以免费试用30次！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    // Second counter under another key, handled the same way as the first but with
                    // a limit of 50.
                    tLong = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\soldetro", "cs", 0);

                    MessageBox.Show("您已经使用了" + tLong + "次！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show("欢迎使用本软件！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\soldetro", "cs", 0, Microsoft.Win32.RegistryValueKind.DWord);
                }
                tLong = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\soldetro", "cs", 0);

                if (tLong < 50)
                {
                    int pntCounter = tLong + 1;
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\soldetro", "cs", pntCounter);

                }
                else
                {
                    DialogResult r = MessageBox.Show("试用次数已到！您是否需要注册？", "信息", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (r == System.Windows.Forms.DialogResult.Yes)
                    {
                        photo2kml.Form2 f2 = new photo2kml.Form2();
                        f2.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("很抱歉，你使用的功能有限制，有你的支持，我们才能开发出更强大的软件,我们期待你在金钱与效率上能找到更好的平衡，感谢长久以来对我们关注，你还要以继续使用部分功能！");
                    }

                }

                // Every cell of the length-by-length matrix G is set to noPath before any edges
                // are known.
                for (int i = 0; i < length; i++)
                {
                    for (int j = 0; j < length; j++)
                    {
                        G[i, j] = noPath;
                    }
                }
            }





        }
        /// <summary>
        /// Dijkstra from start over the matrix G, for the first length vertices. D holds the best
        /// known distance and p the predecessor of each vertex; entries above MaxSize count as
        /// unreachable. Returns D[end] and writes the vertex sequence from start to end into path,
        /// which needs room for up to length entries. Example: G[0,1]=2, G[1,2]=3, G[0,2]=10, start
        /// 0, end 2. D starts as [0,2,10]. Vertex 1 is fixed next and lowers D[2] to 5 with p[2]=1,
        /// path becomes [0,1,2], and the method returns 5.
        /// </summary>
        internal static double getShortedPath(double[,] G, int start, int end, int[] path)
        {
            double min;
            int i, j;
            int index = 0;
            bool[] final = new bool[length];
            double[] D = new double[length];
            int[] p = new int[length];
            for (i = 0; i < length; ++i)
            {
                final[i] = false; D[i] = G[start, i];
                // An unreachable vertex gets predecessor 0. The path walk below never uses it,
                // because it stops when D[end] is above MaxSize.
                if (D[i] > MaxSize)
                {
                    p[i] = 0;
                } // 表明不可到达
                else
                {
                    p[i] = start;
                }
            }
            // D[start] is forced to 0 after the loop, so the diagonal value G[start,start] never
            // matters.
            path[0] = end; D[start] = 0; final[start] = true; // 初始化，顶点start到其自身路径为0
            for (i = 1; i < length; ++i)
            {
                // The comparison D[j] < min starts at MaxSize, so only vertices below MaxSize can
                // be chosen. When none is left, index keeps its previous value and that vertex is
                // marked again with no effect.
                min = MaxSize;
                for (j = 0; j < length; ++j)
                {
                    if (!final[j] && D[j] < min)
                    {
                        index = j;
                        min = D[j];
                    }
                }
                final[index] = true;
                for (j = 0; j < length; ++j)
                {
                    // Relaxation: a vertex not yet fixed takes the route through the newly fixed
                    // vertex when that route is shorter, and records that vertex as its
                    // predecessor.
                    if (!final[j] && (min + G[index, j] < D[j]))
                    {
                        D[j] = min + G[index, j];
                        p[j] = index;
                    }
                }
            }
            int m = end;
            int l = 0;
            // Follow predecessors back from end until start is reached. l ends as the index of the
            // last vertex written, which is start. An unreachable end (above MaxSize) has no
            // predecessors to follow, and path holds end alone.
            while (m != start && D[end] <= MaxSize)
            {
                l++;
                path[l] = p[m];
                m = p[m];
            }
            // Swaps path[l-k] and path[k] while k is above l/2, which reverses path[0..l] in
            // place. With l=2, one swap of path[0] and path[2] turns [2,1,0] into [0,1,2].
            for (int k = l; k > l / 2; k--)
            { // 翻转数组
                int temp = path[l - k];
                path[l - k] = path[k];
                path[k] = temp;
            }
            return D[end];
        }
        /// <summary>
        /// Same search as the overload above, but it keeps every vertex's result. It returns the
        /// whole D array, and row i of path receives the route from start to vertex i. path needs
        /// length rows and up to length columns.
        /// </summary>
        private static double[] getShortedPath(double[,] G, int start, int[,] path)
        {
            double min;
            int i, j, k;
            int index = 0;
            bool[] final = new bool[length];
            double[] D = new double[length];
            int[] p = new int[length];
            for (i = 0; i < length; ++i)
            {
                final[i] = false; D[i] = G[start, i];
                if (D[i] > MaxSize)
                {
                    p[i] = 0;
                } // 表明不可到达
                else
                {
                    p[i] = start;
                }
                // Column 0 of each row starts as the target vertex itself, and the walk below
                // fills from column 1 onward.
                path[i, 0] = i;
            }
            D[start] = 0; final[start] = true; // 初始化，顶点start到其自身路径为0
            for (i = 1; i < length; ++i)
            {
                min = MaxSize;
                for (j = 0; j < length; ++j)
                {
                    if (!final[j] && D[j] < min)
                    {
                        index = j;
                        min = D[j];
                    }
                }
                final[index] = true;
                for (j = 0; j < length; ++j)
                {
                    if (!final[j] && (min + G[index, j] < D[j]))
                    {
                        D[j] = min + G[index, j];
                        p[j] = index;
                    }
                }
            }
            // Each row is rebuilt by walking predecessors from vertex p1 back to start, then
            // reversed the same way as in the single-target overload. The row of an unreachable
            // vertex holds that vertex alone.
            for (int p1 = 0; p1 < length; p1++)
            {
                int m = p1;
                int l = 0;
                while (m != start && D[p1] <= MaxSize)
                {
                    l++;
                    path[p1, l] = p[m];
                    m = p[m];
                }
                for (k = l; k > l / 2; k--)
                { // 翻转数组
                    int temp = path[p1, l - k];
                    path[p1, l - k] = path[p1, k];
                    path[p1, k] = temp;
                }
            }

            return D;
        }
        /// <summary>
        /// Acts on whichever current objects are set, so more than one message can appear. Distance
        /// is multiplied by 1000 and shown in metres. For a marker, the handler only switches the
        /// tooltip to show on mouse-over.
        /// </summary>
        private void 属性ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (currentRoute != null)
            {
                double a = currentRoute.Distance * 1000;
                MessageBox.Show(a.ToString() + "米");
            }
            if (currentMarker != null)
            {
                currentMarker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
            }
            if (currentPolygon != null)
            {
                double area = area_of_polygon(currentPolygon.Points);
                MessageBox.Show("长度" + (currentPolygon.Distance * 1000).ToString() + "米" + ";面积" + area.ToString() + "平方米" + "\n" + (area / ((2000.0 / 3.0))).ToString() + "亩");
            }

        }
        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Removes the current marker, circle, rectangle, route and polygon from currentOverlay
        /// only; objects held in other overlays stay on the map.
        /// </summary>
        private void 删除ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            currentOverlay.Markers.Remove(currentMarkerBS);
            currentOverlay.Markers.Remove(currentDrawingCircle);
            currentOverlay.Markers.Remove(CurentRectMarker);

            currentOverlay.Routes.Remove(currentRoute);

            currentOverlay.Polygons.Remove(currentPolygon);
        }


        //导出当前点

        private void 导出当前点ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // FileMode.Create overwrites an existing file. Only currentmapmarker's latitude and
            // longitude, separated by a comma, follow the header line.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "txt文件|*.txt|所有文件|*.*";
            saveFileDialog.AddExtension = true;
            saveFileDialog.Title = "写文件";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fStream = new FileStream(saveFileDialog.FileName, FileMode.Create);

                StreamWriter s = new StreamWriter(fStream);
                s.Write("点名      纬度         经度     \r\n");

                s.Write(currentmapmarker.Position.Lat.ToString() + "," + currentmapmarker.Position.Lng.ToString());
                s.Flush();
                s.Close();

                fStream.Close();
            }

        }
        #region 添加kml文件
        /// <summary>
        /// Reads the whole file as text and hands the same string to the point, line and polygon
        /// parsers in turn. ZoomAndCenterRoutes(null) runs even when the dialog is cancelled.
        /// </summary>
        private void addkml()//直接在地图界面上加kml
        {

            FileDialog fileDialog = new OpenFileDialog();

            fileDialog.CheckPathExists = true;
            // With CheckFileExists false, a name that does not exist can be accepted, and
            // ReadAllText then throws FileNotFoundException.
            fileDialog.CheckFileExists = false;//if this is false can  create.you can find the file.
            fileDialog.AddExtension = true;
            fileDialog.DefaultExt = "gpx";
            fileDialog.ValidateNames = true;
            fileDialog.Title = "GMap.NET: open gpx log";


            fileDialog.FilterIndex = 1;
            fileDialog.RestoreDirectory = true;
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                kmltext = System.IO.File.ReadAllText(fileDialog.FileName);
                regkmlpoint(kmltext);
                regkmlline(kmltext);
                regkmlpolygon(kmltext);
            }
            MainMap.ZoomAndCenterRoutes(null);
        }
        #endregion
        #region 快捷键打开kml文件
        /// <summary>
        /// buggis is set before openkmlorkmzfile runs, so the import form can refer back to this
        /// map form while it loads.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e) //快捷键打开kml文件
        {
            WindowsFormsApplication1.dataImport dataimport = new WindowsFormsApplication1.dataImport();
            dataimport.buggis = this;
            dataimport.Show();
            dataimport.openkmlorkmzfile();

        }
        #endregion
        #region 界面上的打开文件
        /// <summary>
        /// Open returns tables in a fixed order: index 0 for points, 1 for lines and 2 for
        /// polygons. A file that yields fewer than three tables makes the indexing throw.
        /// </summary>
        public void openkml()
        {
            openFileDialog1.Filter = "kml文件&kmz文件|*.kml;*.kmz";
            if (DialogResult.OK == openFileDialog1.ShowDialog())
            {
                TabbedXmlExplorerWindow xmlExp = new TabbedXmlExplorerWindow();
                // The explorer window is shown hidden, and only its parsing is used.
                xmlExp.Visible = false;
                xmlExp.Show();
                if (openFileDialog1.FileName.EndsWith(".kml"))
                {
                    List<System.Data.DataTable> dt = xmlExp.Open(openFileDialog1.FileName, true);
                    datatabletopoint(dt[0]);
                    datatabletopline(dt[1]);
                    datatabletopolygon(dt[2]);
                }
                else if (openFileDialog1.FileName.EndsWith(".kmz"))
                {
                    // A KMZ is unpacked next to itself. shouldreturn is set when the archive holds
                    // no .kml, and in that case the folder is already removed.
                    kmlpath = ExtractKMZ(openFileDialog1.FileName, out shouldreturn);
                    if (shouldreturn)
                    {
                        MessageBox.Show("kmz文件中没有kml文件");
                        return;
                    }
                    List<System.Data.DataTable> dt = xmlExp.Open(kmlpath, true);
                    datatabletopoint(dt[0]);
                    datatabletopline(dt[1]);
                    datatabletopolygon(dt[2]);


                    // The extraction folder beside the kmz is removed once the tables are read,
                    // taking the extracted KML with it, also when the KML lies in a subfolder.
                    DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(kmlpath));
                    // Example: for the kmz A\x.kmz and the kml A\x\files\doc.kml, dir starts at
                    // A\x\files. It climbs to A\x, whose parent is A, and A\x is deleted.
                    while (dir.Parent.FullName != Path.GetDirectoryName(openFileDialog1.FileName))
                    {
                        dir = dir.Parent;
                    }
                    dir.Delete(true);
                }
            }


        }
        #endregion
        /// <summary>
        /// 删除目录方法
        /// </summary>
        /// <param name="path"></param>
        private void DeleteDirectory(string path)
        {
            // Deletes each subfolder recursively and then the folder itself. A path that does not
            // exist is ignored.
            DirectoryInfo info = new DirectoryInfo(path);
            if (info.Exists)
            {
                DirectoryInfo[] dir = info.GetDirectories();
                foreach (DirectoryInfo d in dir)
                {
                    d.Delete(true);
                }
                info.Delete(true);
            }
        }
        #region 解压文件夹到临时文件夹
        /// <summary>
        /// The KMZ is unpacked into a new folder next to it named after the file without its
        /// extension, with "_" added while a folder of that name exists.
        /// doc.kml is preferred. Otherwise the first .kml found is used, with subfolders searched
        /// depth-first before the folder's own files. bError is set, the folder deleted and null
        /// returned, when no .kml exists.
        /// </summary>
        internal string ExtractKMZ(string filename, out bool bError)
        {
            bError = false;
            string DirectoryName =
                System.IO.Path.GetDirectoryName(filename)
                + System.IO.Path.DirectorySeparatorChar
                + System.IO.Path.GetFileNameWithoutExtension(filename);

            // If folder "x" already exists, "x_" is tried next, then "x__", until an unused name
            // is found.
            while (System.IO.Directory.Exists(DirectoryName))
            {
                DirectoryName += "_";
            }
            System.IO.Directory.CreateDirectory(DirectoryName);
            // The chosen extraction folder is shown to the user before unzipping.
            MessageBox.Show(DirectoryName);
            unzip(filename, DirectoryName);

            string ExtractPath = null;

            if (System.IO.File.Exists(System.IO.Path.Combine(DirectoryName, "doc.kml")))
                ExtractPath = System.IO.Path.Combine(DirectoryName, "doc.kml");
            else
            {
                ExtractPath = GetKMLFromDirectory(DirectoryName);
                if (ExtractPath == null)
                {
                    bError = true;
                    System.IO.Directory.Delete(DirectoryName, true);
                }
            }
            return ExtractPath;

        }
        public void unzip(string zipfilepath, string savedir)
        {


            ReadOptions reader = new ReadOptions();
            reader.Encoding = System.Text.Encoding.UTF8;
            // The archive is opened by path alone, and each entry is extracted under savedir with
            // its stored relative path.
            using (ZipFile zip1 = ZipFile.Read(zipfilepath))
            {
                foreach (ZipEntry e in zip1)
                {
                    // Entries whose name resolves outside savedir, such as "../a.kml", are
                    // skipped, so nothing is written outside the extraction folder.
                    if (!IsInsideFolder(savedir, e.FileName))
                        continue;
                    e.Extract(savedir);
                }
            }

        }

        /// <summary>
        /// Resolves entryName against baseDir, or against the current directory when baseDir is
        /// null or empty, and checks the result still begins with that root. The root gets a
        /// trailing separator so that a folder "out2" does not pass as inside "out". The comparison
        /// ignores case.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string entryName)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? Environment.CurrentDirectory : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            string target = Path.GetFullPath(Path.Combine(root, entryName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Subfolders are searched recursively before this folder's own files, and within a folder
        /// the first name GetFiles returns is taken. Returns null when no .kml exists anywhere
        /// below.
        /// </summary>
        private string GetKMLFromDirectory(string ExtractPath)
        {
            string[] dir = System.IO.Directory.GetDirectories(ExtractPath);
            foreach (string dirname in dir)
            {
                string kml = GetKMLFromDirectory(dirname);
                if (kml != null)
                    return kml;
            }

            string[] kmlFiles = System.IO.Directory.GetFiles(ExtractPath, "*.kml");
            if (kmlFiles.Length > 0)
                return kmlFiles[0];

            return null;
        }
        #endregion

        #region 从数据库表中导入数据
        #region 点数据
        /// <summary>
        /// Column 2 goes first and column 1 second into gps84_To_Gcj02, and the result's getWgLat
        /// and getWgLon give the marker position. Column 12 and the row index go to GMapMarkerBS,
        /// and column 0 becomes an always-visible tooltip. Rows whose column 2 is blank are
        /// skipped.
        /// </summary>
        public void datatabletopoint(System.Data.DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][2].ToString().Trim() != "")//在现在实际的采集过程中，发现hualine的数据在构造好过程中，也提取到了hualinedian,所以需要此约束.
                {
                    Gps p = 纠偏算法待测试.gps84_To_Gcj02(Convert.ToDouble(dt.Rows[i][2].ToString()), Convert.ToDouble(dt.Rows[i][1].ToString()));
                    CustomMarkers.GMapMarkerBS marker = new CustomMarkers.GMapMarkerBS(new PointLatLng(p.getWgLat(), p.getWgLon()), dt.Rows[i][12].ToString(), i);
                    marker.ToolTipMode = MarkerTooltipMode.Always;
                    marker.ToolTipText = dt.Rows[i][0].ToString();
                    currentOverlay.Markers.Add(marker);
                }
            }
        }
        #endregion

        #region 线数据
        /// <summary>
        /// Column 1 holds coordinates as space- or newline-separated "a,b[,c]" tokens, where the
        /// second value is passed as the first argument to the conversion. Each row becomes one
        /// route, named from column 0, coloured from the hex string in column 7 and given the width
        /// in column 8. The points and rttemp fields are shared across rows and cleared for each
        /// one.
        /// </summary>
        public void datatabletopline(System.Data.DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                //画线
                points.Clear();
                if (dt.Rows[i][1].ToString().Trim() != "")//在现在实际的采集过程中，发现hualine的数据在构造好过程中，也提取到了hualinedian,所以需要此约束.
                {
                    // Consecutive separators give empty tokens. These fail the Length > 1 test
                    // below and are skipped.
                    string[] gps_str = dt.Rows[i][1].ToString().Split(new char[] { ' ', '\n' });
                    rttemp.Clear();
                    for (int j = 0; j < gps_str.Length; j++)
                    {
                        string[] gps = gps_str[j].Split(',');
                        if (gps.Length > 1)
                        {
                            Gps p = 纠偏算法待测试.gps84_To_Gcj02(Convert.ToDouble(gps[1]), Convert.ToDouble(gps[0]));
                            PointLatLng pp = new PointLatLng(p.getWgLat(), p.getWgLon());
                            rttemp.Points.Add(pp);
                            points.Add(pp);
                            GMap.NET.WindowsForms.Markers.GMarkerGoogle m = new GMarkerGoogle(pp, GMarkerGoogleType.red_pushpin);
                            // A vertex marker is added only when a later token exists, so the last
                            // coordinate gets no pushpin. The tooltip is set only when that next
                            // token parses as a coordinate.
                            if (j < gps_str.Length - 1)
                            {
                                string[] gps1 = gps_str[j + 1].Split(',');
                                if (gps1.Length >= 2)
                                {
                                    Gps p1 = 纠偏算法待测试.gps84_To_Gcj02(Convert.ToDouble(gps1[1]), Convert.ToDouble(gps1[0]));
                                    PointLatLng pp1 = new PointLatLng(p1.getWgLat(), p1.getWgLon());
                                    GMarkerGoogle marker1 = new GMarkerGoogle(pp1, GMarkerGoogleType.red_pushpin);
                                    // GetDistance returns kilometres. The value is turned into
                                    // metres and rounded to 0.1, so 0.1234 km is shown as 123.4 m.
                                    // rttemp.Distance is the length accumulated so far, rounded to
                                    // whole metres.
                                    double distanceline = GMapProviders.EmptyProvider.Projection.GetDistance(pp, pp1);
                                    distanceline = distanceline * 1000;
                                    distanceline = Math.Round(distanceline, 1);
                                    m.ToolTipText = "下点距离" + distanceline.ToString() + ";小号行波数据：" + Math.Round(rttemp.Distance * 1000).ToString();
                                    m.ToolTipMode = MarkerTooltipMode.Always;
                                }
                                currentOverlay.Markers.Add(m);
                            }
                        }
                    }
                    GMapRoute r = new GMapRoute(points, string.Empty);
                    r.Stroke.Color = 大奇地图.颜色转换.HexStringToColor(dt.Rows[i][7].ToString());
                    r.Stroke.Width = Convert.ToSingle(dt.Rows[i][8].ToString());
                    r.Name = dt.Rows[i][0].ToString();
                    r.Stroke.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    r.IsHitTestVisible = true;

                    // Zooming happens for every route as it is built, so after the loop the view
                    // frames the last row's route.
                    MainMap.ZoomAndCenterRoute(r);
                    currentOverlay.Routes.Add(r);
                }


            }
        }
        #endregion

        #endregion
    }
}
