// Stand-in for GMap.NET's demo program (Demo.WindowsForms): reading routes from a mobile GPS log.
// Log layout (an SQLite file): GPS(SessionCounter INTEGER, TimeUTC DATETIME, Lat REAL, Lng REAL, DOP REAL),
// TimeUTC as text 'yyyy-MM-dd HH:mm:ss' in UTC, one row per fix, one session per route.
using System;
using System.Collections.Generic;
using GMap.NET;
using Mono.Data.Sqlite;

namespace Demo.WindowsForms
{
    public static class Stuff
    {
        // One point list per session, in time order, with the fixes inside [from, to] and DOP <= maxDop.
        public static IEnumerable<List<GpsLog>> GetRoutesFromMobileLog(string file, DateTime? from, DateTime? to, double maxDop)
        {
            List<List<GpsLog>> routes = new List<List<GpsLog>>();
            using (SqliteConnection c = new SqliteConnection("Data Source=" + file))
            {
                c.Open();
                using (SqliteCommand cmd = c.CreateCommand())
                {
                    cmd.CommandText = "SELECT SessionCounter, Lat, Lng FROM GPS WHERE DOP <= ? AND (? IS NULL OR TimeUTC >= ?) AND (? IS NULL OR TimeUTC <= ?) ORDER BY SessionCounter, TimeUTC";
                    object f = from.HasValue ? (object)from.Value.ToString("yyyy-MM-dd HH:mm:ss") : DBNull.Value;
                    object t = to.HasValue ? (object)to.Value.ToString("yyyy-MM-dd HH:mm:ss") : DBNull.Value;
                    foreach (object v in new object[] { maxDop, f, f, t, t })
                    {
                        cmd.Parameters.Add(new SqliteParameter { Value = v });
                    }
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        long session = long.MinValue;
                        while (r.Read())
                        {
                            if (r.GetInt64(0) != session)
                            {
                                session = r.GetInt64(0);
                                routes.Add(new List<GpsLog>());
                            }
                            routes[routes.Count - 1].Add(new GpsLog { Position = new PointLatLng(r.GetDouble(1), r.GetDouble(2)) });
                        }
                    }
                }
            }
            return routes;
        }
    }
}
