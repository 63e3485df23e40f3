/*
 * Converts between Excel workbooks and KML in both directions, each started by a button that asks
 * for a source and a target through the two shared dialogs. Excel to KML hands the work to another
 * form's loadexcel and createPoint20151213, passing the settings file that sits beside the
 * executable. KML or KMZ to Excel first unpacks a KMZ. TabbedXmlExplorerWindow.Open then turns the
 * KML into DataTables, and the first three tables go into a new workbook through Excel interop,
 * one sheet each.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;
using XmlExplorer.Controls;
using Excel = Microsoft.Office.Interop.Excel;

namespace KML处理专家
{
    // EXCEL和KML相互转换：Excel的行写成KML的点；KML的点、线、多边形写成Excel的三张表
    public partial class EXCEL和KML相互转换 : Form
    {
        // 点的样式设置，放在程序旁边
        public string inifile = Application.StartupPath + Path.DirectorySeparatorChar + "转点设置.ini";

        public EXCEL和KML相互转换()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both buttons share these dialogs, so each handler resets the filter before showing
            // them; cancelling either dialog returns with nothing written.
            openFileDialog1.Filter = "Excel文件|*.xls";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            saveFileDialog1.Filter = "kml文件|*.kml";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            EXCEL转KML(openFileDialog1.FileName, saveFileDialog1.FileName);
            label1.Text = "已生成：" + saveFileDialog1.FileName;
            MessageBox.Show(label1.Text);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "kml&kmz文件|*.kml;*.kmz";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            saveFileDialog1.Filter = "Excel文件|*.xls";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            KML转EXCEL(openFileDialog1.FileName, saveFileDialog1.FileName);
            label1.Text = "已生成：" + saveFileDialog1.FileName;
            MessageBox.Show(label1.Text);
        }

        // 第一张表：第一行列名，其后每行一个点（0 名称，1 经度，2 纬度，其余列写入描述）
        public void EXCEL转KML(string xlsFile, string kmlFile)
        {
            using (EXCEL转KML高级模式通用版本.Form1 exceltokml = new EXCEL转KML高级模式通用版本.Form1())
            {
                exceltokml.loadexcel(xlsFile);
                exceltokml.createPoint20151213(exceltokml.dataGridView1, inifile, kmlFile, 3);
            }
        }

        // 点、线、多边形各写一张表，第一行为列名
        public void KML转EXCEL(string kmlFile, string xlsFile)
        {
            string path = kmlFile;
            // The extension check ignores case, so .KMZ is unpacked too; every other name is read
            // as KML directly.
            if (kmlFile.ToLower().EndsWith(".kmz"))
            {
                // kmz解压到临时文件夹，取其中的kml
                string dir = Path.Combine(Path.GetTempPath(), "kmz" + Guid.NewGuid().ToString("N"));
                using (ZipFile zip = ZipFile.Read(kmlFile))
                {
                    zip.ExtractAll(dir, ExtractExistingFileAction.OverwriteSilently);
                }
                // Takes the first .kml found anywhere in the extracted tree; if the archive has
                // none, the [0] index throws.
                path = Directory.GetFiles(dir, "*.kml", SearchOption.AllDirectories)[0];
            }
            TabbedXmlExplorerWindow window = new TabbedXmlExplorerWindow();
            List<DataTable> tables = window.Open(path, true);
            window.Dispose();

            Excel.Application app = new Excel.ApplicationClass();
            // Three sheets guarantee that indices 1 to 3 exist for the loop, which reads tables[0]
            // to tables[2], so Open must return at least three tables.
            app.SheetsInNewWorkbook = 3;
            Excel.Workbook workbook = app.Workbooks.Add(true);
            for (int i = 0; i < 3; i++)
            {
                DataTable dt = tables[i];
                Excel.Worksheet sheet = (Excel.Worksheet)workbook.Worksheets[i + 1];
                sheet.Name = dt.TableName;
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    // Excel cells are 1-based and row 1 holds the column names, so DataTable row
                    // 0, column 0 lands in cell (2,1).
                    sheet.Cells[1, c + 1] = dt.Columns[c].ColumnName;
                }
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        sheet.Cells[r + 2, c + 1] = dt.Rows[r][c].ToString();
                    }
                }
            }
            // SaveCopyAs writes to the chosen path without binding the workbook to it, so the
            // workbook is closed unsaved before Excel quits.
            workbook.SaveCopyAs(xlsFile);
            workbook.Close(false);
            app.Quit();
        }
    }
}
