/*
 * Holds the size and distance limits of a 100 x 100 distance matrix and an index array of the same
 * length for this part of the form. GetNetTime reads a server's clock by sending an HTTP HEAD
 * request to the address in the NetTimeUrl app setting and returning that server's Date header.
 */
using System.Configuration;
using System.Net;

namespace Map__text
{
    public partial class 林业病虫害地理信息系统
    {
        // 矩阵文件为 100 x 100
        const int length = 100;
        // 矩阵文件中 2000 表示两点之间无路
        const double noPath = 2000;
        // 最短路径中大于此值（公里）视为不可到达，须小于 noPath
        const double MaxSize = 1000;
        /// <summary>
        /// Has one slot per matrix node, 100 in all, because it is sized by length.
        /// </summary>
        int[] path1 = new int[length];

        /// <summary>
        /// 网络时间：读取配置文件 NetTimeUrl 所指地址的 HTTP Date 头，取不到时返回 null。
        /// </summary>
        public string GetNetTime()
        {
            string url = ConfigurationManager.AppSettings["NetTimeUrl"];
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // HEAD asks only for headers, so no body is downloaded just to read the Date.
                request.Method = "HEAD";
                // Timeout is in milliseconds, so a slow server gives up after 3 seconds.
                request.Timeout = 3000;
                using (WebResponse response = request.GetResponse())
                {
                    // The header comes back as the raw HTTP date text and is not parsed into a
                    // DateTime.
                    return response.Headers["Date"];
                }
            }
            catch (WebException ex)
            {
                // 出错的应答（如 404）也带有服务器时间
                return ex.Response == null ? null : ex.Response.Headers["Date"];
            }
        }
    }
}
