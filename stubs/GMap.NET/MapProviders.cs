// Stand-in for GMap.NET's map providers: each has a Name and the Web-Mercator projection; no tiles, no
// geocoding (no server here); GoogleMap's GetRoute is the straight line from start to end (no road data here).
using System.Collections.Generic;

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
        static readonly PureProjection mercator = new PureProjection();

        protected GMapProvider(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public PureProjection Projection
        {
            get { return mercator; }
        }
    }

    internal sealed class PlainMapProvider : GMapProvider
    {
        internal PlainMapProvider(string name) : base(name) { }
    }

    public class GoogleMapProvider : GMapProvider, RoutingProvider
    {
        public static readonly GoogleMapProvider Instance = new GoogleMapProvider();

        GoogleMapProvider() : base("GoogleMap") { }

        // No geocoder here: nothing is found.
        public Placemark GetPlacemark(PointLatLng location, out GeoCoderStatusCode status)
        {
            status = GeoCoderStatusCode.G_GEO_UNKNOWN_ADDRESS;
            return null;
        }

        // No road data here: the route is the straight line from start to end.
        public MapRoute GetRoute(PointLatLng start, PointLatLng end, bool avoidHighways, bool walkingMode, int zoom)
        {
            return new MapRoute(new[] { start, end }, "Route");
        }
    }

    public static class GMapProviders
    {
        public static readonly GMapProvider EmptyProvider = new PlainMapProvider("None");
        public static readonly GoogleMapProvider GoogleMap = GoogleMapProvider.Instance;
        public static readonly GMapProvider GoogleSatelliteMap = new PlainMapProvider("GoogleSatelliteMap");
        public static readonly GMapProvider GoogleTerrainMap = new PlainMapProvider("GoogleTerrainMap");
        public static readonly GMapProvider GoogleChinaMap = new PlainMapProvider("GoogleChinaMap");
        public static readonly GMapProvider GoogleChinaTerrainMap = new PlainMapProvider("GoogleChinaTerrainMap");
        public static readonly GMapProvider OpenCycleMap = new PlainMapProvider("OpenCycleMap");
        public static readonly GMapProvider OpenStreetMap = new PlainMapProvider("OpenStreetMap");
        public static readonly GMapProvider ArcGIS_Imagery_World_2D_Map = new PlainMapProvider("ArcGIS_Imagery_World_2D_Map");

        public static readonly List<GMapProvider> List = new List<GMapProvider>
        {
            EmptyProvider, GoogleMap, GoogleSatelliteMap, GoogleTerrainMap, GoogleChinaMap, GoogleChinaTerrainMap,
            OpenCycleMap, OpenStreetMap, ArcGIS_Imagery_World_2D_Map
        };
    }
}
