// Stand-in for GMap.NET (core namespace GMap.NET): coordinates, Web-Mercator projection, routes, the GMaps
// manager with its SQLite tile cache and GPX reading/writing. No tile server, geocoder or router exists here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using GMap.NET.CacheProviders;
using GMap.NET.MapProviders;

namespace GMap.NET
{
    /// <summary>
    /// Value types, the Web-Mercator math and the GMaps singleton are shared by the other stub
    /// files: the map control projects through PureProjection's static ToPixel and FromPixel,
    /// MapRoute.Distance sums sphere distances through the empty provider's projection, and GMaps
    /// holds the SQLitePureImageCache that the control's import and export dialogs copy to or from.
    /// </summary>
    public delegate void PositionChanged(PointLatLng point);
    public delegate void TileLoadComplete(long elapsedMilliseconds);
    public delegate void MapZoomChanged();
    public delegate void TileCacheComplete();
    public delegate void TileCacheStart();
    public delegate void TileCacheProgress(int tilesLeft);

    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    public struct GPoint
    {
        public GPoint(long x, long y)
        {
            X = x;
            Y = y;
        }

        public long X { get; set; }
        public long Y { get; set; }
    }

    public struct GSize
    {
        public GSize(long width, long height)
        {
            Width = width;
            Height = height;
        }

        public long Width { get; set; }
        public long Height { get; set; }
    }

    // An area picked on the map: its top-left corner and its size in degrees; empty until one is picked.
    public struct RectLatLng
    {
        /// <summary>
        /// Plain internal fields here, whereas GMap.NET's RectLatLng exposes Lat, Lng, WidthLng and
        /// HeightLat as public properties among more members.
        /// </summary>
        internal double Lat;
        internal double Lng;
        internal double WidthLng;
        internal double HeightLat;

        public bool IsEmpty
        {
            get { return WidthLng == 0 && HeightLat == 0; }
        }
    }

    public enum AccessMode
    {
        ServerAndCache,
        CacheOnly,
        ServerOnly
    }

    public enum GeoCoderStatusCode
    {
        G_GEO_SUCCESS,
        G_GEO_UNKNOWN_ADDRESS
    }

    public class Placemark
    {
        public string Address { get; set; }
    }

    public struct GpsLog
    {
        public PointLatLng Position { get; set; }
    }

    public class Singleton<T> where T : new()
    {
        static readonly T instance = new T();

        public static T Instance
        {
            get { return instance; }
        }
    }

    public interface PureImageCache
    {
        bool PutImageToCache(byte[] tile, int type, GPoint pos, int zoom);
    }

    // There is no tile memory cache here: both figures stay 0 MB.
    public class MemoryCache
    {
        public double Size { get { return 0; } }
        public double Capacity { get { return 0; } }
    }

    public interface RoutingProvider
    {
        MapRoute GetRoute(PointLatLng start, PointLatLng end, bool avoidHighways, bool walkingMode, int zoom);
    }

    // Web-Mercator on 256-pixel tiles; distances on a sphere, in km.
    public class PureProjection
    {
        const double EarthRadiusKm = 6378.137;
        const double MaxLat = 85.05112878;

        internal static double MapSize(double zoom)
        {
            return 256.0 * Math.Pow(2, zoom);
        }

        internal static void ToPixel(PointLatLng p, double zoom, out double x, out double y)
        {
            double lat = Math.Max(-MaxLat, Math.Min(MaxLat, p.Lat));
            double size = MapSize(zoom);
            double sinLat = Math.Sin(lat * Math.PI / 180);
            x = (p.Lng + 180) / 360 * size;
            y = (0.5 - Math.Log((1 + sinLat) / (1 - sinLat)) / (4 * Math.PI)) * size;
        }

        internal static PointLatLng FromPixel(double x, double y, double zoom)
        {
            double size = MapSize(zoom);
            double lng = x / size * 360 - 180;
            double lat = 90 - 360 * Math.Atan(Math.Exp(-(0.5 - y / size) * 2 * Math.PI)) / Math.PI;
            return new PointLatLng(lat, lng);
        }

        public double GetDistance(PointLatLng p1, PointLatLng p2)
        {
            double lat1 = p1.Lat * Math.PI / 180, lat2 = p2.Lat * Math.PI / 180;
            double dLat = lat2 - lat1, dLng = (p2.Lng - p1.Lng) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return EarthRadiusKm * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        public GSize GetTileMatrixSizeXY(int zoom)
        {
            long n = 1L << zoom;
            return new GSize(n, n);
        }

        public GPoint FromLatLngToPixel(double lat, double lng, int zoom)
        {
            double x, y;
            ToPixel(new PointLatLng(lat, lng), zoom, out x, out y);
            return new GPoint((long)x, (long)y);
        }

        public GPoint FromPixelToTileXY(GPoint p)
        {
            return new GPoint(p.X / 256, p.Y / 256);
        }
    }

    public class MapRoute
    {
        public List<PointLatLng> Points = new List<PointLatLng>();

        public MapRoute(string name)
        {
            Name = name;
        }

        // The points are copied: callers clear or reuse their list right after.
        public MapRoute(IEnumerable<PointLatLng> points, string name)
        {
            Points.AddRange(points);
            Name = name;
        }

        public string Name { get; set; }

        // Length along the points in km, from the points as they are now.
        public double Distance
        {
            get
            {
                double d = 0;
                for (int i = 1; i < Points.Count; i++)
                {
                    d += GMapProviders.EmptyProvider.Projection.GetDistance(Points[i - 1], Points[i]);
                }
                return d;
            }
        }

        public void Clear()
        {
            Points.Clear();
        }
    }

    // GPX document parts (GPX 1.0 or 1.1), as far as tracks go.
    public class gpxType
    {
        /// <summary>
        /// Only tracks, with each point's latitude and longitude, are read here; GMap.NET's
        /// gpxType, built from the GPX schema, also holds waypoints, routes, metadata and more
        /// fields per point.
        /// </summary>
        public trkType[] trk;
    }

    public class trkType
    {
        public trksegType[] trkseg;
    }

    public class trksegType
    {
        public wptType[] trkpt;
    }

    public class wptType
    {
        public decimal lat;
        public decimal lon;
    }

    public class GMaps : Singleton<GMaps>
    {
        public GMaps()
        {
            PrimaryCache = new SQLitePureImageCache();
            MemoryCache = new MemoryCache();
        }

        /// <summary>
        /// Has no effect in this stub, as no tile is fetched or read; in GMap.NET it decides
        /// whether tiles come from the server, the cache or both.
        /// </summary>
        public AccessMode Mode { get; set; }
        public PureImageCache PrimaryCache { get; set; }
        public MemoryCache MemoryCache { get; private set; }

        // Nothing is downloaded here, so these are never raised.
        public event TileCacheComplete OnTileCacheComplete;
        public event TileCacheStart OnTileCacheStart;
        public event TileCacheProgress OnTileCacheProgress;

        public gpxType DeserializeGPX(string xml)
        {
            XElement gpx = XDocument.Parse(xml).Root;
            return new gpxType
            {
                trk = Children(gpx, "trk").Select(t => new trkType
                {
                    trkseg = Children(t, "trkseg").Select(s => new trksegType
                    {
                        trkpt = Children(s, "trkpt").Select(p => new wptType
                        {
                            lat = decimal.Parse((string)p.Attribute("lat"), CultureInfo.InvariantCulture),
                            lon = decimal.Parse((string)p.Attribute("lon"), CultureInfo.InvariantCulture)
                        }).ToArray()
                    }).ToArray()
                }).ToArray()
            };
        }

        static IEnumerable<XElement> Children(XElement e, string name)
        {
            return e.Elements().Where(c => c.Name.LocalName == name);
        }

        // One track per log, one segment per track.
        public bool ExportGPX(IEnumerable<List<GpsLog>> log, string gpxFile)
        {
            XNamespace ns = "http://www.topografix.com/GPX/1/1";
            XElement gpx = new XElement(ns + "gpx", new XAttribute("version", "1.1"), new XAttribute("creator", "GMap.NET"));
            foreach (List<GpsLog> track in log)
            {
                gpx.Add(new XElement(ns + "trk", new XElement(ns + "trkseg",
                    track.Select(p => new XElement(ns + "trkpt",
                        new XAttribute("lat", p.Position.Lat.ToString(CultureInfo.InvariantCulture)),
                        new XAttribute("lon", p.Position.Lng.ToString(CultureInfo.InvariantCulture)))))));
            }
            new XDocument(gpx).Save(gpxFile);
            return true;
        }
    }

    // Tile download form; with no tile server there is nothing to fetch.
    public class TilePrefetcher : Form
    {
        public bool ShowCompleteMessage { get; set; }

        public void Start(RectLatLng area, int zoom, GMapProvider provider, int sleep)
        {
            if (ShowCompleteMessage)
            {
                MessageBox.Show("No tiles to fetch: there is no tile server.", "GMap.NET");
            }
        }
    }
}
