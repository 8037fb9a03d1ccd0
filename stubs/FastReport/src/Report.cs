// Stand-in for FastReport's Report class (FastReport.Report); not the real library.
// It holds only what the iMS forms call: Load a .frx template, RegisterData a DataSet,
// SetParameterValue, Show a preview window of the parameters and tables (with an Excel export, written
// through NPOI), and Dispose.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace FastReport
{
    public class Report : IDisposable
    {
        private string name = "Report";
        private readonly List<DataTable> tables = new List<DataTable>();
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        // 读取 .frx 模板(XML,格式错误时抛出 XmlException);文件不存在时抛出 FileNotFoundException
        public void Load(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("找不到报表文件: " + fileName, fileName);
            }
            // The template is only parsed to check that it is well-formed XML and is then dropped,
            // keeping just the file name for the window title and the export file name;
            // FastReport's Load keeps the report layout so that it can later be prepared and
            // shown.
            new XmlDocument().Load(fileName);
            this.name = Path.GetFileNameWithoutExtension(fileName);
        }

        // 以各表的 TableName 注册数据集中的每一张表(同名的表被替换)
        public void RegisterData(DataSet data)
        {
            foreach (DataTable table in data.Tables)
            {
                this.tables.RemoveAll(t => t.TableName == table.TableName);
                this.tables.Add(table);
            }
        }

        public void SetParameterValue(string complexName, object value)
        {
            this.parameters[complexName] = value;
        }

        // 模态预览窗口:标题为报表名,工具栏可导出Excel,上方列出参数,下方每张注册的表一页表格
        public void Show()
        {
            // No template is rendered here: the window lists the registered tables and parameters
            // exactly as they were handed in, whereas FastReport's Show prepares the report from
            // its layout and opens its own preview window.
            using (Form form = new Form())
            {
                form.Text = this.name;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Size = new Size(900, 600);

                TabControl tabs = new TabControl { Dock = DockStyle.Fill };
                foreach (DataTable table in this.tables)
                {
                    TabPage page = new TabPage(table.TableName);
                    DataGridView grid = new DataGridView
                    {
                        Dock = DockStyle.Fill,
                        ReadOnly = true,
                        AllowUserToAddRows = false,
                        AllowUserToDeleteRows = false,
                        RowHeadersVisible = false,
                        DataSource = table
                    };
                    page.Controls.Add(grid);
                    tabs.TabPages.Add(page);
                }
                form.Controls.Add(tabs);

                if (this.parameters.Count > 0)
                {
                    ListBox list = new ListBox { Dock = DockStyle.Top, IntegralHeight = false };
                    foreach (KeyValuePair<string, object> pair in this.parameters)
                    {
                        list.Items.Add(pair.Key + " = " + Convert.ToString(pair.Value));
                    }
                    list.Height = Math.Min(this.parameters.Count, 8) * list.ItemHeight + 6;
                    form.Controls.Add(list);
                }

                ToolStrip toolStrip = new ToolStrip { Name = "toolStrip" };
                toolStrip.Items.Add("导出Excel", null, delegate
                {
                    using (SaveFileDialog dialog = new SaveFileDialog { Title = "导出Excel", Filter = "Microsoft Excel|*.xls", FileName = this.name })
                    {
                        if (dialog.ShowDialog(form) == DialogResult.OK)
                        {
                            this.Export(dialog.FileName);
                        }
                    }
                });
                form.Controls.Add(toolStrip);
                form.ShowDialog();
            }
        }

        // 每张注册的表导出为一个工作表(首行为列名),有参数时另加一个"参数"工作表
        private void Export(string fileName)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            foreach (DataTable table in this.tables)
            {
                ISheet sheet = book.CreateSheet(table.TableName);
                IRow header = sheet.CreateRow(0);
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    header.CreateCell(j).SetCellValue(table.Columns[j].ColumnName);
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    IRow row = sheet.CreateRow(i + 1);
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        row.CreateCell(j).SetCellValue(Convert.ToString(table.Rows[i][j]));
                    }
                }
            }
            if (this.parameters.Count > 0)
            {
                ISheet sheet = book.CreateSheet("参数");
                int i = 0;
                foreach (KeyValuePair<string, object> pair in this.parameters)
                {
                    IRow row = sheet.CreateRow(i++);
                    row.CreateCell(0).SetCellValue(pair.Key);
                    row.CreateCell(1).SetCellValue(Convert.ToString(pair.Value));
                }
            }
            using (FileStream stream = File.Create(fileName))
            {
                book.Write(stream);
            }
        }

        public void Dispose()
        {
            this.tables.Clear();
            this.parameters.Clear();
        }
    }
}
