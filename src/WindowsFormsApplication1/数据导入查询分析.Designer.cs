namespace WindowsFormsApplication1
{
    partial class 数据导入查询分析
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开kml或kmzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.逻辑查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询线ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询多边形ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看点数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看线数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看多边形数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看已导入数据库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出面到地图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出线到地图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出面到地图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tBoxPolygonFullSearch = new System.Windows.Forms.TextBox();
            this.tBoxLineFullSearch = new System.Windows.Forms.TextBox();
            this.tBoxPointFullSearh = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.PolygonSearchBtn = new System.Windows.Forms.Button();
            this.LineSearchBtn = new System.Windows.Forms.Button();
            this.PointSearchBtn = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.BtnPolygonFullSearch = new System.Windows.Forms.Button();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.BtnLineFullSearch = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.BtnPointFullSearch = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.导出excel表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出点ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.导出线ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.导出多边形ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.逻辑查询ToolStripMenuItem,
            this.查看ToolStripMenuItem,
            this.导出ToolStripMenuItem,
            this.导出excel表ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(600, 25);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开kml或kmzToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.文件ToolStripMenuItem.Text = "文件";
            // 
            // 打开kml或kmzToolStripMenuItem
            // 
            this.打开kml或kmzToolStripMenuItem.Name = "打开kml或kmzToolStripMenuItem";
            this.打开kml或kmzToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.打开kml或kmzToolStripMenuItem.Text = "打开kml或kmz";
            this.打开kml或kmzToolStripMenuItem.Click += new System.EventHandler(this.打开kml或kmzToolStripMenuItem_Click);
            // 
            // 逻辑查询ToolStripMenuItem
            // 
            this.逻辑查询ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查询点ToolStripMenuItem,
            this.查询线ToolStripMenuItem,
            this.查询多边形ToolStripMenuItem});
            this.逻辑查询ToolStripMenuItem.Name = "逻辑查询ToolStripMenuItem";
            this.逻辑查询ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.逻辑查询ToolStripMenuItem.Text = "逻辑查询";
            // 
            // 查询点ToolStripMenuItem
            // 
            this.查询点ToolStripMenuItem.Name = "查询点ToolStripMenuItem";
            this.查询点ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.查询点ToolStripMenuItem.Text = "查询点";
            this.查询点ToolStripMenuItem.Click += new System.EventHandler(this.查询点ToolStripMenuItem_Click);
            // 
            // 查询线ToolStripMenuItem
            // 
            this.查询线ToolStripMenuItem.Name = "查询线ToolStripMenuItem";
            this.查询线ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.查询线ToolStripMenuItem.Text = "查询线";
            this.查询线ToolStripMenuItem.Click += new System.EventHandler(this.查询线ToolStripMenuItem_Click);
            // 
            // 查询多边形ToolStripMenuItem
            // 
            this.查询多边形ToolStripMenuItem.Name = "查询多边形ToolStripMenuItem";
            this.查询多边形ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.查询多边形ToolStripMenuItem.Text = "查询多边形";
            this.查询多边形ToolStripMenuItem.Click += new System.EventHandler(this.查询多边形ToolStripMenuItem_Click);
            // 
            // 查看ToolStripMenuItem
            // 
            this.查看ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看点数据ToolStripMenuItem,
            this.查看线数据ToolStripMenuItem,
            this.查看多边形数据ToolStripMenuItem,
            this.查看已导入数据库ToolStripMenuItem});
            this.查看ToolStripMenuItem.Name = "查看ToolStripMenuItem";
            this.查看ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.查看ToolStripMenuItem.Text = "查看";
            // 
            // 查看点数据ToolStripMenuItem
            // 
            this.查看点数据ToolStripMenuItem.Name = "查看点数据ToolStripMenuItem";
            this.查看点数据ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.查看点数据ToolStripMenuItem.Text = "查看点数据";
            this.查看点数据ToolStripMenuItem.Click += new System.EventHandler(this.查看点数据ToolStripMenuItem_Click);
            // 
            // 查看线数据ToolStripMenuItem
            // 
            this.查看线数据ToolStripMenuItem.Name = "查看线数据ToolStripMenuItem";
            this.查看线数据ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.查看线数据ToolStripMenuItem.Text = "查看线数据";
            this.查看线数据ToolStripMenuItem.Click += new System.EventHandler(this.查看线数据ToolStripMenuItem_Click);
            // 
            // 查看多边形数据ToolStripMenuItem
            // 
            this.查看多边形数据ToolStripMenuItem.Name = "查看多边形数据ToolStripMenuItem";
            this.查看多边形数据ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.查看多边形数据ToolStripMenuItem.Text = "查看多边形数据";
            this.查看多边形数据ToolStripMenuItem.Click += new System.EventHandler(this.查看多边形数据ToolStripMenuItem_Click);
            // 
            // 查看已导入数据库ToolStripMenuItem
            // 
            this.查看已导入数据库ToolStripMenuItem.Name = "查看已导入数据库ToolStripMenuItem";
            this.查看已导入数据库ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.查看已导入数据库ToolStripMenuItem.Text = "查看已导入数据库";
            this.查看已导入数据库ToolStripMenuItem.Click += new System.EventHandler(this.查看已导入数据库ToolStripMenuItem_Click);
            // 
            // 导出ToolStripMenuItem
            // 
            this.导出ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出面到地图ToolStripMenuItem,
            this.导出线到地图ToolStripMenuItem,
            this.导出面到地图ToolStripMenuItem1});
            this.导出ToolStripMenuItem.Name = "导出ToolStripMenuItem";
            this.导出ToolStripMenuItem.Size = new System.Drawing.Size(104, 21);
            this.导出ToolStripMenuItem.Text = "导入数据到地图";
            // 
            // 导出面到地图ToolStripMenuItem
            // 
            this.导出面到地图ToolStripMenuItem.Name = "导出面到地图ToolStripMenuItem";
            this.导出面到地图ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.导出面到地图ToolStripMenuItem.Text = "导出点到地图";
            this.导出面到地图ToolStripMenuItem.Click += new System.EventHandler(this.导出面到地图ToolStripMenuItem_Click);
            // 
            // 导出线到地图ToolStripMenuItem
            // 
            this.导出线到地图ToolStripMenuItem.Name = "导出线到地图ToolStripMenuItem";
            this.导出线到地图ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.导出线到地图ToolStripMenuItem.Text = "导出线到地图";
            this.导出线到地图ToolStripMenuItem.Click += new System.EventHandler(this.导出线到地图ToolStripMenuItem_Click);
            // 
            // 导出面到地图ToolStripMenuItem1
            // 
            this.导出面到地图ToolStripMenuItem1.Name = "导出面到地图ToolStripMenuItem1";
            this.导出面到地图ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.导出面到地图ToolStripMenuItem1.Text = "导出面到地图";
            this.导出面到地图ToolStripMenuItem1.Click += new System.EventHandler(this.导出面到地图ToolStripMenuItem1_Click);
            // 
            // tBoxPolygonFullSearch
            // 
            this.tBoxPolygonFullSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tBoxPolygonFullSearch.Location = new System.Drawing.Point(97, 349);
            this.tBoxPolygonFullSearch.Multiline = true;
            this.tBoxPolygonFullSearch.Name = "tBoxPolygonFullSearch";
            this.tBoxPolygonFullSearch.Size = new System.Drawing.Size(481, 33);
            this.tBoxPolygonFullSearch.TabIndex = 11;
            this.tBoxPolygonFullSearch.Tag = "";
            this.toolTip1.SetToolTip(this.tBoxPolygonFullSearch, "请在这输入全文搜索的关键字，请小写的逗号隔开。例如：\r\n北京,首都");
            // 
            // tBoxLineFullSearch
            // 
            this.tBoxLineFullSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tBoxLineFullSearch.Location = new System.Drawing.Point(94, 349);
            this.tBoxLineFullSearch.Multiline = true;
            this.tBoxLineFullSearch.Name = "tBoxLineFullSearch";
            this.tBoxLineFullSearch.Size = new System.Drawing.Size(481, 33);
            this.tBoxLineFullSearch.TabIndex = 9;
            this.tBoxLineFullSearch.Tag = "";
            this.toolTip1.SetToolTip(this.tBoxLineFullSearch, "请在这输入全文搜索的关键字，请小写的逗号隔开。例如：\r\n北京,首都");
            // 
            // tBoxPointFullSearh
            // 
            this.tBoxPointFullSearh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tBoxPointFullSearh.Location = new System.Drawing.Point(94, 349);
            this.tBoxPointFullSearh.Multiline = true;
            this.tBoxPointFullSearh.Name = "tBoxPointFullSearh";
            this.tBoxPointFullSearh.Size = new System.Drawing.Size(481, 33);
            this.tBoxPointFullSearh.TabIndex = 7;
            this.tBoxPointFullSearh.Tag = "";
            this.toolTip1.SetToolTip(this.tBoxPointFullSearh, "请在这输入全文搜索的关键字，请小写的逗号隔开。例如：\r\n北京,首都");
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(-2, 537);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(570, 23);
            this.label1.TabIndex = 8;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(4, 511);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(567, 23);
            this.progressBar1.TabIndex = 9;
            // 
            // radioButton1
            // 
            this.radioButton1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(98, 453);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(119, 16);
            this.radioButton1.TabIndex = 10;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "只搜索第一列名称";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(256, 452);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(95, 16);
            this.radioButton2.TabIndex = 11;
            this.radioButton2.Text = "搜索全部数据";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.PolygonSearchBtn);
            this.tabPage6.Controls.Add(this.LineSearchBtn);
            this.tabPage6.Controls.Add(this.PointSearchBtn);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(581, 388);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "逻辑查询";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // PolygonSearchBtn
            // 
            this.PolygonSearchBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PolygonSearchBtn.Location = new System.Drawing.Point(336, 24);
            this.PolygonSearchBtn.Name = "PolygonSearchBtn";
            this.PolygonSearchBtn.Size = new System.Drawing.Size(75, 28);
            this.PolygonSearchBtn.TabIndex = 0;
            this.PolygonSearchBtn.Text = "查询面数据";
            this.PolygonSearchBtn.UseVisualStyleBackColor = true;
            this.PolygonSearchBtn.Click += new System.EventHandler(this.button5_Click);
            // 
            // LineSearchBtn
            // 
            this.LineSearchBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LineSearchBtn.Location = new System.Drawing.Point(213, 24);
            this.LineSearchBtn.Name = "LineSearchBtn";
            this.LineSearchBtn.Size = new System.Drawing.Size(75, 28);
            this.LineSearchBtn.TabIndex = 0;
            this.LineSearchBtn.Text = "查询线数据";
            this.LineSearchBtn.UseVisualStyleBackColor = true;
            this.LineSearchBtn.Click += new System.EventHandler(this.LineSearchBtn_Click);
            // 
            // PointSearchBtn
            // 
            this.PointSearchBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PointSearchBtn.Location = new System.Drawing.Point(83, 24);
            this.PointSearchBtn.Name = "PointSearchBtn";
            this.PointSearchBtn.Size = new System.Drawing.Size(75, 28);
            this.PointSearchBtn.TabIndex = 0;
            this.PointSearchBtn.Text = "查询点数据";
            this.PointSearchBtn.UseVisualStyleBackColor = true;
            this.PointSearchBtn.Click += new System.EventHandler(this.button3_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.listBox1);
            this.tabPage5.Controls.Add(this.button1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(581, 388);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "所有数据库列表";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // listBox1
            // 
            this.listBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(8, 4);
            this.listBox1.Name = "listBox1";
            this.listBox1.ScrollAlwaysVisible = true;
            this.listBox1.Size = new System.Drawing.Size(563, 304);
            this.listBox1.TabIndex = 2;
            this.listBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDoubleClick);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button1.Location = new System.Drawing.Point(261, 331);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(61, 41);
            this.button1.TabIndex = 1;
            this.button1.Text = "刷新";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.BtnPolygonFullSearch);
            this.tabPage3.Controls.Add(this.tBoxPolygonFullSearch);
            this.tabPage3.Controls.Add(this.dataGridView3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(581, 388);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "多边形数据";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // BtnPolygonFullSearch
            // 
            this.BtnPolygonFullSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnPolygonFullSearch.Location = new System.Drawing.Point(6, 349);
            this.BtnPolygonFullSearch.Name = "BtnPolygonFullSearch";
            this.BtnPolygonFullSearch.Size = new System.Drawing.Size(74, 33);
            this.BtnPolygonFullSearch.TabIndex = 10;
            this.BtnPolygonFullSearch.Text = "面全文搜索";
            this.BtnPolygonFullSearch.UseVisualStyleBackColor = true;
            this.BtnPolygonFullSearch.Click += new System.EventHandler(this.BtnPolygonFullSearch_Click);
            // 
            // dataGridView3
            // 
            this.dataGridView3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Location = new System.Drawing.Point(6, 6);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowTemplate.Height = 23;
            this.dataGridView3.Size = new System.Drawing.Size(569, 337);
            this.dataGridView3.TabIndex = 3;
            this.dataGridView3.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_CellDoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.BtnLineFullSearch);
            this.tabPage2.Controls.Add(this.tBoxLineFullSearch);
            this.tabPage2.Controls.Add(this.dataGridView2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(581, 388);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "线数据";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // BtnLineFullSearch
            // 
            this.BtnLineFullSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnLineFullSearch.Location = new System.Drawing.Point(3, 349);
            this.BtnLineFullSearch.Name = "BtnLineFullSearch";
            this.BtnLineFullSearch.Size = new System.Drawing.Size(74, 33);
            this.BtnLineFullSearch.TabIndex = 8;
            this.BtnLineFullSearch.Text = "线全文搜索";
            this.BtnLineFullSearch.UseVisualStyleBackColor = true;
            this.BtnLineFullSearch.Click += new System.EventHandler(this.BtnLineFullSearch_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(6, 6);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(569, 337);
            this.dataGridView2.TabIndex = 2;
            this.dataGridView2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellDoubleClick);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.BtnPointFullSearch);
            this.tabPage1.Controls.Add(this.tBoxPointFullSearh);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(581, 388);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "点数据";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // BtnPointFullSearch
            // 
            this.BtnPointFullSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnPointFullSearch.Location = new System.Drawing.Point(8, 349);
            this.BtnPointFullSearch.Name = "BtnPointFullSearch";
            this.BtnPointFullSearch.Size = new System.Drawing.Size(74, 33);
            this.BtnPointFullSearch.TabIndex = 6;
            this.BtnPointFullSearch.Text = "点全文搜索";
            this.BtnPointFullSearch.UseVisualStyleBackColor = true;
            this.BtnPointFullSearch.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(3, 6);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(582, 337);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(0, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(589, 414);
            this.tabControl1.TabIndex = 7;
            // 
            // 导出excel表ToolStripMenuItem
            // 
            this.导出excel表ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出点ToolStripMenuItem1,
            this.导出线ToolStripMenuItem1,
            this.导出多边形ToolStripMenuItem});
            this.导出excel表ToolStripMenuItem.Name = "导出excel表ToolStripMenuItem";
            this.导出excel表ToolStripMenuItem.Size = new System.Drawing.Size(85, 21);
            this.导出excel表ToolStripMenuItem.Text = "导出excel表";
            // 
            // 导出点ToolStripMenuItem1
            // 
            this.导出点ToolStripMenuItem1.Name = "导出点ToolStripMenuItem1";
            this.导出点ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.导出点ToolStripMenuItem1.Text = "导出点";
            this.导出点ToolStripMenuItem1.Click += new System.EventHandler(this.导出点ToolStripMenuItem1_Click);
            // 
            // 导出线ToolStripMenuItem1
            // 
            this.导出线ToolStripMenuItem1.Name = "导出线ToolStripMenuItem1";
            this.导出线ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.导出线ToolStripMenuItem1.Text = "导出线";
            this.导出线ToolStripMenuItem1.Click += new System.EventHandler(this.导出线ToolStripMenuItem1_Click);
            // 
            // 导出多边形ToolStripMenuItem
            // 
            this.导出多边形ToolStripMenuItem.Name = "导出多边形ToolStripMenuItem";
            this.导出多边形ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.导出多边形ToolStripMenuItem.Text = "导出多边形";
            this.导出多边形ToolStripMenuItem.Click += new System.EventHandler(this.导出多边形ToolStripMenuItem_Click);
            // 
            // 数据导入查询分析
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 481);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "数据导入查询分析";
            this.Text = "kml\\kmz转access支持全文搜索";
            this.Load += new System.EventHandler(this.数据导入查询分析_Load_1);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开kml或kmzToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem 逻辑查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查询点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查询线ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查询多边形ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看点数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看线数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看多边形数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看已导入数据库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出ToolStripMenuItem;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button PolygonSearchBtn;
        private System.Windows.Forms.Button LineSearchBtn;
        private System.Windows.Forms.Button PointSearchBtn;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button BtnPolygonFullSearch;
        private System.Windows.Forms.TextBox tBoxPolygonFullSearch;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button BtnLineFullSearch;
        private System.Windows.Forms.TextBox tBoxLineFullSearch;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button BtnPointFullSearch;
        private System.Windows.Forms.TextBox tBoxPointFullSearh;
        private System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripMenuItem 导出面到地图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出线到地图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出面到地图ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 导出excel表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出点ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 导出线ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 导出多边形ToolStripMenuItem;
    }
}
