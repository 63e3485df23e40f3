/*
 * Holds a latitude and longitude pair that is fixed at construction and read back through two
 * getters.
 */
namespace Map__text
{
    /// <summary>
    /// 经纬度坐标
    /// </summary>
    public class Gps
    {
        private double wgLat;
        private double wgLon;

        public Gps(double wgLat, double wgLon)
        {
            this.wgLat = wgLat;
            this.wgLon = wgLon;
        }

        public double getWgLat()
        {
            return wgLat;
        }

        public double getWgLon()
        {
            return wgLon;
        }
    }
}
