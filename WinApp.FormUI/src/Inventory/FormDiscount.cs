/*
 * Edits the per-level discounts for one item of goods. Load binds one row per member level from
 * DiscountService, with only the Discount column editable. Save first validates every row, then
 * for each level deletes, adds or updates its discount record. CurrentCommodityInfo must be set
 * before the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using iMS.AppCore;

namespace WinApp.FormUI.Inventory
{
    /// <summary>
    /// 计费打折：设置商品对各会员等级的折扣(0到1之间，空为按会员等级折扣)
    /// </summary>
    public class FormDiscount : Form
    {
        /// <summary>
        /// 要设置折扣的商品
        /// </summary>
        public ModelCommodity CurrentCommodityInfo { get; set; }

        private readonly DiscountService service = new DiscountService();

        public FormDiscount()
        {
            InitializeComponent();
        }

        private void FormDiscount_Load(object sender, EventArgs e)
        {
            this.Text = "计费打折 - " + CurrentCommodityInfo.Name;
            dgvLevel.DataSource = service.GetListC(CurrentCommodityInfo.ID).Tables[0];
            // ID here is the member level ID, which Save uses as LevelID.
            dgvLevel.Columns["ID"].Visible = false;
            dgvLevel.Columns["LevelName"].HeaderText = "会员等级";
            dgvLevel.Columns["LevelName"].ReadOnly = true;
            dgvLevel.Columns["Percent"].HeaderText = "等级折扣";
            dgvLevel.Columns["Percent"].ReadOnly = true;
            dgvLevel.Columns["Discount"].HeaderText = "商品折扣";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits any cell still being edited into the table before the rows are read.
            dgvLevel.EndEdit();
            // All rows are checked before any are written, so one bad value leaves every record
            // unchanged. For example, 0.9 passes while 0 or 1.5 is refused.
            foreach (DataRow row in ((DataTable)dgvLevel.DataSource).Rows)
            {
                if (row["Discount"] != DBNull.Value && (Convert.ToDecimal(row["Discount"]) <= 0 || Convert.ToDecimal(row["Discount"]) > 1))
                {
                    CustomMessageBox.Show("商品折扣应大于0且不大于1!", "提示");
                    return;
                }
            }
            foreach (DataRow row in ((DataTable)dgvLevel.DataSource).Rows)
            {
                int levelID = Convert.ToInt32(row["ID"]);
                ModelDiscount model = service.GetModel(CurrentCommodityInfo.ID, levelID);
                // An empty discount removes any existing record, leaving that level with no
                // item-specific discount.
                if (row["Discount"] == DBNull.Value)
                {
                    if (model != null)
                    {
                        service.Delete(model.ID);
                    }
                    continue;
                }
                // If no record is stored a new one is added; otherwise the existing record is
                // updated in place.
                if (model == null)
                {
                    service.Add(new ModelDiscount { GoodsID = CurrentCommodityInfo.ID, LevelID = levelID, Discount = Convert.ToDecimal(row["Discount"]) });
                }
                else
                {
                    model.Discount = Convert.ToDecimal(row["Discount"]);
                    service.Update(model);
                }
            }
            CustomMessageBox.Show("商品折扣设置成功!", "提示");
            this.Close();
        }

        private DataGridView dgvLevel;
        private Button btnSave;

        private void InitializeComponent()
        {
            this.dgvLevel = new DataGridView();
            this.btnSave = new Button();
            this.SuspendLayout();
            this.dgvLevel.AllowUserToAddRows = false;
            this.dgvLevel.AllowUserToDeleteRows = false;
            this.dgvLevel.Location = new Point(12, 12);
            this.dgvLevel.Name = "dgvLevel";
            this.dgvLevel.RowHeadersVisible = false;
            this.dgvLevel.Size = new Size(360, 220);
            this.btnSave.Location = new Point(292, 242);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(80, 25);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.ClientSize = new Size(384, 279);
            this.Controls.Add(this.dgvLevel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormDiscount";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "计费打折";
            this.Load += new EventHandler(this.FormDiscount_Load);
            this.ResumeLayout(false);
        }
    }
}
