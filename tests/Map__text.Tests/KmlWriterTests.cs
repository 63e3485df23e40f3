using System.Drawing;
using Xunit;

namespace Map__text.Tests
{
    public class KmlWriterTests
    {
        [Fact]
        public void ColourRoundTripsThroughKmlColourText()
        {
            Color c = Color.FromArgb(0x80, 0x12, 0x34, 0x56);
            Assert.Equal("80563412", 大奇地图.颜色转换.ToHexColor(c));
            Assert.Equal(c.ToArgb(), 大奇地图.颜色转换.HexStringToColor("80563412").ToArgb());
            Assert.Equal(Color.Red.ToArgb(), 大奇地图.颜色转换.HexStringToColor("ff0000ff").ToArgb());
        }
    }
}
