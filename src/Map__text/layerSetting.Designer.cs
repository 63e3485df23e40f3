namespace Map__text
{
    partial class layerSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.btn_StrokeColor = new System.Windows.Forms.Button();
            this.btn_FillColor = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.b_icon = new System.Windows.Forms.Button();
            this.btn_drawPoint = new System.Windows.Forms.Button();
            this.btn_drawLine = new System.Windows.Forms.Button();
            this.btn_drawPolygon = new System.Windows.Forms.Button();
            this.btn_DrawCircle = new System.Windows.Forms.Button();
            this.btn_drawRect = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.column4_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4_7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4_8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4_9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4_10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4_11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4_12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4_13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.column5_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5_7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5_8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5_9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dataGridView6 = new System.Windows.Forms.DataGridView();
            this.column6_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6_7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6_8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6_9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6_10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_StrokeColor
            // 
            this.btn_StrokeColor.BackColor = System.Drawing.Color.Red;
            this.btn_StrokeColor.Location = new System.Drawing.Point(5, 5);
            this.btn_StrokeColor.Name = "btn_StrokeColor";
            this.btn_StrokeColor.Size = new System.Drawing.Size(200, 23);
            this.btn_StrokeColor.TabIndex = 0;
            this.btn_StrokeColor.Text = "线条颜色";
            this.btn_StrokeColor.UseVisualStyleBackColor = false;
            this.btn_StrokeColor.Click += new System.EventHandler(this.btn_StrokeColor_Click);
            // 
            // btn_FillColor
            // 
            this.btn_FillColor.BackColor = System.Drawing.Color.Blue;
            this.btn_FillColor.Location = new System.Drawing.Point(5, 33);
            this.btn_FillColor.Name = "btn_FillColor";
            this.btn_FillColor.Size = new System.Drawing.Size(200, 23);
            this.btn_FillColor.TabIndex = 1;
            this.btn_FillColor.Text = "填充颜色";
            this.btn_FillColor.UseVisualStyleBackColor = false;
            this.btn_FillColor.Click += new System.EventHandler(this.btn_FillColor_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 66);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "线宽";
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(5, 89);
            this.trackBar1.Minimum = 1;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(200, 45);
            this.trackBar1.TabIndex = 3;
            this.trackBar1.Value = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 138);
            this.label2.Name = "label2";
            this.label2.TabIndex = 4;
            this.label2.Text = "点图标（单击选择图标文件）";
            // 
            // b_icon
            // 
            this.b_icon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.b_icon.Location = new System.Drawing.Point(5, 161);
            this.b_icon.Name = "b_icon";
            this.b_icon.Size = new System.Drawing.Size(48, 48);
            this.b_icon.TabIndex = 5;
            this.b_icon.UseVisualStyleBackColor = true;
            this.b_icon.Click += new System.EventHandler(this.b_icon_Click);
            // 
            // btn_drawPoint
            // 
            this.btn_drawPoint.Location = new System.Drawing.Point(5, 217);
            this.btn_drawPoint.Name = "btn_drawPoint";
            this.btn_drawPoint.Size = new System.Drawing.Size(200, 23);
            this.btn_drawPoint.TabIndex = 6;
            this.btn_drawPoint.Text = "画点";
            this.btn_drawPoint.UseVisualStyleBackColor = true;
            this.btn_drawPoint.Click += new System.EventHandler(this.btn_drawPoint_Click);
            // 
            // btn_drawLine
            // 
            this.btn_drawLine.Location = new System.Drawing.Point(5, 245);
            this.btn_drawLine.Name = "btn_drawLine";
            this.btn_drawLine.Size = new System.Drawing.Size(200, 23);
            this.btn_drawLine.TabIndex = 7;
            this.btn_drawLine.Text = "画线";
            this.btn_drawLine.UseVisualStyleBackColor = true;
            this.btn_drawLine.Click += new System.EventHandler(this.btn_drawLine_Click);
            // 
            // btn_drawPolygon
            // 
            this.btn_drawPolygon.Location = new System.Drawing.Point(5, 273);
            this.btn_drawPolygon.Name = "btn_drawPolygon";
            this.btn_drawPolygon.Size = new System.Drawing.Size(200, 23);
            this.btn_drawPolygon.TabIndex = 8;
            this.btn_drawPolygon.Text = "画多边形";
            this.btn_drawPolygon.UseVisualStyleBackColor = true;
            this.btn_drawPolygon.Click += new System.EventHandler(this.btn_drawPolygon_Click);
            // 
            // btn_DrawCircle
            // 
            this.btn_DrawCircle.Location = new System.Drawing.Point(5, 301);
            this.btn_DrawCircle.Name = "btn_DrawCircle";
            this.btn_DrawCircle.Size = new System.Drawing.Size(200, 23);
            this.btn_DrawCircle.TabIndex = 9;
            this.btn_DrawCircle.Text = "画圆";
            this.btn_DrawCircle.UseVisualStyleBackColor = true;
            this.btn_DrawCircle.Click += new System.EventHandler(this.btn_DrawCircle_Click);
            // 
            // btn_drawRect
            // 
            this.btn_drawRect.Location = new System.Drawing.Point(5, 329);
            this.btn_drawRect.Name = "btn_drawRect";
            this.btn_drawRect.Size = new System.Drawing.Size(200, 23);
            this.btn_drawRect.TabIndex = 10;
            this.btn_drawRect.Text = "画矩形";
            this.btn_drawRect.UseVisualStyleBackColor = true;
            this.btn_drawRect.Click += new System.EventHandler(this.btn_drawRect_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(215, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(600, 390);
            this.tabControl1.TabIndex = 11;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridView4);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(592, 364);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "点属性表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridView4
            // 
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column4_1,
            this.column4_2,
            this.column4_3,
            this.column4_4,
            this.column4_5,
            this.column4_6,
            this.column4_7,
            this.column4_8,
            this.column4_9,
            this.column4_10,
            this.column4_11,
            this.column4_12,
            this.column4_13});
            this.dataGridView4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView4.Location = new System.Drawing.Point(0, 0);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.RowTemplate.Height = 23;
            this.dataGridView4.Size = new System.Drawing.Size(592, 364);
            this.dataGridView4.TabIndex = 0;
            // 
            // column4_1
            // 
            this.column4_1.HeaderText = "编号";
            this.column4_1.Name = "column4_1";
            // 
            // column4_2
            // 
            this.column4_2.HeaderText = "经度";
            this.column4_2.Name = "column4_2";
            // 
            // column4_3
            // 
            this.column4_3.HeaderText = "纬度";
            this.column4_3.Name = "column4_3";
            // 
            // column4_4
            // 
            this.column4_4.HeaderText = "描述文本";
            this.column4_4.Name = "column4_4";
            // 
            // column4_5
            // 
            this.column4_5.HeaderText = "StyleMapId";
            this.column4_5.Name = "column4_5";
            // 
            // column4_6
            // 
            this.column4_6.HeaderText = "StyleMapIdText";
            this.column4_6.Name = "column4_6";
            // 
            // column4_7
            // 
            this.column4_7.HeaderText = "NStyleId";
            this.column4_7.Name = "column4_7";
            // 
            // column4_8
            // 
            this.column4_8.HeaderText = "HStyleId";
            this.column4_8.Name = "column4_8";
            // 
            // column4_9
            // 
            this.column4_9.HeaderText = "正常标签颜色";
            this.column4_9.Name = "column4_9";
            // 
            // column4_10
            // 
            this.column4_10.HeaderText = "正常标签大小";
            this.column4_10.Name = "column4_10";
            // 
            // column4_11
            // 
            this.column4_11.HeaderText = "正常图标颜色";
            this.column4_11.Name = "column4_11";
            // 
            // column4_12
            // 
            this.column4_12.HeaderText = "正常图标大小";
            this.column4_12.Name = "column4_12";
            // 
            // column4_13
            // 
            this.column4_13.HeaderText = "正常图标链接";
            this.column4_13.Name = "column4_13";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView5);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(592, 364);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "线属性表";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView5
            // 
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column5_1,
            this.column5_2,
            this.column5_3,
            this.column5_4,
            this.column5_5,
            this.column5_6,
            this.column5_7,
            this.column5_8,
            this.column5_9});
            this.dataGridView5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView5.Location = new System.Drawing.Point(0, 0);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.RowTemplate.Height = 23;
            this.dataGridView5.Size = new System.Drawing.Size(592, 364);
            this.dataGridView5.TabIndex = 0;
            // 
            // column5_1
            // 
            this.column5_1.HeaderText = "编号";
            this.column5_1.Name = "column5_1";
            // 
            // column5_2
            // 
            this.column5_2.HeaderText = "坐标串";
            this.column5_2.Name = "column5_2";
            // 
            // column5_3
            // 
            this.column5_3.HeaderText = "描述文本";
            this.column5_3.Name = "column5_3";
            // 
            // column5_4
            // 
            this.column5_4.HeaderText = "StyleMapId";
            this.column5_4.Name = "column5_4";
            // 
            // column5_5
            // 
            this.column5_5.HeaderText = "StyleMapIdText";
            this.column5_5.Name = "column5_5";
            // 
            // column5_6
            // 
            this.column5_6.HeaderText = "NStyleId";
            this.column5_6.Name = "column5_6";
            // 
            // column5_7
            // 
            this.column5_7.HeaderText = "HStyleId";
            this.column5_7.Name = "column5_7";
            // 
            // column5_8
            // 
            this.column5_8.HeaderText = "线颜色";
            this.column5_8.Name = "column5_8";
            // 
            // column5_9
            // 
            this.column5_9.HeaderText = "线宽度";
            this.column5_9.Name = "column5_9";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridView6);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(592, 364);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "面属性表";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dataGridView6
            // 
            this.dataGridView6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column6_1,
            this.column6_2,
            this.column6_3,
            this.column6_4,
            this.column6_5,
            this.column6_6,
            this.column6_7,
            this.column6_8,
            this.column6_9,
            this.column6_10});
            this.dataGridView6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView6.Location = new System.Drawing.Point(0, 0);
            this.dataGridView6.Name = "dataGridView6";
            this.dataGridView6.RowTemplate.Height = 23;
            this.dataGridView6.Size = new System.Drawing.Size(592, 364);
            this.dataGridView6.TabIndex = 0;
            // 
            // column6_1
            // 
            this.column6_1.HeaderText = "编号";
            this.column6_1.Name = "column6_1";
            // 
            // column6_2
            // 
            this.column6_2.HeaderText = "坐标串";
            this.column6_2.Name = "column6_2";
            // 
            // column6_3
            // 
            this.column6_3.HeaderText = "描述文本";
            this.column6_3.Name = "column6_3";
            // 
            // column6_4
            // 
            this.column6_4.HeaderText = "StyleMapId";
            this.column6_4.Name = "column6_4";
            // 
            // column6_5
            // 
            this.column6_5.HeaderText = "StyleMapIdText";
            this.column6_5.Name = "column6_5";
            // 
            // column6_6
            // 
            this.column6_6.HeaderText = "NStyleId";
            this.column6_6.Name = "column6_6";
            // 
            // column6_7
            // 
            this.column6_7.HeaderText = "HStyleId";
            this.column6_7.Name = "column6_7";
            // 
            // column6_8
            // 
            this.column6_8.HeaderText = "线颜色";
            this.column6_8.Name = "column6_8";
            // 
            // column6_9
            // 
            this.column6_9.HeaderText = "线宽度";
            this.column6_9.Name = "column6_9";
            // 
            // column6_10
            // 
            this.column6_10.HeaderText = "填充颜色";
            this.column6_10.Name = "column6_10";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "图标文件|*.png;*.jpg;*.bmp;*.gif;*.ico|所有文件|*.*";
            // 
            // layerSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(820, 400);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btn_drawRect);
            this.Controls.Add(this.btn_DrawCircle);
            this.Controls.Add(this.btn_drawPolygon);
            this.Controls.Add(this.btn_drawLine);
            this.Controls.Add(this.btn_drawPoint);
            this.Controls.Add(this.b_icon);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_FillColor);
            this.Controls.Add(this.btn_StrokeColor);
            this.Name = "layerSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "鼠标勾绘";
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button btn_StrokeColor;
        public System.Windows.Forms.Button btn_FillColor;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button b_icon;
        public System.Windows.Forms.Button btn_drawPoint;
        public System.Windows.Forms.Button btn_drawLine;
        public System.Windows.Forms.Button btn_drawPolygon;
        public System.Windows.Forms.Button btn_DrawCircle;
        public System.Windows.Forms.Button btn_drawRect;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_4;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_5;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_6;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_7;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_8;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_9;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_10;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_11;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_12;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4_13;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5_4;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5_5;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5_6;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5_7;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5_8;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5_9;
        private System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.DataGridView dataGridView6;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6_4;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6_5;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6_6;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6_7;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6_8;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6_9;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6_10;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
