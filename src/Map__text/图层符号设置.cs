namespace Map__text
{
    /// <summary>
    /// mapcontrol 的鼠标勾绘工具窗口：与 layerSetting 布局相同，画图按钮设置 mapcontrol 的画图状态。
    /// </summary>
    public class 图层符号设置 : layerSetting
    {
        public new mapcontrol buggis;

        protected override void SetDrawFlags(bool point, bool line, bool polygon, bool circle, bool rect)
        {
            buggis.drawpoint = point;
            buggis.drawline = line;
            buggis.drawpolygon = polygon;
            buggis.isDrawCircle = circle;
            buggis.isDrawRect = rect;
        }
    }
}
