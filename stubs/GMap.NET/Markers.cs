// Stand-in for GMap.NET's Google-style markers: a simple coloured pin whose tip sits on the point.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GMap.NET.WindowsForms.Markers
{
    /// <summary>
    /// GMarkerGoogle takes its size and Offset from words in the type name and its colour from the
    /// name's start, then draws a vector pin at the LocalPosition the control computes; GMap.NET
    /// draws bundled icon images instead.
    /// </summary>
    public enum GMarkerGoogleType
    {
        arrow,
        blue_small,
        green,
        green_big_go,
        green_pushpin,
        pink_pushpin,
        purple,
        red,
        red_pushpin,
        yellow_big_pause,
        yellow_dot,
        yellow_small
    }

    public class GMarkerGoogle : GMapMarker
    {
        readonly GMarkerGoogleType type;

        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type) : base(p)
        {
            this.type = type;
            string name = type.ToString();
            Size = name.Contains("small") ? new Size(12, 20) : name.Contains("big") ? new Size(26, 42) : name.Contains("dot") ? new Size(10, 10) : new Size(20, 32);
            // The tip (the dot's centre) is on the point.
            Offset = name.Contains("dot") ? new Point(-5, -5) : new Point(-Size.Width / 2, -Size.Height);
        }

        Color PinColor
        {
            get
            {
                string name = type.ToString();
                if (name.StartsWith("red")) return Color.Red;
                if (name.StartsWith("green")) return Color.LimeGreen;
                if (name.StartsWith("blue")) return Color.DodgerBlue;
                if (name.StartsWith("yellow")) return Color.Gold;
                if (name.StartsWith("purple")) return Color.MediumPurple;
                if (name.StartsWith("pink")) return Color.HotPink;
                return Color.DimGray;
            }
        }

        public override void OnRender(Graphics g)
        {
            int x = LocalPosition.X, y = LocalPosition.Y, w = Size.Width, h = Size.Height;
            using (SolidBrush fill = new SolidBrush(PinColor))
            using (Pen outline = new Pen(Color.FromArgb(200, Color.Black)))
            {
                if (type == GMarkerGoogleType.yellow_dot)
                {
                    g.FillEllipse(fill, x, y, w - 1, h - 1);
                    g.DrawEllipse(outline, x, y, w - 1, h - 1);
                    return;
                }
                // A round head over a triangle whose tip is the point.
                using (GraphicsPath pin = new GraphicsPath())
                {
                    pin.AddPolygon(new[] { new PointF(x + w * 0.15f, y + w * 0.6f), new PointF(x + w * 0.85f, y + w * 0.6f), new PointF(x + w / 2f, y + h) });
                    pin.AddEllipse(x, y, w - 1, w - 1);
                    g.FillPath(fill, pin);
                    g.FillEllipse(fill, x, y, w - 1, w - 1);
                    g.DrawEllipse(outline, x, y, w - 1, w - 1);
                    g.FillEllipse(Brushes.White, x + w / 2f - w / 8f, y + w / 2f - w / 8f, w / 4f, w / 4f);
                }
            }
        }
    }
}
