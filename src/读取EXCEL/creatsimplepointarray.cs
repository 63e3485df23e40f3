using System;

namespace 读取EXCEL
{
    /// <summary>
    /// 点、线KML文件的头和尾, 转换出的Placemark放在两者之间
    /// </summary>
    public class creatsimplepointarray
    {
        /// <summary>
        /// KML文件头, 到&lt;Document&gt;为止
        /// </summary>
        public string pointandlinehead = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n"
            + "<kml xmlns=\"http://www.opengis.net/kml/2.2\">\r\n"
            + "<Document>\r\n";

        /// <summary>
        /// KML文件尾
        /// </summary>
        public string pointandlineend = "</Document>\r\n</kml>\r\n";
    }
}
