/*
 * A GMap.NET marker that draws a bitmap on the map at its latitude/longitude point, with a hover
 * tooltip made from a fixed prefix and the numeric ID. Three constructors choose the bitmap: a
 * fixed file, one passed in by the caller, or a name resolved under the 图标 folder beside the
 * executable. That name is first searched for locally; if it is not found, an http address is
 * downloaded into the shapes subfolder, and any other name falls back to a default placemark
 * image. Each constructor then sizes the marker to the bitmap and offsets it by half, so the image
 * is centred on the point.
 */
using KML处理专家;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Linq;

namespace Map__text.CustomMarkers
{


    public class GMapMarkerBS : GMap.NET.WindowsForms.GMapMarker
    {
        /// <summary>
        /// OnRender draws this image, and its size sets the marker's Size and Offset, so each
        /// constructor must assign it before those lines.
        /// </summary>
        public Bitmap myBitmap;

        public int ID;
        /// <summary>
        /// Only the name-based constructor sets this, to the name exactly as passed, before it is
        /// resolved to a file path.
        /// </summary>
        public string IconPath;
        public GMapMarkerBS(GMap.NET.PointLatLng p, int thisID) : base(p)
        {
            // The path is relative, so it is resolved against the process working directory, not
            // the startup folder.
            myBitmap = (Bitmap)Image.FromFile(@"woman.png");

            ID = thisID;
            ToolTipText = "测试基站" + ID.ToString();
            ToolTipMode = GMap.NET.WindowsForms.MarkerTooltipMode.OnMouseOver;
            this.Size = myBitmap.Size;
            // A negative half size centres the image on the point: a 32×24 bitmap gives an offset
            // of (-16,-12).
            this.Offset = new Point(-Size.Width / 2, -Size.Height / 2);
        }

        public GMapMarkerBS(GMap.NET.PointLatLng p, Bitmap thisBitmap, int thisID) : base(p)
        {

            ID = thisID;
            ToolTipText = "测试基站" + ID.ToString();
            ToolTipMode = GMap.NET.WindowsForms.MarkerTooltipMode.OnMouseOver;
            myBitmap = thisBitmap;

            this.Size = myBitmap.Size;
            this.Offset = new Point(-Size.Width / 2, -Size.Height / 2);
        }

        public GMapMarkerBS(GMap.NET.PointLatLng p, string bitmapName, int thisID) : base(p)
        {
            ID = thisID;
            IconPath = bitmapName;
            ToolTipText = "测试基站" + ID.ToString();
            ToolTipMode = GMap.NET.WindowsForms.MarkerTooltipMode.OnMouseOver;
            string filepath = "";
            try
            {
                // Any exception from the search is swallowed and filepath stays empty, so the
                // fallbacks below run.
                filesearch.SearchFile(Application.StartupPath + Path.DirectorySeparatorChar + "图标", bitmapName, ref filepath);

            }
            catch
            {

            }
            if (filepath.Trim() == "")
            {
                // The match is case-sensitive and only on "http:"; every other name that was not
                // found gets the default image.
                if (bitmapName.StartsWith("http:"))
                {

                    WebClient wb = new WebClient();

                    string[] temparr = bitmapName.Split('/');

                    // The last path segment's file name becomes the local file name, so the file
                    // stays in the shapes folder, and two addresses ending in the same name share
                    // one cached file.
                    string tempname = Path.GetFileName(temparr.Last());

                    // The file is downloaded only when no cached copy exists, so later markers
                    // with the same file name load it from disk.
                    if (!File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "图标" + Path.DirectorySeparatorChar + "shapes" + Path.DirectorySeparatorChar + tempname))
                    {
                        // A failed download throws out of the constructor, because no catch
                        // surrounds it.
                        wb.DownloadFile(bitmapName, Application.StartupPath + Path.DirectorySeparatorChar + "图标" + Path.DirectorySeparatorChar + "shapes" + Path.DirectorySeparatorChar + tempname);

                        myBitmap = (Bitmap)Image.FromFile(Application.StartupPath + Path.DirectorySeparatorChar + "图标" + Path.DirectorySeparatorChar + "shapes" + Path.DirectorySeparatorChar + tempname);
                    }
                    else
                    {

                        myBitmap = (Bitmap)Image.FromFile(Application.StartupPath + Path.DirectorySeparatorChar + "图标" + Path.DirectorySeparatorChar + "shapes" + Path.DirectorySeparatorChar + tempname);
                    }


                }
                else

                {
                    bitmapName = Application.StartupPath + Path.DirectorySeparatorChar + "图标" + Path.DirectorySeparatorChar + @"shapes" + Path.DirectorySeparatorChar + "placemark_circle_highlight.png";
                    myBitmap = (Bitmap)Image.FromFile(bitmapName);
                }


            }
            else
            {
                bitmapName = filepath;

                myBitmap = (Bitmap)Image.FromFile(bitmapName);
            }

            this.Size = myBitmap.Size;
            this.Offset = new Point(-Size.Width / 2, -Size.Height / 2);
        }



        /// <summary>
        /// Returns true only when the file loads as an image, and false on any exception, including
        /// a missing file.
        /// </summary>
        public bool IsImage(string path)
        {
            try
            {
                // The image is only loaded to test the file, and disposed at once so the file is
                // not kept locked.
                Image.FromFile(path).Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public override void OnRender(System.Drawing.Graphics g)
        {
            // The bitmap is drawn at its own pixel size at LocalPosition, with no scaling.
            g.DrawImage(myBitmap, new Rectangle(LocalPosition.X, LocalPosition.Y, myBitmap.Width, myBitmap.Height));



        }




    }




}
