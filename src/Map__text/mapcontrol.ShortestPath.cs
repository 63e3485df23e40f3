namespace Map__text
{
    public partial class mapcontrol
    {
        // 与 林业病虫害地理信息系统 相同：矩阵文件为 100 x 100
        const int length = 100;
        // 最短路径中大于此值视为不可到达，须小于矩阵文件中表示无路的 2000
        const double MaxSize = 1000;
        int[] path1 = new int[length];

        // 单终点最短路径，与 林业病虫害地理信息系统 共用同一算法
        private static double getShortedPath(double[,] G, int start, int end, int[] path)
        {
            return 林业病虫害地理信息系统.getShortedPath(G, start, end, path);
        }
    }
}
