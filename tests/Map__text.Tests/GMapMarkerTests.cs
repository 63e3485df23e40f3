/*
 * Checks GMapMarkerBS, the map marker that draws a bitmap centred on its point. The marker gets
 * its bitmap in one of three ways: a file name looked up under the 图标 folder beside the program,
 * an http address downloaded into 图标\shapes, or a Bitmap passed in directly. A name that is not
 * found gives the 16 by 16 fallback icon. The last test draws a marker through a GMapControl and
 * reads pixels of the rendered image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using Map__text.CustomMarkers;
using Xunit;

namespace Map__text.Tests
{
    public class GMapMarkerTests
    {
        /// <summary>
        /// Returns a w by h bitmap filled with one colour; the caller owns it and disposes it.
        /// </summary>
        static Bitmap Solid(int w, int h, Color c)
        {
            Bitmap b = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(c);
            }
            return b;
        }

        // GMapMarkerBS looks icons up under Application.StartupPath\图标, which in a test run is the test host's
        // folder: the test puts the shipped fallback icon and its own icon there and removes them afterwards.
        [Fact]
        public void IconIsFoundUnder图标AndCentredElseFallsBackToHighlightCircle()
        {
            string icons = Path.Combine(Application.StartupPath, "图标");
            // Recorded before anything is created, so the finally block deletes 图标 only when this
            // test made it and keeps a folder that was already there.
            bool existed = Directory.Exists(icons);
            try
            {
                Directory.CreateDirectory(Path.Combine(icons, "shapes"));
                Directory.CreateDirectory(Path.Combine(icons, "测试"));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "图标", "shapes", "placemark_circle_highlight.png"),
                    Path.Combine(icons, "shapes", "placemark_circle_highlight.png"), true);
                using (Bitmap icon = Solid(10, 6, Color.Red))
                {
                    icon.Save(Path.Combine(icons, "测试", "test_icon.png"), ImageFormat.Png);
                }
                PointLatLng p = new PointLatLng(30.5, 114.3);

                GMapMarkerBS found = new GMapMarkerBS(p, "test_icon.png", 1);
                GMapMarkerBS missing = new GMapMarkerBS(p, "no_such_icon.png", 2);

                Assert.Equal(new Size(10, 6), found.myBitmap.Size);
                Assert.Equal(Color.Red.ToArgb(), found.myBitmap.GetPixel(5, 3).ToArgb());
                Assert.Equal(new Size(10, 6), found.Size);
                // The offset is minus half the bitmap size: 10 by 6 gives (-5, -3) and the 16 by
                // 16 fallback gives (-8, -8), which puts the bitmap's centre on the point.
                Assert.Equal(new Point(-5, -3), found.Offset);
                Assert.Equal(new Size(16, 16), missing.myBitmap.Size);
                Assert.Equal(new Point(-8, -8), missing.Offset);
            }
            finally
            {
                if (!existed)
                {
                    Directory.Delete(icons, true);
                }
            }
        }

        // An icon address that is not found under 图标 is downloaded into 图标\shapes under the file name of its
        // last segment, served here by a local web server.
        [Fact]
        public void IconAddressIsDownloadedIntoTheShapesFolder()
        {
            // Port 0 lets the system pick a free port; the listener is then stopped so that
            // HttpListener can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string site = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            string name = Guid.NewGuid().ToString("N") + ".png";
            using (new BesideProgram("图标/shapes/placemark_circle_highlight.png"))
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add(site);
                server.Start();
                // Answers a single request with a 10 by 6 red PNG, which is the size the marker
                // must then have.
                Task.Run(() =>
                {
                    HttpListenerContext c = server.GetContext();
                    using (Bitmap icon = Solid(10, 6, Color.Red))
                    using (MemoryStream png = new MemoryStream())
                    {
                        icon.Save(png, ImageFormat.Png);
                        c.Response.Close(png.ToArray(), false);
                    }
                });

                // The address puts a segment with .. and a backslash before the name; the file
                // must still be saved as just that name under 图标\shapes.
                GMapMarkerBS marker = new GMapMarkerBS(new PointLatLng(30.5, 114.3), site + "icons/..\\" + name, 1);

                Assert.Equal(new Size(10, 6), marker.myBitmap.Size);
                Assert.True(File.Exists(Path.Combine(Application.StartupPath, "图标", "shapes", name)));
            }
        }

        [Fact]
        public void MarkerInAnOverlayIsDrawnCentredOnItsPoint()
        {
            using (GMapControl map = new GMapControl { Width = 200, Height = 160 })
            {
                map.Zoom = 10;
                map.Position = new PointLatLng(30.5, 114.3);
                GMapOverlay overlay = new GMapOverlay("test");
                map.Overlays.Add(overlay);
                GMapMarkerBS marker = new GMapMarkerBS(new PointLatLng(30.5, 114.3), Solid(10, 6, Color.Red), 1);
                overlay.Markers.Add(marker);

                using (Bitmap img = (Bitmap)map.ToImage())
                {
                    // The 200 by 160 map is centred on the marker's point at (100, 80), and the
                    // local position is that centre moved by the (-5, -3) offset.
                    Assert.Equal(new Point(95, 77), marker.LocalPosition);
                    int red = Color.Red.ToArgb();
                    // Red covers x 95 to 104 and y 77 to 82, exactly 10 by 6 pixels; the two
                    // NotEqual checks test pixels just outside that block.
                    Assert.Equal(red, img.GetPixel(95, 77).ToArgb());
                    Assert.Equal(red, img.GetPixel(104, 82).ToArgb());
                    Assert.NotEqual(red, img.GetPixel(94, 77).ToArgb());
                    Assert.NotEqual(red, img.GetPixel(105, 83).ToArgb());
                }
            }
        }
    }
}
