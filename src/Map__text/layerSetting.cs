using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Map__text
{
    /// <summary>
    /// 鼠标勾绘工具窗口：线和填充颜色、线宽、点图标、五个画图按钮和点线面属性表。
    /// </summary>
    public partial class layerSetting : Form
    {
        public 林业病虫害地理信息系统 buggis;

        public layerSetting()
        {
            InitializeComponent();
            // 默认图标为程序目录下的 woman.png
            string icon = Application.StartupPath + Path.DirectorySeparatorChar + "woman.png";
            if (File.Exists(icon))
            {
                b_icon.BackgroundImage = new Bitmap(icon);
                b_icon.BackgroundImage.Tag = icon;
            }
        }

        /// <summary>
        /// 设置地图窗口的画图状态；画完后地图窗口重新启用对应按钮。
        /// </summary>
        protected virtual void SetDrawFlags(bool point, bool line, bool polygon, bool circle, bool rect)
        {
            buggis.drawpoint = point;
            buggis.drawline = line;
            buggis.drawpolygon = polygon;
            buggis.isDrawCircle = circle;
            buggis.isDrawRect = rect;
        }

        // 正在画的按钮不可用，其余按钮可用
        private void SelectDrawButton(Button button)
        {
            btn_drawPoint.Enabled = true;
            btn_drawLine.Enabled = true;
            btn_drawPolygon.Enabled = true;
            btn_DrawCircle.Enabled = true;
            btn_drawRect.Enabled = true;
            button.Enabled = false;
        }

        private void btn_StrokeColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = btn_StrokeColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                btn_StrokeColor.BackColor = colorDialog1.Color;
            }
        }

        private void btn_FillColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = btn_FillColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                btn_FillColor.BackColor = colorDialog1.Color;
            }
        }

        private void b_icon_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // 图标路径放在 Tag 中，画点时写入属性表
                b_icon.BackgroundImage = new Bitmap(openFileDialog1.FileName);
                b_icon.BackgroundImage.Tag = openFileDialog1.FileName;
            }
        }

        private void btn_drawPoint_Click(object sender, EventArgs e)
        {
            SelectDrawButton(btn_drawPoint);
            SetDrawFlags(true, false, false, false, false);
        }

        private void btn_drawLine_Click(object sender, EventArgs e)
        {
            SelectDrawButton(btn_drawLine);
            SetDrawFlags(false, true, false, false, false);
        }

        private void btn_drawPolygon_Click(object sender, EventArgs e)
        {
            SelectDrawButton(btn_drawPolygon);
            SetDrawFlags(false, false, true, false, false);
        }

        private void btn_DrawCircle_Click(object sender, EventArgs e)
        {
            SelectDrawButton(btn_DrawCircle);
            SetDrawFlags(false, false, false, true, false);
        }

        private void btn_drawRect_Click(object sender, EventArgs e)
        {
            SelectDrawButton(btn_drawRect);
            SetDrawFlags(false, false, false, false, true);
        }
    }
}
