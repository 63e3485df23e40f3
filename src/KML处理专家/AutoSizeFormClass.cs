namespace KML处理专家
{
    /// <summary>
    /// 窗体自适应类 (the data windows only construct it)
    /// </summary>
    public class AutoSizeFormClass
    {
    }
}
