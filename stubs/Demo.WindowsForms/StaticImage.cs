// Stand-in for GMap.NET's demo program (Demo.WindowsForms): the window that saves the map's picture to a PNG.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GMap.NET.WindowsForms;

namespace Demo.WindowsForms
{
    /// <summary>
    /// In this stub the window saves only the control's current view through ToImage. The GMap.NET
    /// demo's StaticImage form instead renders a chosen area at a chosen zoom level from map tiles
    /// in the background.
    /// </summary>
    public class StaticImage : Form
    {
        readonly GMapControl map;

        public StaticImage(GMapControl map)
        {
            this.map = map;
            Text = "Static Image";
            ClientSize = new Size(240, 60);
            Button save = new Button { Text = "Save PNG...", Dock = DockStyle.Fill };
            save.Click += Save_Click;
            Controls.Add(save);
        }

        void Save_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "PNG (*.png)|*.png";
                dlg.FileName = "GMap.NET image";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    using (Image img = map.ToImage())
                    {
                        img.Save(dlg.FileName, ImageFormat.Png);
                    }
                }
            }
        }
    }
}
