/*
 * Lets the user save a blank .xls template and import a filled one, for members or goods as chosen
 * by IsInputMember through CreateBatch. Import reads the first sheet, checks the column count of
 * the header row, validates every non-blank data row and reports all errors at once. Only when
 * there are no errors and at least one row does it call batch.Import, raise the matching refresh
 * event and close. Each button click creates a fresh batch, so IsInputMember should be set before
 * the form is used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace WinApp.FormUI.Common
{
    /// <summary>
    /// 批量数据导入:下载模板,选择填好的Excel文件,校验全部数据行后一次导入
    /// (模板第6行起为数据行)。IsInputMember为true时导入会员,否则导入商品。
    /// </summary>
    public class FormBatchImport : Form
    {
        public event Action MemListRefresh;
        public event Action GoodsListRefresh;
        public bool IsInputMember { get; set; }

        private readonly TextBox txtFile = new TextBox { Name = "txtFile", Location = new Point(20, 50), Width = 300 };
        private readonly Button btnTemplate = new Button { Name = "btnTemplate", Text = "下载模板", Location = new Point(20, 15), Width = 90 };
        private readonly Button btnBrowse = new Button { Name = "btnBrowse", Text = "选择文件", Location = new Point(330, 48), Width = 90 };
        private readonly Button btnImport = new Button { Name = "btnImport", Text = "开始导入", Location = new Point(330, 85), Width = 90 };
        private readonly ProgressBar progress = new ProgressBar { Name = "progress", Location = new Point(20, 88), Width = 300 };

        public FormBatchImport()
        {
            Text = "批量数据导入";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(440, 125);
            Controls.AddRange(new Control[] { txtFile, btnTemplate, btnBrowse, btnImport, progress });
            btnTemplate.Click += btnTemplate_Click;
            btnBrowse.Click += (s, e) =>
            {
                using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Microsoft Excel|*.xls" })
                {
                    if (dialog.ShowDialog() == DialogResult.OK) txtFile.Text = dialog.FileName;
                }
            };
            btnImport.Click += btnImport_Click;
        }

        private BatchBase CreateBatch()
        {
            // The cast gives the conditional a common type. Each call returns a new instance, so
            // the template and import paths never share a batch object.
            return IsInputMember ? new MemberBatch() : (BatchBase)new GoodsBatch();
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
            BatchBase batch = CreateBatch();
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Microsoft Excel|*.xls", FileName = batch.Name + "模板.xls" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    batch.CreateTemplateFile().SaveXls(dialog.FileName);
                    CustomMessageBox.Show("模板已保存到" + dialog.FileName, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFile.Text))
            {
                CustomMessageBox.Show("请选择要导入的Excel文件!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            BatchBase batch = CreateBatch();
            ISheet sheet;
            using (FileStream stream = File.OpenRead(txtFile.Text))
            {
                // Only the first worksheet is read. The sheet is used after the stream is closed,
                // so the workbook has to be fully loaded here.
                sheet = new HSSFWorkbook(stream).GetSheetAt(0);
            }
            // Row index 4 is the fifth spreadsheet row. LastCellNum is one past the last cell
            // index, so a header in columns A to H passes 8 to ValidateFields.
            IRow header = sheet.GetRow(4);
            if (header == null || !batch.ValidateFields(header.LastCellNum))
            {
                CustomMessageBox.Show("文件的列与模板不符,请使用下载的模板填写!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            StringBuilder errors = new StringBuilder();
            int count = 0;
            for (int i = 5; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null) continue;
                object[] values = new object[header.LastCellNum];
                bool empty = true;
                for (int j = 0; j < values.Length; j++)
                {
                    ICell cell = row.GetCell(j);
                    // Missing cells and blank text become null. A row whose cells within the
                    // header width are all blank is skipped and not counted, and cells to the
                    // right of the header are never read.
                    string text = cell == null ? "" : cell.ToString().Trim();
                    values[j] = text == "" ? null : text;
                    empty &= text == "";
                }
                if (empty) continue;
                string error;
                if (!batch.ValidateData(values, out error))
                {
                    // Errors use 1-based spreadsheet row numbers, so index 5 is reported as row 6.
                    // Rows that fail still count, so count is zero only when the file has no data
                    // rows.
                    errors.AppendFormat("第{0}行:{1}\n", i + 1, error);
                }
                count++;
            }
            if (errors.Length > 0 || count == 0)
            {
                CustomMessageBox.Show(count == 0 ? "文件中没有数据!" : "以下数据有误,请改正后重新导入:\n" + errors, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            progress.Maximum = count;
            // The callback clamps progress to count because setting ProgressBar.Value above
            // Maximum throws.
            batch.Import(n => progress.Value = Math.Min(n, count));
            CustomMessageBox.Show(string.Format("成功导入{0}条数据!", count), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (IsInputMember && MemListRefresh != null) MemListRefresh();
            if (!IsInputMember && GoodsListRefresh != null) GoodsListRefresh();
            Close();
        }
    }
}
