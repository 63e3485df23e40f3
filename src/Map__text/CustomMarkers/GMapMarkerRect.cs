/*
 * Outlines a rectangle whose top-left corner is the marker's position and whose Size is read as
 * metres, scaled to pixels at that position on each render. The circle marker also uses its
 * PixelsPerMetre helper.
 */
using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace Map_text.CustomMarkers
{
    /// <summary>
    /// 矩形标记:左上角在 Position,Size 以米为单位,按地图当前缩放级别画出。
    /// </summary>
    public class GMapMarkerRect : GMapMarker
    {
        public Pen Pen = new Pen(Color.Blue, 2);

        public GMapMarkerRect(PointLatLng p) : base(p)
        {
        }

        // 每米对应的像素数:在标记处取 100 像素,量出其地面距离。
        internal static double PixelsPerMetre(GMapControl map, PointLatLng p)
        {
            GPoint c = map.FromLatLngToLocal(p);
            // The projected distance is multiplied by 1000 to give metres; for example, 100 pixels
            // spanning 200 m yields 0.5 pixels per metre.
            double metres = map.MapProvider.Projection.GetDistance(map.FromLocalToLatLng((int)c.X, (int)c.Y), map.FromLocalToLatLng((int)c.X + 100, (int)c.Y)) * 1000;
            return 100 / metres;
        }

        public override void OnRender(Graphics g)
        {
            if (Overlay == null || Overlay.Control == null)
            {
                return;
            }
            double k = PixelsPerMetre(Overlay.Control, Position);
            g.DrawRectangle(Pen, LocalPosition.X, LocalPosition.Y, (float)(Size.Width * k), (float)(Size.Height * k));
        }
    }
}
