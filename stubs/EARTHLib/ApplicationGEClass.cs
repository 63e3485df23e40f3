// Stand-in for EARTHLib, the COM library of the Google Earth desktop program.
// Google Earth is a host program and is not here: files are accepted and nothing is shown.
namespace EARTHLib
{
    public class ApplicationGEClass
    {
        // The file last given to OpenKmlFile: the one Google Earth would be showing.
        public string OpenedFile { get; private set; }

        // Google Earth 打开KML/KMZ文件; here the file is only taken.
        public void OpenKmlFile(string fileName, int suppressMessages)
        {
            OpenedFile = fileName;
        }

        // Google Earth 主窗口句柄; there is no window, so 0.
        public int GetMainHwnd()
        {
            return 0;
        }
    }
}
