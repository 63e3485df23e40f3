/*
 * Checks the WGS-84 to GCJ-02 conversion in 纠偏算法待测试: a point inside China is shifted and then
 * brought back by the inverse, and a point outside China is left unchanged.
 */
using Xunit;

namespace Map__text.Tests
{
    public class CoordinateTests
    {
        [Fact]
        public void PointInChinaShiftsAndComesBack()
        {
            Gps gcj = 纠偏算法待测试.gps84_To_Gcj02(39.9, 116.4);
            // Beijing moves by roughly 0.0013 degrees north and 0.0061 degrees east.
            Assert.InRange(gcj.getWgLat() - 39.9, 0.0008, 0.002);
            Assert.InRange(gcj.getWgLon() - 116.4, 0.005, 0.007);

            Gps back = new 纠偏算法待测试().gcj_To_Gps84(gcj.getWgLat(), gcj.getWgLon());
            // The inverse only has to land within 1e-5 degrees of the start, so it need not be
            // exact.
            Assert.InRange(back.getWgLat() - 39.9, -1e-5, 1e-5);
            Assert.InRange(back.getWgLon() - 116.4, -1e-5, 1e-5);
        }

        [Fact]
        public void PointOutsideChinaStaysWhereItIs()
        {
            Gps p = 纠偏算法待测试.gps84_To_Gcj02(48.85, 2.35);
            Assert.Equal(48.85, p.getWgLat());
            Assert.Equal(2.35, p.getWgLon());
            // For the point outside China, only the longitude of the inverse is checked.
            Gps q = new 纠偏算法待测试().gcj_To_Gps84(48.85, 2.35);
            Assert.Equal(2.35, q.getWgLon());
        }
    }
}
