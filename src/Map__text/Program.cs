/*
 * Chooses the startup window from the first command-line argument and runs it as the main form.
 */
using System;
using System.Windows.Forms;

namespace Map__text
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：无参数运行林业病虫害地理信息系统，参数 mapcontrol 运行该窗口，参数 kml转access数据库查询 运行该窗口并以林业病虫害地理信息系统为其地图窗口。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form form;
            // With no arguments the switch sees "", so the default window opens; any unrecognised
            // argument also falls through to the default.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "mapcontrol":
                    form = new mapcontrol();
                    break;
                case "kml转access数据库查询":
                    林业病虫害地理信息系统 map = new 林业病虫害地理信息系统();
                    // The map window is shown but not passed to Application.Run, so closing the
                    // query window ends the program.
                    map.Show();
                    form = new WindowsFormsApplication1.kml转access数据库查询 { buggis = map };
                    break;
                default:
                    form = new 林业病虫害地理信息系统();
                    break;
            }
            Application.Run(form);
        }
    }
}
