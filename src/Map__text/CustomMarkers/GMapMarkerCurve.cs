/*
 * Draws a blue curved line from the marker's local pixel position, through a bent midpoint, to a
 * fixed control pixel point.
 */
using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace Map__text.CustomMarkers
{
    /// <summary>
    /// 曲线标记:从标记所在点画一条弧线到给定的控件像素点 to。
    /// </summary>
    public class GMapMarkerCurve : GMapMarker
    {
        readonly Pen pen = new Pen(Color.Blue, 2);
        readonly GPoint to;

        public GMapMarkerCurve(PointLatLng p, GPoint to) : base(p)
        {
            this.to = to;
        }

        public override void OnRender(Graphics g)
        {
            PointF a = new PointF(LocalPosition.X, LocalPosition.Y);
            PointF b = new PointF(to.X, to.Y);
            // 中点沿连线的垂直方向偏出四分之一长度,使线弯成弧。
            PointF m = new PointF((a.X + b.X) / 2 - (b.Y - a.Y) / 4, (a.Y + b.Y) / 2 + (b.X - a.X) / 4);
            g.DrawCurve(pen, new[] { a, m, b });
        }
    }
}
