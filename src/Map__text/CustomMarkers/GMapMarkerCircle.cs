/*
 * Draws a filled, outlined circle whose radius is given in metres. On each render the radius is
 * turned into pixels at the marker's position with GMapMarkerRect's scale helper. The second
 * class, in another namespace, only forwards to this one.
 */
using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace CustomMarkers1
{
    /// <summary>
    /// 圆形标记:圆心在 Position,Radius 以米为单位,按地图当前缩放级别画出。
    /// </summary>
    public class GMapMarkerCircle : GMapMarker
    {
        public Pen Stroke = new Pen(Color.FromArgb(180, Color.MidnightBlue), 2);
        public Brush Fill = new SolidBrush(Color.FromArgb(60, Color.Blue));
        public int Radius;

        public GMapMarkerCircle(PointLatLng p) : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            if (Overlay == null || Overlay.Control == null)
            {
                return;
            }
            // Example: Radius 50 at 0.5 pixels per metre gives r = 25, a 50-pixel circle; the int
            // cast truncates, so a small circle at low zoom can become 0.
            int r = (int)(Radius * Map_text.CustomMarkers.GMapMarkerRect.PixelsPerMetre(Overlay.Control, Position));
            int cx = LocalPosition.X - Offset.X, cy = LocalPosition.Y - Offset.Y;
            // 点击范围随画出的圆走:Size 为外接正方形,Offset 使其居中。
            Size = new Size(2 * r, 2 * r);
            Offset = new Point(-r, -r);
            g.FillEllipse(Fill, cx - r, cy - r, 2 * r, 2 * r);
            g.DrawEllipse(Stroke, cx - r, cy - r, 2 * r, 2 * r);
        }
    }
}

namespace Map_text.CustomMarkers
{
    /// <summary>
    /// 同一个圆形标记的另一个名字。
    /// </summary>
    public class GMapMarkerCircle : CustomMarkers1.GMapMarkerCircle
    {
        public GMapMarkerCircle(PointLatLng p) : base(p)
        {
        }
    }
}
