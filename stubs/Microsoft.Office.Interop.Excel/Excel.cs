// Stands in for Excel's interop library (Microsoft.Office.Interop.Excel): Excel is not on this machine.
// Workbooks, sheets and cells as the program calls them, read from and written to real .xls files through NPOI (HSSF).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATChart = -4109,
        xlWBATWorksheet = -4167
    }

    public class Application
    {
        private readonly Workbooks workbooks;

        public Application()
        {
            workbooks = new Workbooks(this);
            SheetsInNewWorkbook = 1;
        }

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool AlertBeforeOverwriting { get; set; }
        public string DefaultFilePath { get; set; }
        public int SheetsInNewWorkbook { get; set; }

        // 活动工作表（最后添加或打开的工作簿的第一张表）的单元格
        public Range Cells
        {
            get { return ((Worksheet)workbooks.Active.Worksheets[1]).Cells; }
        }

        public void Quit()
        {
            workbooks.Close();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly Application app;
        private readonly List<Workbook> list = new List<Workbook>();

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        internal Workbook Active
        {
            get { return list[list.Count - 1]; }
        }

        public int Count
        {
            get { return list.Count; }
        }

        // xlWBATWorksheet 给一张表，其余（如 true）给 SheetsInNewWorkbook 张
        public Workbook Add(object Template = null)
        {
            // Excel makes a chart sheet for xlWBATChart; here every XlWBATemplate value gives one
            // ordinary worksheet.
            int n = Template is XlWBATemplate ? 1 : Math.Max(1, app.SheetsInNewWorkbook);
            Workbook wb = new Workbook(this, new HSSFWorkbook());
            for (int i = 0; i < n; i++)
            {
                wb.Worksheets.Add();
            }
            list.Add(wb);
            return wb;
        }

        public Workbook Open(string Filename)
        {
            IWorkbook book;
            using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                book = WorkbookFactory.Create(fs);
            }
            Workbook wb = new Workbook(this, book);
            list.Add(wb);
            return wb;
        }

        internal void Remove(Workbook wb)
        {
            list.Remove(wb);
        }

        public void Close()
        {
            list.Clear();
        }
    }

    public class Workbook
    {
        private readonly Workbooks owner;
        internal readonly IWorkbook book;
        private readonly Sheets sheets;

        internal Workbook(Workbooks owner, IWorkbook book)
        {
            this.owner = owner;
            this.book = book;
            sheets = new Sheets(this);
        }

        public Sheets Worksheets
        {
            get { return sheets; }
        }

        public bool Saved { get; set; }

        public void SaveCopyAs(object Filename)
        {
            using (FileStream fs = new FileStream(Filename.ToString(), FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // SaveChanges and Filename are ignored and nothing is written, whereas Excel saves the
            // workbook when SaveChanges is true.
            owner.Remove(this);
        }
    }

    public class Sheets
    {
        private readonly Workbook wb;
        private readonly List<Worksheet> list = new List<Worksheet>();

        internal Sheets(Workbook wb)
        {
            this.wb = wb;
            for (int i = 0; i < wb.book.NumberOfSheets; i++)
            {
                list.Add(new Worksheet(wb, wb.book.GetSheetAt(i)));
            }
        }

        // 下标从 1 开始，也可用表名
        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                if (name != null)
                {
                    // An unknown name gives null here; Excel throws a COMException.
                    return list.Find(s => s.Name == name);
                }
                return list[Convert.ToInt32(Index) - 1];
            }
        }

        public int Count
        {
            get { return list.Count; }
        }

        // 在最后加一张新表
        public object Add()
        {
            // Excel inserts a new sheet before the active sheet by default; this stub always
            // appends it.
            Worksheet ws = new Worksheet(wb, wb.book.CreateSheet("Sheet" + (list.Count + 1)));
            list.Add(ws);
            return ws;
        }
    }

    public class Worksheet
    {
        internal readonly Workbook wb;
        internal readonly ISheet sheet;

        internal Worksheet(Workbook wb, ISheet sheet)
        {
            this.wb = wb;
            this.sheet = sheet;
        }

        public string Name
        {
            get { return sheet.SheetName; }
            set { wb.book.SetSheetName(wb.book.GetSheetIndex(sheet), value); }
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1, Range.MaxRows, Range.MaxColumns); }
        }

        // 从第一个到最后一个有内容的单元格
        public Range UsedRange
        {
            get
            {
                int lastCol = 0;
                int firstCol = int.MaxValue;
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null || row.LastCellNum <= 0)
                    {
                        continue;
                    }
                    firstCol = Math.Min(firstCol, row.FirstCellNum);
                    lastCol = Math.Max(lastCol, row.LastCellNum);
                }
                if (lastCol == 0)
                {
                    return new Range(this, 1, 1, 1, 1);
                }
                return new Range(this, sheet.FirstRowNum + 1, firstCol + 1, sheet.LastRowNum + 1, lastCol);
            }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            return Cells.get_Range(Cell1, Cell2);
        }

        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            // Only Filename is used: the whole workbook is always written as a binary .xls copy.
            // Other formats such as CSV are never produced, and the workbook does not take on the
            // new name as it does in Excel.
            wb.SaveCopyAs(Filename);
        }

        internal object GetValue(int r, int c)
        {
            IRow row = sheet.GetRow(r - 1);
            ICell cell = row == null ? null : row.GetCell(c - 1);
            if (cell == null)
            {
                return null;
            }
            switch (cell.CellType)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Blank:
                    return null;
                default:
                    return cell.ToString();
            }
        }

        internal ICell GetCell(int r, int c)
        {
            IRow row = sheet.GetRow(r - 1) ?? sheet.CreateRow(r - 1);
            return row.GetCell(c - 1) ?? row.CreateCell(c - 1);
        }

        // 像 Excel 一样：前导 ' 表示文本，能读成数字的文本存为数字
        internal void SetValue(int r, int c, object value)
        {
            ICell cell = GetCell(r, c);
            if (value == null || value is DBNull)
            {
                cell.SetCellType(CellType.Blank);
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (value is string)
            {
                string s = (string)value;
                double d;
                if (s.StartsWith("'"))
                {
                    cell.SetCellValue(s.Substring(1));
                }
                else if (double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d)
                    && !double.IsNaN(d) && !double.IsInfinity(d))
                {
                    cell.SetCellValue(d);
                }
                else
                {
                    cell.SetCellValue(s);
                }
            }
            else if (value is IConvertible && !(value is char) && !(value is DateTime))
            {
                cell.SetCellValue(Convert.ToDouble(value));
            }
            else
            {
                // A DateTime ends up here and is stored as its text, while Excel stores it as a
                // date serial number.
                SetValue(r, c, value.ToString());
            }
        }
    }

    public class Range
    {
        internal const int MaxRows = 65536;
        internal const int MaxColumns = 256;

        private readonly Worksheet ws;
        private readonly int row1, col1, row2, col2;
        // Rows / Columns 视图：Count 数行或列
        private readonly int countBy;

        internal Range(Worksheet ws, int row1, int col1, int row2, int col2, int countBy = 0)
        {
            this.ws = ws;
            this.row1 = row1;
            this.col1 = col1;
            this.row2 = row2;
            this.col2 = col2;
            this.countBy = countBy;
        }

        // 相对本区域左上角（从 1 开始）的单元格；赋值即填该单元格
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = row1 + Convert.ToInt32(RowIndex) - 1;
                int c = col1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(ws, r, c, r, c);
            }
            set
            {
                Range src = value as Range;
                ws.SetValue(row1 + Convert.ToInt32(RowIndex) - 1, col1 + Convert.ToInt32(ColumnIndex) - 1,
                    src != null ? src.Value2 : value);
            }
        }

        public int Count
        {
            get
            {
                int rows = row2 - row1 + 1;
                int cols = col2 - col1 + 1;
                return countBy == 1 ? rows : countBy == 2 ? cols : rows * cols;
            }
        }

        public Range Rows
        {
            get { return new Range(ws, row1, col1, row2, col2, 1); }
        }

        public Range Columns
        {
            get { return new Range(ws, row1, col1, row2, col2, 2); }
        }

        public Range EntireColumn
        {
            get { return new Range(ws, 1, col1, MaxRows, col2); }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            int r1, c1, r2, c2;
            ParseAddress(Cell1.ToString(), out r1, out c1);
            if (Cell2 == null || Cell2 is System.Reflection.Missing)
            {
                r2 = r1;
                c2 = c1;
            }
            else
            {
                ParseAddress(Cell2.ToString(), out r2, out c2);
            }
            return new Range(ws, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
        }

        // 单个单元格给其值；多个给从 1 开始的 object[,]
        public object Value2
        {
            get
            {
                if (row1 == row2 && col1 == col2)
                {
                    return ws.GetValue(row1, col1);
                }
                Array a = Array.CreateInstance(typeof(object), new[] { row2 - row1 + 1, col2 - col1 + 1 }, new[] { 1, 1 });
                for (int r = row1; r <= row2; r++)
                {
                    for (int c = col1; c <= col2; c++)
                    {
                        a.SetValue(ws.GetValue(r, c), r - row1 + 1, c - col1 + 1);
                    }
                }
                return a;
            }
            set
            {
                object[,] data = value as object[,];
                if (data == null)
                {
                    for (int r = row1; r <= row2; r++)
                    {
                        for (int c = col1; c <= col2; c++)
                        {
                            ws.SetValue(r, c, value);
                        }
                    }
                    return;
                }
                int rows = Math.Min(row2 - row1 + 1, data.GetLength(0));
                int cols = Math.Min(col2 - col1 + 1, data.GetLength(1));
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < cols; j++)
                    {
                        ws.SetValue(row1 + i, col1 + j, data[data.GetLowerBound(0) + i, data.GetLowerBound(1) + j]);
                    }
                }
            }
        }

        public void set_Value(object RangeValueDataType, object value)
        {
            Value2 = value;
        }

        // 列宽按列中最长的文本
        public void AutoFit()
        {
            for (int c = col1; c <= col2; c++)
            {
                int longest = 0;
                for (int r = ws.sheet.FirstRowNum; r <= ws.sheet.LastRowNum; r++)
                {
                    IRow row = ws.sheet.GetRow(r);
                    ICell cell = row == null ? null : row.GetCell(c - 1);
                    if (cell != null)
                    {
                        longest = Math.Max(longest, cell.ToString().Length);
                    }
                }
                ws.sheet.SetColumnWidth(c - 1, Math.Min(255, longest + 2) * 256);
            }
        }

        internal void ForEachCell(Action<ICell> action)
        {
            for (int r = row1; r <= row2; r++)
            {
                for (int c = col1; c <= col2; c++)
                {
                    action(ws.GetCell(r, c));
                }
            }
        }

        internal Worksheet Worksheet
        {
            get { return ws; }
        }

        private static void ParseAddress(string address, out int row, out int col)
        {
            // Only a single-cell address such as "B3" or "$B$3" is handled. A range such as
            // "A1:C3", which Excel accepts as Cell1, makes int.Parse throw.
            string a = address.Replace("$", "").ToUpperInvariant();
            int i = 0;
            col = 0;
            while (i < a.Length && char.IsLetter(a[i]))
            {
                col = col * 26 + (a[i] - 'A' + 1);
                i++;
            }
            row = int.Parse(a.Substring(i), CultureInfo.InvariantCulture);
        }
    }

    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        // true 或 1 为粗体
        public object Bold
        {
            set
            {
                IWorkbook book = range.Worksheet.wb.book;
                // Each set gives the cells a new style that holds only this font, so their number
                // formats, alignment and other font settings are lost; Excel changes only the
                // boldness. Bold also has no getter here, unlike Excel.
                IFont font = book.CreateFont();
                font.IsBold = Convert.ToBoolean(value);
                ICellStyle style = book.CreateCellStyle();
                style.SetFont(font);
                range.ForEachCell(cell => cell.CellStyle = style);
            }
        }
    }
}
