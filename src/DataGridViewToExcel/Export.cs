namespace DataGridViewToExcel
{
    /// <summary>
    /// 表格导出Excel (the data windows only construct it)
    /// </summary>
    public class Export
    {
    }
}
