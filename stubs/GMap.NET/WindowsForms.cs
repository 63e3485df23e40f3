// Stand-in for GMap.NET.WindowsForms: the map control (no tiles; overlays drawn on a plain background over a
// Web-Mercator view), its overlays, markers, routes and polygons, hit testing and mouse handling (an Alt + left-button
// drag selects an area), cache import and export.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.CacheProviders;
using GMap.NET.MapProviders;
using GMap.NET.ObjectModel;

namespace GMap.NET.WindowsForms
{
    /// <summary>
    /// GMapControl keeps Position at its centre and converts between latitude/longitude and control
    /// pixels through PureProjection. An overlay added to Overlays gets its Control set, and a
    /// marker added to an overlay gets its Overlay set, so changes to those collections repaint the
    /// control. Render draws each visible overlay's polygons, routes and markers, then the selected
    /// area, then the tooltips. A mouse move with no drag or selection runs HitTest, whose hovered
    /// set drives the enter and leave events and the on-hover tooltips, and a release without
    /// movement raises OnMarkerClick for the last marker hit.
    /// </summary>
    public delegate void MarkerClick(GMapMarker item, MouseEventArgs e);
    public delegate void MarkerEnter(GMapMarker item);
    public delegate void MarkerLeave(GMapMarker item);
    public delegate void PolygonEnter(GMapPolygon item);
    public delegate void PolygonLeave(GMapPolygon item);
    public delegate void RouteEnter(GMapRoute item);
    public delegate void RouteLeave(GMapRoute item);

    public enum MarkerTooltipMode
    {
        OnMouseOver,
        Always
    }

    public class GMapToolTip
    {
        readonly GMapMarker marker;

        public GMapToolTip(GMapMarker marker)
        {
            this.marker = marker;
        }
    }

    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng pos)
        {
            Position = pos;
            IsVisible = true;
            IsHitTestVisible = true;
            ToolTipMode = MarkerTooltipMode.OnMouseOver;
        }

        public PointLatLng Position { get; set; }
        public string ToolTipText { get; set; }
        public MarkerTooltipMode ToolTipMode { get; set; }
        public GMapToolTip ToolTip;
        public bool IsHitTestVisible { get; set; }
        public bool IsVisible { get; set; }
        public Size Size { get; set; }
        public Point Offset { get; set; }

        // Pixel of Position on the control plus Offset; kept up to date by the control.
        public Point LocalPosition { get; internal set; }

        // The overlay the marker was last added to (its Control converts metres and pixels).
        public GMapOverlay Overlay { get; internal set; }

        public virtual void OnRender(Graphics g)
        {
        }
    }

    public class GMapRoute : MapRoute
    {
        public GMapRoute(string name) : base(name)
        {
            Stroke = new Pen(Color.FromArgb(180, Color.Blue), 3);
            IsVisible = true;
        }

        public GMapRoute(IEnumerable<PointLatLng> points, string name) : base(points, name)
        {
            Stroke = new Pen(Color.FromArgb(180, Color.Blue), 3);
            IsVisible = true;
        }

        public Pen Stroke { get; set; }
        public bool IsHitTestVisible { get; set; }
        public bool IsVisible { get; set; }
    }

    public class GMapPolygon : MapRoute
    {
        public GMapPolygon(IEnumerable<PointLatLng> points, string name) : base(points, name)
        {
            Stroke = new Pen(Color.FromArgb(180, Color.DarkBlue), 2);
            Fill = new SolidBrush(Color.FromArgb(60, Color.Blue));
            IsVisible = true;
        }

        public Brush Fill { get; set; }
        public Pen Stroke { get; set; }
        public bool IsHitTestVisible { get; set; }
        public bool IsVisible { get; set; }
    }

    public class GMapOverlay
    {
        public GMapOverlay(string id)
        {
            Id = id;
            IsVisibile = true;
            Markers = new ObservableCollectionThreadSafe<GMapMarker>(m => m.Overlay = this);
            Routes = new ObservableCollectionThreadSafe<GMapRoute>(null);
            Polygons = new ObservableCollectionThreadSafe<GMapPolygon>(null);
            Markers.CollectionChanged += Repaint;
            Routes.CollectionChanged += Repaint;
            Polygons.CollectionChanged += Repaint;
        }

        public string Id { get; set; }

        bool visible;
        public bool IsVisibile
        {
            get { return visible; }
            set
            {
                visible = value;
                Repaint(this, null);
            }
        }

        public ObservableCollectionThreadSafe<GMapMarker> Markers { get; private set; }
        public ObservableCollectionThreadSafe<GMapRoute> Routes { get; private set; }
        public ObservableCollectionThreadSafe<GMapPolygon> Polygons { get; private set; }

        // The control the overlay was last added to.
        public GMapControl Control { get; internal set; }

        void Repaint(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Control != null)
            {
                Control.Invalidate();
            }
        }

        public void Clear()
        {
            Markers.Clear();
            Routes.Clear();
            Polygons.Clear();
        }
    }

    public class GMapControl : UserControl
    {
        PointLatLng position;
        double zoom = 2;
        GMapProvider provider = GMapProviders.EmptyProvider;

        public GMapControl()
        {
            MinZoom = 2;
            MaxZoom = 17;
            CanDragMap = true;
            DragButton = MouseButtons.Right;
            MarkersEnabled = true;
            Overlays = new ObservableCollectionThreadSafe<GMapOverlay>(o => o.Control = this);
            Overlays.CollectionChanged += (s, e) => Invalidate();
            DoubleBuffered = true;
        }

        public GMapProvider MapProvider
        {
            get { return provider; }
            set
            {
                provider = value ?? GMapProviders.EmptyProvider;
                Invalidate();
            }
        }

        public GMaps Manager
        {
            get { return GMaps.Instance; }
        }

        public PointLatLng Position
        {
            get { return position; }
            set
            {
                position = value;
                Invalidate();
                if (OnPositionChanged != null)
                {
                    OnPositionChanged(value);
                }
            }
        }

        public double Zoom
        {
            get { return zoom; }
            set
            {
                double z = Math.Max(MinZoom, Math.Min(MaxZoom, value));
                if (z != zoom)
                {
                    zoom = z;
                    Invalidate();
                    if (OnMapZoomChanged != null)
                    {
                        OnMapZoomChanged();
                    }
                }
            }
        }

        public int MinZoom { get; set; }
        public int MaxZoom { get; set; }
        public ObservableCollectionThreadSafe<GMapOverlay> Overlays { get; private set; }
        public bool CanDragMap { get; set; }
        public MouseButtons DragButton { get; set; }
        /// <summary>
        /// Ignored here: markers are drawn and hit whatever its value, while GMap.NET skips markers
        /// when it is false.
        /// </summary>
        public bool MarkersEnabled { get; set; }
        /// <summary>
        /// Ignored here; GMap.NET's control takes focus when the mouse enters unless this is set.
        /// </summary>
        public bool DisableFocusOnMouseEnter { get; set; }
        /// <summary>
        /// Ignored here: no tile grid is drawn, while GMap.NET draws the tile borders when it is
        /// set.
        /// </summary>
        public bool ShowTileGridLines { get; set; }

        // The area of the last Alt + left-button drag; empty until then.
        public RectLatLng SelectedArea { get; private set; }

        /// <summary>
        /// Read-only here and always the default folder; GMap.NET's CacheLocation can also be set
        /// to move the cache.
        /// </summary>
        public string CacheLocation
        {
            get { return SQLitePureImageCache.DefaultLocation; }
        }

        public event PositionChanged OnPositionChanged;
        public event MapZoomChanged OnMapZoomChanged;
        /// <summary>
        /// Never raised here, as no tiles load.
        /// </summary>
        public event TileLoadComplete OnTileLoadComplete;
        public event MarkerClick OnMarkerClick;
        public event MarkerEnter OnMarkerEnter;
        public event MarkerLeave OnMarkerLeave;
        public event PolygonEnter OnPolygonEnter;
        public event PolygonLeave OnPolygonLeave;
        public event RouteEnter OnRouteEnter;
        public event RouteLeave OnRouteLeave;

        // Position sits at the centre of the control.
        void Local(PointLatLng p, out double x, out double y)
        {
            double cx, cy;
            PureProjection.ToPixel(position, zoom, out cx, out cy);
            PureProjection.ToPixel(p, zoom, out x, out y);
            x = x - cx + Width / 2.0;
            y = y - cy + Height / 2.0;
        }

        PointF LocalF(PointLatLng p)
        {
            double x, y;
            Local(p, out x, out y);
            return new PointF((float)x, (float)y);
        }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            double cx, cy;
            PureProjection.ToPixel(position, zoom, out cx, out cy);
            return PureProjection.FromPixel(cx + x - Width / 2.0, cy + y - Height / 2.0, zoom);
        }

        public GPoint FromLatLngToLocal(PointLatLng point)
        {
            double x, y;
            Local(point, out x, out y);
            return new GPoint((long)Math.Round(x), (long)Math.Round(y));
        }

        public void UpdateMarkerLocalPosition(GMapMarker marker)
        {
            GPoint p = FromLatLngToLocal(marker.Position);
            marker.LocalPosition = new Point((int)p.X + marker.Offset.X, (int)p.Y + marker.Offset.Y);
        }

        /// <summary>
        /// Only repaints here; GMap.NET also drops the loaded tiles and loads them again.
        /// </summary>
        public void ReloadMap()
        {
            Invalidate();
        }

        // Largest whole zoom at which the points fit the control, centred on their bounds.
        bool Fit(List<PointLatLng> points)
        {
            if (points.Count == 0)
            {
                return false;
            }
            PointLatLng min = new PointLatLng(points.Min(p => p.Lat), points.Min(p => p.Lng));
            PointLatLng max = new PointLatLng(points.Max(p => p.Lat), points.Max(p => p.Lng));
            int z = MaxZoom;
            double x1, y1, x2, y2;
            for (; z > MinZoom; z--)
            {
                PureProjection.ToPixel(min, z, out x1, out y1);
                PureProjection.ToPixel(max, z, out x2, out y2);
                if (x2 - x1 <= Width && y1 - y2 <= Height)
                {
                    break;
                }
            }
            PureProjection.ToPixel(min, z, out x1, out y1);
            PureProjection.ToPixel(max, z, out x2, out y2);
            Zoom = z;
            Position = PureProjection.FromPixel((x1 + x2) / 2, (y1 + y2) / 2, z);
            return true;
        }

        IEnumerable<GMapOverlay> OverlaysWithId(string overlayId)
        {
            return Overlays.Where(o => o != null && (overlayId == null || o.Id == overlayId));
        }

        public bool ZoomAndCenterRoutes(string overlayId)
        {
            return Fit(OverlaysWithId(overlayId).SelectMany(o => o.Routes).Where(r => r != null).SelectMany(r => r.Points).ToList());
        }

        public bool ZoomAndCenterRoute(MapRoute route)
        {
            return Fit(route.Points.ToList());
        }

        public bool ZoomAndCenterMarkers(string overlayId)
        {
            return Fit(OverlaysWithId(overlayId).SelectMany(o => o.Markers).Where(m => m != null).Select(m => m.Position).ToList());
        }

        public Image ToImage()
        {
            if (Width <= 0 || Height <= 0)
            {
                return null;
            }
            Bitmap bmp = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Render(g);
            }
            return bmp;
        }

        // Tiles of the primary cache to or from a file the user picks.
        public bool ShowExportDialog()
        {
            SQLitePureImageCache cache = Manager.PrimaryCache as SQLitePureImageCache;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "GMap.NET tile cache (*.gmdb)|*.gmdb";
                if (cache == null || dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                return Copied(cache, dlg.FileName, true);
            }
        }

        public bool ShowImportDialog()
        {
            SQLitePureImageCache cache = Manager.PrimaryCache as SQLitePureImageCache;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "GMap.NET tile cache (*.gmdb)|*.gmdb";
                if (cache == null || dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                return Copied(cache, dlg.FileName, false);
            }
        }

        // The copy's outcome is told in a message box; a file that is no cache database fails.
        bool Copied(SQLitePureImageCache cache, string file, bool export)
        {
            try
            {
                cache.CopyTiles(file, export);
            }
            catch (Exception)
            {
                MessageBox.Show("Failed!", "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            Invalidate();
            MessageBox.Show("Complete!", "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics);
            base.OnPaint(e);
        }

        IEnumerable<GMapOverlay> VisibleOverlays
        {
            get { return Overlays.Where(o => o != null && o.IsVisibile); }
        }

        // Overlays in order: per overlay its polygons, routes, then markers; tooltips on top.
        void Render(Graphics g)
        {
            g.Clear(Color.FromArgb(236, 234, 226));
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (GMapOverlay o in VisibleOverlays)
            {
                foreach (GMapPolygon poly in o.Polygons.Where(p => p != null && p.IsVisible && p.Points.Count > 1))
                {
                    PointF[] pts = poly.Points.Select(LocalF).ToArray();
                    g.FillPolygon(poly.Fill, pts);
                    g.DrawPolygon(poly.Stroke, pts);
                }
                foreach (GMapRoute route in o.Routes.Where(r => r != null && r.IsVisible && r.Points.Count > 1))
                {
                    g.DrawLines(route.Stroke, route.Points.Select(LocalF).ToArray());
                }
                foreach (GMapMarker m in o.Markers.Where(m => m != null && m.IsVisible))
                {
                    UpdateMarkerLocalPosition(m);
                    m.OnRender(g);
                }
            }
            if (!SelectedArea.IsEmpty)
            {
                PointF a = LocalF(new PointLatLng(SelectedArea.Lat, SelectedArea.Lng));
                PointF b = LocalF(new PointLatLng(SelectedArea.Lat - SelectedArea.HeightLat, SelectedArea.Lng + SelectedArea.WidthLng));
                using (Brush fill = new SolidBrush(Color.FromArgb(33, Color.RoyalBlue)))
                {
                    g.FillRectangle(fill, a.X, a.Y, b.X - a.X, b.Y - a.Y);
                }
                g.DrawRectangle(Pens.Blue, a.X, a.Y, b.X - a.X, b.Y - a.Y);
            }
            foreach (GMapOverlay o in VisibleOverlays)
            {
                foreach (GMapMarker m in o.Markers.Where(m => m != null && m.IsVisible && !string.IsNullOrEmpty(m.ToolTipText)))
                {
                    if (m.ToolTipMode == MarkerTooltipMode.Always || hovered.Contains(m))
                    {
                        DrawToolTip(g, m);
                    }
                }
            }
        }

        void DrawToolTip(Graphics g, GMapMarker m)
        {
            GPoint p = FromLatLngToLocal(m.Position);
            SizeF s = g.MeasureString(m.ToolTipText, Font);
            RectangleF r = new RectangleF(p.X + 10, p.Y - 10 - s.Height - 6, s.Width + 8, s.Height + 6);
            g.FillRectangle(Brushes.White, r);
            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
            g.DrawString(m.ToolTipText, Font, Brushes.Black, r.X + 4, r.Y + 3);
        }

        // Hit testing: only visible, hit-testable items.
        readonly HashSet<object> hovered = new HashSet<object>();

        List<GMapMarker> MarkersAt(Point pt)
        {
            List<GMapMarker> hits = new List<GMapMarker>();
            foreach (GMapOverlay o in VisibleOverlays)
            {
                foreach (GMapMarker m in o.Markers.Where(m => m != null && m.IsVisible && m.IsHitTestVisible))
                {
                    UpdateMarkerLocalPosition(m);
                    if (new Rectangle(m.LocalPosition, m.Size).Contains(pt))
                    {
                        hits.Add(m);
                    }
                }
            }
            return hits;
        }

        bool InPolygon(GMapPolygon poly, Point pt)
        {
            PointF[] v = poly.Points.Select(LocalF).ToArray();
            bool inside = false;
            for (int i = 0, j = v.Length - 1; i < v.Length; j = i++)
            {
                if ((v[i].Y > pt.Y) != (v[j].Y > pt.Y) && pt.X < (v[j].X - v[i].X) * (pt.Y - v[i].Y) / (v[j].Y - v[i].Y) + v[i].X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        bool NearRoute(GMapRoute route, Point pt)
        {
            PointF[] v = route.Points.Select(LocalF).ToArray();
            double tolerance = Math.Max(5, route.Stroke.Width / 2 + 2);
            for (int i = 1; i < v.Length; i++)
            {
                double dx = v[i].X - v[i - 1].X, dy = v[i].Y - v[i - 1].Y;
                double len2 = dx * dx + dy * dy;
                double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((pt.X - v[i - 1].X) * dx + (pt.Y - v[i - 1].Y) * dy) / len2));
                double ex = v[i - 1].X + t * dx - pt.X, ey = v[i - 1].Y + t * dy - pt.Y;
                if (ex * ex + ey * ey <= tolerance * tolerance)
                {
                    return true;
                }
            }
            return false;
        }

        void HitTest(Point pt)
        {
            HashSet<object> now = new HashSet<object>(MarkersAt(pt));
            foreach (GMapOverlay o in VisibleOverlays)
            {
                now.UnionWith(o.Polygons.Where(p => p != null && p.IsVisible && p.IsHitTestVisible && InPolygon(p, pt)));
                now.UnionWith(o.Routes.Where(r => r != null && r.IsVisible && r.IsHitTestVisible && NearRoute(r, pt)));
            }
            bool changed = false;
            foreach (object left in hovered.Where(h => !now.Contains(h)).ToList())
            {
                changed = true;
                hovered.Remove(left);
                if (left is GMapMarker && OnMarkerLeave != null) OnMarkerLeave((GMapMarker)left);
                if (left is GMapPolygon && OnPolygonLeave != null) OnPolygonLeave((GMapPolygon)left);
                if (left is GMapRoute && OnRouteLeave != null) OnRouteLeave((GMapRoute)left);
            }
            foreach (object entered in now.Where(h => !hovered.Contains(h)).ToList())
            {
                changed = true;
                hovered.Add(entered);
                if (entered is GMapMarker && OnMarkerEnter != null) OnMarkerEnter((GMapMarker)entered);
                if (entered is GMapPolygon && OnPolygonEnter != null) OnPolygonEnter((GMapPolygon)entered);
                if (entered is GMapRoute && OnRouteEnter != null) OnRouteEnter((GMapRoute)entered);
            }
            if (changed)
            {
                Invalidate();
            }
        }

        // Dragging: the press point and the centre pixel at the press; selecting: the corner pressed with Alt held.
        bool selecting;
        PointLatLng selectionStart;
        bool dragging;
        bool dragMoved;
        Point dragStart;
        double dragCenterX, dragCenterY;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragMoved = false;
            if (e.Button == MouseButtons.Left && (ModifierKeys & Keys.Alt) != 0)
            {
                selecting = true;
                selectionStart = FromLocalToLatLng(e.X, e.Y);
            }
            else if (e.Button == DragButton && CanDragMap)
            {
                dragging = true;
                dragStart = e.Location;
                PureProjection.ToPixel(position, zoom, out dragCenterX, out dragCenterY);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (selecting)
            {
                PointLatLng p = FromLocalToLatLng(e.X, e.Y);
                SelectedArea = new RectLatLng { Lat = Math.Max(p.Lat, selectionStart.Lat), Lng = Math.Min(p.Lng, selectionStart.Lng),
                    WidthLng = Math.Abs(p.Lng - selectionStart.Lng), HeightLat = Math.Abs(p.Lat - selectionStart.Lat) };
                dragMoved = true;
                Invalidate();
            }
            else if (dragging && CanDragMap)
            {
                int dx = e.X - dragStart.X, dy = e.Y - dragStart.Y;
                if (dragMoved || Math.Abs(dx) > 2 || Math.Abs(dy) > 2)
                {
                    dragMoved = true;
                    Position = PureProjection.FromPixel(dragCenterX - dx, dragCenterY - dy, zoom);
                }
            }
            else
            {
                HitTest(e.Location);
            }
        }

        // The marker click comes before the control's own MouseUp of the same click.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragging = false;
            selecting = false;
            if (!dragMoved && OnMarkerClick != null)
            {
                GMapMarker top = MarkersAt(e.Location).LastOrDefault();
                if (top != null)
                {
                    OnMarkerClick(top, e);
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The centre stays put here, whereas GMap.NET's default wheel zoom moves toward the
            // mouse position.
            Zoom = Zoom + (e.Delta > 0 ? 1 : -1);
            base.OnMouseWheel(e);
        }
    }
}

namespace GMap.NET.WindowsForms.ToolTips
{
    internal static class ToolTipsNamespace { }
}
