/*
 * Handles the main map window's menus and buttons: it converts the loaded KML text in kmltxt into
 * other formats or into the database at datapath through KM, switches the side tabs and the tile
 * source, manages layers, and exports every layer's markers, routes and polygons to KML. Each
 * layer exists in two places, MainMap.Overlays and the root nodes of treeView_layerManager. The
 * only link between the two is an overlay Id equal to a node's Text. Creating, selecting and
 * deleting a layer keep both sides in step and set the shared currentOverlay field, which the
 * hide, show, clear and drawing commands act on. The export handlers fill a DataTable from the
 * overlays, bind it to tempdgv and pass it, with an ini path and the target file, to a hidden
 * EXCEL转KML高级模式通用版本.Form1 instance.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using System.Diagnostics;
using Map__text.CustomMarkers;

using System.Data.OleDb;
using System.Data.SqlClient;

namespace Map__text
{
    public partial class mapcontrol : Form
    {
        /// <summary>
        /// Puts the output of KM.kmllinearringtopoint between cr.pointandlinehead and
        /// cr.pointandlineend, so the saved file has that fixed head and tail around the converted
        /// body.
        /// </summary>
        private void button22_Click_1(object sender, EventArgs e)
        {
            // The conversion runs before the dialog opens, so it happens even when the user
            // cancels; in that case nothing is written.
            string kdata = cr.pointandlinehead +KM.kmllinearringtopoint(kmltxt)+ cr.pointandlineend;
            
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) //显示保存文件对话框
            {
                // WriteAllText creates the file, or replaces an existing file of that name.
                System.IO.File.WriteAllText(saveFileDialog1.FileName, kdata);//将字符串转换为连续的数据块，然后将其写入到指定的文件中
                MessageBox.Show("ok");

            }

        }

        //线串和面

        private void button32_Click(object sender, EventArgs e)
        {
            // Unlike the handler above, this saves the KM result exactly as returned, with no head
            // or tail added.
            string kdata = KM.kmllinetomanylines(kmltxt);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) //显示保存文件对话框
            {
                System.IO.File.WriteAllText(saveFileDialog1.FileName, kdata);//将字符串转换为连续的数据块，然后将其写入到指定的文件中
                MessageBox.Show("ok");
            }

        }

        private void button31_Click_1(object sender, EventArgs e)
        {
            // Rings follow the same flow: convert kmltxt first, then save only if the dialog
            // returns OK.
            string kdata = KM.kmllinearringtomanylines(kmltxt);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) //显示保存文件对话框
            {
                System.IO.File.WriteAllText(saveFileDialog1.FileName, kdata);//将字符串转换为连续的数据块，然后将其写入到指定的文件中
                MessageBox.Show("ok");
            }

        }

        private void button37_Click(object sender, EventArgs e)
        {
            // The conversion into the database at datapath runs on a separate thread, so the form
            // keeps handling input meanwhile; the handler returns at once and reports nothing when
            // the work ends.
            System.Threading.Thread aThread = new System.Threading.Thread(() =>
            {
            KM.kmlpointtoaccess(kmltxt,datapath);
                return;
                });
                aThread.Start();
        }

        private void button39_Click(object sender, EventArgs e)
        {
            // Uses the same background pattern as button37, but the work sits in threadtest, which
            // also shows a message at the end.
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(threadtest));
            thread.Start();
        }
        private void threadtest()
        {
            KM.kmllinetoaccess(kmltxt, datapath);
            
            
            // This message appears only after kmllinetoaccess returns without throwing, and it is
            // shown from the worker thread.
            MessageBox.Show("you are clever");
        }

        private void button38_Click(object sender, EventArgs e)
        {
            
            // Runs on the UI thread, unlike the two database handlers above, so the form waits
            // until the conversion finishes.
            KM.kmllinearringtoaccess(kmltxt , datapath );
           

        }
        
        private void button43_Click(object sender, EventArgs e)
        {
        }

        private void button42_Click(object sender, EventArgs e)
        {
            // The point, line and ring conversions to MIF share one flow: build the text from
            // kmltxt, ask for a path, write the file.
            string kdata = KM.kmlpointtomif(kmltxt);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) //显示保存文件对话框
            {
                System.IO.File.WriteAllText(saveFileDialog1.FileName, kdata);//将字符串转换为连续的数据块，然后将其写入到指定的文件中
                MessageBox.Show("ok");

            }
            

        }

        private void button41_Click(object sender, EventArgs e)
        {
            string kdata = KM.kmllinetomif(kmltxt);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) //显示保存文件对话框
            {
                System.IO.File.WriteAllText(saveFileDialog1.FileName, kdata);//将字符串转换为连续的数据块，然后将其写入到指定的文件中
                MessageBox.Show("ok");
            }
        }

        private void button40_Click(object sender, EventArgs e)
        {
            string kdata = KM.kmllinearringtomif(kmltxt);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) //显示保存文件对话框
            {
                System.IO.File.WriteAllText(saveFileDialog1.FileName, kdata);//将字符串转换为连续的数据块，然后将其写入到指定的文件中
                MessageBox.Show("ok");
            }
        }
        

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click creates a new, separate converter form, so several can be open at once.
            EXCEL转KML高级模式通用版本.Form1 frm = new EXCEL转KML高级模式通用版本.Form1();
            frm.Show();
        }

        private void kMLEXCEL相互转换ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void kML转EXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KML处理专家.EXCEL和KML相互转换 accesscontrol = new KML处理专家.EXCEL和KML相互转换();
            accesscontrol.Show();
        }

        private void 官方主页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start hands the address to the shell, which opens it with the default
            // handler.
            Process.Start("http://www.map-home.example/");
        }

        private void 联系QQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://wpa.qq.com/msgrd?v=3&uin=100000000&site=qq&menu=yes");
        }

        private void 淘宝购买ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://item.taobao.com/item.htm?id=10000000000");
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            
        }

        private void 数据处理工具箱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu items from 数据处理工具箱 to kML转换 map in order to tab pages 0 to 4 of
            // tabControl1; SelectTab throws if an index is beyond the tab count.
            tabControl1.SelectTab(0);

        }

        private void 地图控制工具箱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectTab(1);
        }

        private void 缓存控制工具箱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectTab(2);
        }

        private void 地图状态ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectTab(3);
        }

        private void kML转换ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectTab(4);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Collapses the side panel to a 20 px strip and lets the map fill the rest. The width
            // here comes from the outer form Width, whereas the restore handler below uses
            // ClientSize.Width.
            tabControl1.Width = 20;
            MainMap.Left = 20;
            MainMap.Width = this.Width - 20;
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Restores the 215 px panel and narrows the map to the rest of the form.
            tabControl1.Width = 215;
            MainMap.Left = 215;
            MainMap.Width = this.ClientSize.Width - 215;
        }

        private void button26_Click_1(object sender, EventArgs e)
        {
            try { 
               // Both fields are parsed with the invariant culture, so the decimal mark is always
               // '.': '23.5' parses, while '23,5' throws and lands in the catch below.
               double lat = double.Parse(textBox5.Text, CultureInfo.InvariantCulture);
               double lng = double.Parse(textBox4.Text, CultureInfo.InvariantCulture);

                // The map is centred first and the marker then takes the same position, so the
                // marker ends up in the middle of the view.
                MainMap.Position = new PointLatLng(lat, lng);
                flytomarker.Position = MainMap.Position;
                flytomarker.ToolTipText = textBoxGeo.Text;
                
                // Always keeps the label on screen, not only while hovering.
                flytomarker.ToolTipMode = MarkerTooltipMode.Always;
            }
            catch (Exception ex)
            {
                // Any parse failure, such as empty or non-numeric text, ends here with nothing
                // moved, because both values are parsed before the map is touched.
                MessageBox.Show("incorrect coordinate format: " + ex.Message);
            }
        }

        private void 检测更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.map-home.example/");
        }

        private void update()
        {
            try
            {
                string url = @"http://www.update-site.example/nd.jsp?id=25&moduleId=11&fromColId=4";
                System.Net.WebClient MyWebClient = new System.Net.WebClient();
                MyWebClient.Credentials = System.Net.CredentialCache.DefaultCredentials;//获取或设置用于向Internet资源的请求进行身份验证的网络凭据
                // DownloadData blocks the calling thread until the page arrives or the request
                // fails.
                byte[] pageData = MyWebClient.DownloadData(url); //从指定网站下载数据
                string pageHtml = System.Text.Encoding.UTF8.GetString(pageData); //如果获取网站页面采用的是UTF-8，则使用这句

                int i = pageHtml.IndexOf("~");
                // A page without the marker and the seven characters of a version after it has no
                // version to compare.
                if (i < 0 || pageHtml.Length < i + 8)
                {
                    return;
                }

                string sd = pageHtml.Substring(i + 1, 7);

                // This is a plain string inequality against ProductVersion, so any different text,
                // newer or not, brings up the prompt. A ProductVersion whose length is not seven
                // characters can never match.
                if (sd != Application.ProductVersion)
                {
                    if (MessageBox.Show("有新版本 " + sd + " 是否更新？", "更新提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Process.Start("http://www.update-site.example/nd.jsp?id=25&moduleId=11&fromColId=4");
                    }
                }
                else
                {
                    MessageBox.Show("没有发现新版本");
                }
            }
            catch (System.Net.WebException webEx)
            {
                Console.WriteLine(webEx.Message.ToString());
            }
        }

        private void 谷歌地球模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The helper executable is expected in a subfolder of the startup folder and is
            // started with the single argument -i; Process.Start throws if the file is absent.
            string hosturl=Application.StartupPath+@"\谷歌地球模式\谷歌地球模式.exe";
            Process.Start(hosturl,"-i");        
        }

        private void 马上注册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog makes this form modal, unlike the helper forms opened with Show elsewhere
            // in this class.
            photo2kml.Form2 bug = new photo2kml.Form2();
             bug.ShowDialog();
        }

        private void qQ群ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void 导入EXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowsFormsApplication1.数据导入查询分析 csquery = new WindowsFormsApplication1.数据导入查询分析();
            // The import form gets a reference back to this form through buggis and is shown
            // before it is told to open a KML or KMZ file.
            csquery.buggis = this;
            csquery.Show();
            csquery.openkmlorkmzfile();
        }

        private void 打开GPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addgps();
        }

        private void 打开gpsdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addgspd();
        }

        private void 谷歌卫星地图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // Each of these three items only swaps the tile provider; this code leaves layers and
            // the view as they are.
            MainMap.MapProvider = GMap.NET.MapProviders.GMapProviders.GoogleSatelliteMap;

        }

        private void 谷歌交通地图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainMap.MapProvider = GMap.NET.MapProviders.GMapProviders.GoogleChinaMap;
        }

        private void 谷歌卫星地形ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainMap.MapProvider = GMap.NET.MapProviders.GMapProviders.GoogleChinaTerrainMap;
        }

        private void 保存当前视图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 鼠标勾绘ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new settings form is created on every click and stored in bugsetting, replacing
            // any earlier reference. buggis gives the form access back to this window, and TopMost
            // keeps it above the map.
            bugsetting = new 图层符号设置();
            bugsetting.buggis = this;
            bugsetting.Show();
            bugsetting.TopMost = true;

            // With no current layer, drawing has no target, so the first overlay and the first
            // tree node become current; at least one of each must exist or the index throws.
            // Setting SelectedNode raises AfterSelect, which sets currentOverlay again by name and
            // updates label5.
            if (currentOverlay==null)
            {
            currentOverlay = MainMap.Overlays[0];
            treeView_layerManager.SelectedNode = treeView_layerManager.Nodes[0];
            
            }
            
            
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
          
        }

        public void FindTreeViewNode(TreeNodeCollection node, string s)
        {
            // Searches the whole tree depth first and reports through the shared field
            // isTreeViewContainString. This method only ever sets that field to true, so the
            // caller must set it to false before calling.
            foreach (TreeNode n in node)
            {
                // Matches the whole name, so a new layer named "ab" is refused only if a node is
                // named "ab".
                if (n.Text == s)
                {
                    isTreeViewContainString = true;
                    break;
                }
                // A break leaves only the current level, and outer levels keep looping, but once
                // the flag is true nothing sets it back, so the answer stays the same.
                FindTreeViewNode(n.Nodes, s);
            }
        }

        private void button44_Click(object sender, EventArgs e)
        {
            // Reset before the search, because FindTreeViewNode never clears the flag.
            isTreeViewContainString = false;
            

            // An empty name creates nothing.
            if (textBox6.Text!="")
            {
            // The overlay's Id is the typed name, and the new tree node gets the same text. This
            // equality is the only link the select and delete handlers use to find the overlay
            // behind a node.
            GMapOverlay layer = new GMapOverlay(textBox6.Text);

            FindTreeViewNode(treeView_layerManager.Nodes, textBox6.Text);

           
            if (isTreeViewContainString==false)
            {
                // A duplicate name adds nothing to either the map or the tree, so layers made here
                // keep Id and node text one to one.
                MainMap.Overlays.Add(layer);
                treeView_layerManager.Nodes.Add(layer.Id);
            }
            }
        }

        
        private void treeView_layerManager_AfterSelect(object sender, TreeViewEventArgs e)
        {
            
            if (treeView_layerManager.SelectedNode !=null) 
            {
            // Looks for the overlay whose Id equals the node text. The loop does not stop at a
            // match, so with repeated Ids the last one becomes current; if nothing matches,
            // currentOverlay and label5 keep their old values.
            foreach (GMapOverlay aoverlay in MainMap.Overlays)
            {
                if (aoverlay.Id == treeView_layerManager.SelectedNode.Text)
                {
                    currentOverlay = aoverlay;
                    label5.Text = "当前图层为:" + treeView_layerManager.SelectedNode.Text;
                }
            }
            }
            



        }

        private void 隐藏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the last layer is deleted no layer is current.
            if (currentOverlay != null)
            {
                // Hides only the current layer's drawing; its objects stay in the overlay, and 显示
                // below makes them visible again.
                currentOverlay.IsVisibile = false;
            }

            


        }

        private void 显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (currentOverlay != null)
            {
                currentOverlay.IsVisibile = true;
            }

        }

        private void 删除ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (treeView_layerManager.SelectedNode !=null) 
            {
            // Removes both the overlay whose Id matches the selected node and the node itself.
            foreach (GMapOverlay aoverlay in MainMap.Overlays)
            {
                if (aoverlay.Id == treeView_layerManager.SelectedNode.Text)
                {
                    // The break below ends the loop straight after Remove, so the changed
                    // collection is not enumerated again.
                    MainMap.Overlays.Remove(aoverlay);
                    
                    // Removes the node only from the root collection, which is where button44 adds
                    // layers.
                    treeView_layerManager.Nodes.Remove(treeView_layerManager.SelectedNode);
                    // After deletion the first node and first overlay become current; when no
                    // layer remains, none is current.
                    treeView_layerManager.SelectedNode = treeView_layerManager.Nodes.Count > 0 ? treeView_layerManager.Nodes[0] : null;
                    currentOverlay = MainMap.Overlays.Count > 0 ? MainMap.Overlays[0] : null;
                    // label5 shows an empty name when no layer is left.
                    label5.Text = "当前选中图层为:" + (currentOverlay == null ? "" : currentOverlay.Id);
                    break;
                }
            }
            }
        }

        private void button45_Click(object sender, EventArgs e)
        {
        }

        private void 导出所有图层所有点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The converter form is created but never shown; it is used only for its
            // createPoint20151213 method.
            EXCEL转KML高级模式通用版本.Form1 frm = new EXCEL转KML高级模式通用版本.Form1();
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "kml&kmz文件|*.kml;*.kmz";
            sfd.AddExtension = true;
            sfd.Title = "写文件";
           

               
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Columns are filled by position below: 0 is the name, 1 and 2 the coordinates, 3
                // the description and 4 the icon path.
                DataTable dtkml = new DataTable();
                dtkml.Columns.Add(new DataColumn("名称", typeof(string)));
                dtkml.Columns.Add(new DataColumn("经度", typeof(string)));
                dtkml.Columns.Add(new DataColumn("纬度", typeof(string)));
                dtkml.Columns.Add(new DataColumn("描述文本", typeof(string)));
                dtkml.Columns.Add(new DataColumn("图标链接", typeof(string)));
                
            

                //将信息写到datatable列表中
                int i = 0;
                
                foreach (GMapOverlay aOverlay in MainMap.Overlays)
                {
                    foreach (GMapMarker a in aOverlay.Markers)
                    {
                        // Only GMapMarkerBS markers are exported, from every overlay, visible or
                        // hidden; other marker types are skipped.
                        if (a is GMapMarkerBS)
                        {
                            // The shared fields tempGMaprkerBS and mgps hold the current marker
                            // and its converted position while the loop runs.
                            tempGMaprkerBS = a as GMapMarkerBS;
                            DataRow dr = dtkml.NewRow();
                            // The tooltip text becomes the name; column 3, the description, stays
                            // empty.
                            dr[0] = tempGMaprkerBS.ToolTipText;
                            // Each map position passes through jp.gcj_To_Gps84 before export, and
                            // getWgLon and getWgLat of the result fill the longitude and latitude
                            // columns.
                            mgps = jp.gcj_To_Gps84(tempGMaprkerBS.Position.Lat, tempGMaprkerBS.Position.Lng);
                            dr[1] = mgps.getWgLon();
                            dr[2] = mgps.getWgLat();
                            dr[4] = tempGMaprkerBS.IconPath;
                            
                            dtkml.Rows.Add(dr);
                            i++;



                        }

                    }
                }
                // One blank row is added after all markers, so the table always has one more row
                // than there are exported markers.
                dtkml.Rows.Add();



                // The rows reach createPoint20151213 through tempdgv, so the DataSource must be
                // set before that call.
                tempdgv.DataSource = dtkml;



               // Settings are read from an ini file with a fixed name in the startup folder.
               inifile = Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "大奇地图转点设置.ini";
               
                // The path just built always contains 转点, so this check passes and the export
                // runs.
                if (inifile.Contains("转点"))
                {
                   frm.createPoint20151213(tempdgv,inifile, sfd.FileName, 4);
                }
                
            }

        }

        private void 导出所有线为kmlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EXCEL转KML高级模式通用版本.Form1 frm = new EXCEL转KML高级模式通用版本.Form1();
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "kml&kmz文件|*.kml;*.kmz";
            sfd.AddExtension = true;
            sfd.Title = "写文件";



            if (sfd.ShowDialog() == DialogResult.OK)                    //定义线的输出列表
            {
                DataTable dtkml = new DataTable();
                dtkml.Columns.Add(new DataColumn("名称", typeof(string)));
                dtkml.Columns.Add(new DataColumn("坐标串", typeof(string)));
                dtkml.Columns.Add(new DataColumn("描述文本", typeof(string)));
                dtkml.Columns.Add(new DataColumn("线宽度", typeof(string)));
                dtkml.Columns.Add(new DataColumn("线颜色", typeof(string)));



                //将信息写到datatable列表中
                int i = 0;
                // Every route in every overlay becomes one row: the name, the coordinate string,
                // the name again as description, the stroke width and the stroke colour in hex.
                foreach (GMapOverlay aOverlay in MainMap.Overlays)
                {
                    string tempAllpoints;

                    foreach (GMapRoute a in aOverlay.Routes)
                    {
                        
                            DataRow dr = dtkml.NewRow();

                            // The string is reset for each route, and each point adds 'lon,lat,0 '
                            // with a trailing space; two points give, for example, '113.1,23.1,0
                            // 113.2,23.2,0 '.
                            tempAllpoints = "";
                            foreach (PointLatLng bp in a.Points)
                            {
                                mgps = jp.gcj_To_Gps84(bp.Lat, bp.Lng);
                                tempAllpoints = tempAllpoints + mgps.getWgLon() + "," + mgps.getWgLat() + ",0 ";

                            }


                            dr[0] = a.Name;
                            dr[1] = tempAllpoints.ToString();
                            dr[2] = a.Name;
                            dr[3] = a.Stroke.Width.ToString();
                            // ToHexColor turns the stroke colour into text for the line colour
                            // column.
                            dr[4] = 大奇地图.颜色转换.ToHexColor(a.Stroke.Color);

                            dtkml.Rows.Add(dr);
                            i++;
                        

                    }
                }
                // A blank final row is added here as well.
                dtkml.Rows.Add();





                tempdgv.DataSource = dtkml;



                inifile = Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "大奇地图转线设置.ini";
                // The table is bound to both tempdgv and frm.dataGridView1, but createLine20151208
                // is given tempdgv.
                frm.dataGridView1.DataSource = dtkml;


                frm.createLine20151208(tempdgv,inifile, sfd.FileName, 4);






            }

        }

        private void 隐藏ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Hides each of the current marker, polygon and route that is set; each is checked on
            // its own, so every non-null one is hidden together.
            if (currentMarkerBS != null)
            {
                currentMarkerBS.IsVisible = false;
            }
            if (currentPolygon != null)
            {
                currentPolygon.IsVisible = false;
            }
            if (currentRoute != null)
            {
                currentRoute.IsVisible = false;
            }
        }

        private void 导出所有图层所有面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EXCEL转KML高级模式通用版本.Form1 frm = new EXCEL转KML高级模式通用版本.Form1();
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "kml&kmz文件|*.kml;*.kmz";
            sfd.AddExtension = true;
            sfd.Title = "写文件";


            if (sfd.ShowDialog() == DialogResult.OK)
            {
                DataTable dtkml = new DataTable();
                dtkml.Columns.Add(new DataColumn("名称", typeof(string)));
                dtkml.Columns.Add(new DataColumn("坐标串", typeof(string)));
                dtkml.Columns.Add(new DataColumn("描述文本", typeof(string)));
                dtkml.Columns.Add(new DataColumn("线宽度", typeof(string)));
                dtkml.Columns.Add(new DataColumn("线颜色", typeof(string)));
                dtkml.Columns.Add(new DataColumn("填充颜色", typeof(string)));



                //将信息写到datatable列表中
                int i = 0;
                foreach (GMapOverlay aOverlay in MainMap.Overlays)
                {
                    string tempAllpoints;

                    

                    // Polygons add a fill colour column. Fill must be a SolidBrush, because the
                    // cast below throws for any other brush.
                    foreach (GMapPolygon a in aOverlay.Polygons)
                    {
                        DataRow dr = dtkml.NewRow();

                        tempAllpoints = "";

                        foreach (PointLatLng bp in a.Points)
                        {

                            mgps = jp.gcj_To_Gps84(bp.Lat, bp.Lng);
                            tempAllpoints = tempAllpoints + mgps.getWgLon() + "," + mgps.getWgLat() + ",0 ";
                        }

                        //把第一个点再次赋值给最后一个
                        mgps = jp.gcj_To_Gps84(a.Points[0].Lat , a.Points[0].Lng );

                        // The closing point has no trailing space, so the ring ends 'lonN,latN,0
                        // lon1,lat1,0'. Reading Points[0] needs at least one point, so an empty
                        // polygon throws at that step.
                        tempAllpoints = tempAllpoints + mgps.getWgLon() + "," + mgps.getWgLat() + ",0";





                        dr[0] = a.Name;
                        dr[1] = tempAllpoints.ToString();
                        dr[2] = a.Name;
                        dr[3] = a.Stroke.Width.ToString();
                        dr[4] = 大奇地图.颜色转换.ToHexColor(a.Stroke.Color);
                        dr[5] = 大奇地图.颜色转换.ToHexColor(((System.Drawing.SolidBrush)a.Fill).Color);

                        dtkml.Rows.Add(dr);
                        i++;


                    }
                }
                dtkml.Rows.Add();


                tempdgv.DataSource = dtkml;



                inifile = Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "大奇地图转面设置.ini";
                frm.dataGridView1.DataSource = dtkml;


                // createPolygon gets 5 as its last argument, where the point and line exports pass
                // 4.
                frm.createPolygon(tempdgv,inifile, sfd.FileName,  5);





            }
        }

        private void 保存当前视图ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            savecurrentimage();         
        }

        private void button5_Click_1(object sender, EventArgs e)
        {
            KML处理专家.EXCEL和KML相互转换 accesscontrol = new KML处理专家.EXCEL和KML相互转换();
            accesscontrol.Show();
        }

        private void button46_Click(object sender, EventArgs e)
        {
            EXCEL转KML高级模式通用版本.Form1 frm = new EXCEL转KML高级模式通用版本.Form1();
            frm.Show();
            

        }

        private void 预留功能ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void gPS相片转谷歌ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            photo2kml.Form3 bug = new photo2kml.Form3();
            bug.Show();
        }

        private void 清空当前图层ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentOverlay != null)
            {
                // Clear empties the current layer's contents; the layer and its tree node stay.
                currentOverlay.Clear();
            }
        }

        private void 清空所有图层ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each layer is emptied, as 清空当前图层 empties the current one; the layers, the tree
            // and the current layer stay.
            foreach (GMapOverlay aoverlay in MainMap.Overlays)
            {
                aoverlay.Clear();
            }
        }

        private void 复制鼠标当前坐标ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the two label texts as 'lon,lat', longitude first, for example '113.2,23.1'.
            Clipboard.SetText(currentmouselon.Text + "," + currentmouselat.Text);
        }

        private void 更新Host文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GoogleEarthApp.更新谷歌地球hosts bugform = new GoogleEarthApp.更新谷歌地球hosts();
            bugform.Show();
        }

        private void 联系作者ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://wpa.qq.com/msgrd?v=3&uin=100000000&site=qq&menu=yes");
        }

        private void jalroTra2015系列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://pan.baidu.com/s/EXAMPLE_SHARE");
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and may be null when there are none;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
