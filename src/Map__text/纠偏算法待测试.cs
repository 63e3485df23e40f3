/*
 * Shifts WGS-84 coordinates to GCJ-02 and back, using the Krasovsky ellipsoid constants. The
 * forward path computes metre-scale offsets with two polynomial-and-sine series centred on
 * longitude 105 and latitude 35. It then turns them into degrees with the local radii of
 * curvature. The reverse has no closed form, so it calls the forward transform repeatedly and
 * corrects its guess by the leftover difference. Points outside a rough rectangle around China are
 * returned unchanged in both directions.
 */
using System;

namespace Map__text
{
    /// <summary>
    /// WGS-84 与 GCJ-02（国测局坐标）互转，克拉索夫斯基椭球；中国以外的坐标不变
    /// </summary>
    public class 纠偏算法待测试
    {
        private const double pi = 3.1415926535897932384626;
        /// <summary>
        /// Semi-major axis of the Krasovsky ellipsoid, in metres.
        /// </summary>
        private const double a = 6378245.0;
        /// <summary>
        /// First eccentricity squared of that ellipsoid.
        /// </summary>
        private const double ee = 0.00669342162296594323;

        public static Gps gps84_To_Gcj02(double lat, double lon)
        {
            if (outOfChina(lat, lon))
            {
                return new Gps(lat, lon);
            }
            // The series take their inputs relative to lon 105, lat 35, so a point at (lat 40, lon
            // 116) is passed as x = 11, y = 5.
            double dLat = transformLat(lon - 105.0, lat - 35.0);
            double dLon = transformLon(lon - 105.0, lat - 35.0);
            double radLat = lat / 180.0 * pi;
            double magic = Math.Sin(radLat);
            magic = 1 - ee * magic * magic;
            double sqrtMagic = Math.Sqrt(magic);
            // Divides by the meridian radius of curvature a(1-e²)/(1-e²sin²φ)^1.5, scaled by
            // pi/180, to turn the metre offset into degrees of latitude.
            dLat = (dLat * 180.0) / ((a * (1 - ee)) / (magic * sqrtMagic) * pi);
            // Longitude uses the radius of the parallel, a/√(1-e²sin²φ)·cosφ, so the same metre
            // offset gives more degrees of longitude farther north.
            dLon = (dLon * 180.0) / (a / sqrtMagic * Math.Cos(radLat) * pi);
            return new Gps(lat + dLat, lon + dLon);
        }

        // 反算：逐次逼近，使正算结果回到给定的GCJ-02坐标
        public Gps gcj_To_Gps84(double lat, double lon)
        {
            // Starts from the GCJ-02 point itself as the first WGS-84 guess; the two systems
            // differ by only a small offset.
            double wgLat = lat;
            double wgLon = lon;
            // Runs exactly five rounds with no convergence test. Outside China the forward call
            // returns its input, so each residual is zero and the result equals the input.
            for (int k = 0; k < 5; k++)
            {
                Gps g = gps84_To_Gcj02(wgLat, wgLon);
                wgLat += lat - g.getWgLat();
                wgLon += lon - g.getWgLon();
            }
            return new Gps(wgLat, wgLon);
        }

        private static bool outOfChina(double lat, double lon)
        {
            // Plain latitude/longitude rectangle: lon 116, lat 40 is inside, lon 140 is outside.
            return lon < 72.004 || lon > 137.8347 || lat < 0.8293 || lat > 55.8271;
        }

        private static double transformLat(double x, double y)
        {
            double ret = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(y * pi) + 40.0 * Math.Sin(y / 3.0 * pi)) * 2.0 / 3.0;
            ret += (160.0 * Math.Sin(y / 12.0 * pi) + 320 * Math.Sin(y * pi / 30.0)) * 2.0 / 3.0;
            return ret;
        }

        private static double transformLon(double x, double y)
        {
            // This is the longitude series. It has the same shape as transformLat but different
            // coefficients, and its last two sine pairs use x instead of y.
            double ret = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(x * pi) + 40.0 * Math.Sin(x / 3.0 * pi)) * 2.0 / 3.0;
            ret += (150.0 * Math.Sin(x / 12.0 * pi) + 300.0 * Math.Sin(x / 30.0 * pi)) * 2.0 / 3.0;
            return ret;
        }
    }
}
