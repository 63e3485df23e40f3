/*
 * Converts between Color and KML color text, which orders its channels alpha, blue, green, red,
 * written as lower-case hex pairs.
 */
using System;
using System.Drawing;

namespace 大奇地图
{
    /// <summary>
    /// 颜色与 KML 颜色文本（aabbggrr 十六进制）互转
    /// </summary>
    public static class 颜色转换
    {
        public static string ToHexColor(Color color)
        {
            return color.A.ToString("x2") + color.B.ToString("x2") + color.G.ToString("x2") + color.R.ToString("x2");
        }

        public static Color HexStringToColor(string hex)
        {
            uint v = Convert.ToUInt32(hex.Trim(), 16);
            // For example, 'ff0000ff' gives alpha 255 from v>>24 and red 255 from the low byte, so
            // opaque red. Convert throws on text that is not hex.
            return Color.FromArgb((int)(v >> 24), (int)(v & 0xff), (int)((v >> 8) & 0xff), (int)((v >> 16) & 0xff));
        }
    }
}
