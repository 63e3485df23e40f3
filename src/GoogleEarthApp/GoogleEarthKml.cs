/*
 * Writes a result table to KML with Form1's writers and opens it in Google Earth. The table name
 * picks point, line or polygon output, and the path that was opened is returned.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EXCEL转KML高级模式通用版本;

namespace GoogleEarthApp
{
    /// <summary>
    /// 查询和搜索结果在谷歌地球中显示: 按表的种类用Form1的写法写KML，再由GeApp打开
    /// </summary>
    public static class GoogleEarthKml
    {
        public static string Show(DataTable rows, EARTHLib.ApplicationGEClass GeApp, string tablename, string inifile, int innertextstartnumber, string kmlfile)
        {
            // Working on a copy keeps the appended blank row out of the caller's table; that row
            // is where WriteKml stops reading.
            DataTable dt = rows.Copy();
            dt.Rows.Add();//添加空行，写KML时据此判断数据结束
            DataGridView tempdgv = new DataGridView();
            tempdgv.DataSource = dt;
            Form1 exceltokml = new Form1();
            string openfile = kmlfile;
            // Only the exact names 点数据 and 线数据 pick points or lines; any other table name is
            // written as polygons.
            if (tablename == "点数据")
            {
                exceltokml.createPoint20151213(tempdgv, inifile, kmlfile, innertextstartnumber);
                // 点数据打开同名的.kmz
                openfile = Path.GetDirectoryName(kmlfile) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(kmlfile) + ".kmz";
            }
            else if (tablename == "线数据")
            {
                exceltokml.createLine20151208(tempdgv, inifile, kmlfile, innertextstartnumber);
            }
            else
            {
                exceltokml.createPolygon(tempdgv, inifile, kmlfile, innertextstartnumber);
            }
            // For points this opens the .kmz, so C:\x\q.kml opens as C:\x\q.kmz; the other kinds
            // open the .kml itself.
            GeApp.OpenKmlFile(openfile, 1);
            return openfile;
        }
    }
}
