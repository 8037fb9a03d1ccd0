/*
 * Lists all goods, lets the user filter them by code, name or short code, and hands the chosen
 * item to Picked. OnLoad fills the goods table and binds its DefaultView. Typing in txtKey narrows
 * that view with a RowFilter. OK, Enter or a double-click reloads the current row's item by its
 * code and then closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using iMS.AppCore;

namespace WinApp.FormUI
{
    /// <summary>
    /// 选择商品：按编号、名称或简码筛选，双击或确定选中
    /// </summary>
    public class FormCommodityPicker : Form
    {
        private DataTable goods;

        /// <summary>
        /// 选中商品时发生
        /// </summary>
        public event Action<ModelCommodity> Picked;

        public FormCommodityPicker()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            goods = new CommodityService().GetList("").Tables[0];
            dgvGoods.DataSource = goods.DefaultView;
            foreach (DataGridViewColumn c in dgvGoods.Columns)
            {
                // Only the code, name, price and stock columns stay visible. The header lines
                // below depend on these column names.
                c.Visible = c.Name == "GoodsCode" || c.Name == "Name" || c.Name == "Price" || c.Name == "Number";
            }
            dgvGoods.Columns["GoodsCode"].HeaderText = "商品编号";
            dgvGoods.Columns["Name"].HeaderText = "商品名称";
            dgvGoods.Columns["Price"].HeaderText = "销售价格";
            dgvGoods.Columns["Number"].HeaderText = "库存数量";
        }

        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            // The key is escaped for the RowFilter expression. Single quotes are doubled, and [, *
            // and % are wrapped in brackets so they match literally; for example "5%" becomes
            // "5[%]".
            string key = txtKey.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            goods.DefaultView.RowFilter = key == "" ? "" : string.Format("GoodsCode like '%{0}%' or Name like '%{0}%' or NameCode like '%{0}%'", key);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvGoods.CurrentRow == null)
            {
                return;
            }
            ModelCommodity m = new CommodityService().GetModel(dgvGoods.CurrentRow.Cells["GoodsCode"].Value.ToString());
            // Unlike the member forms, Picked is raised before Close. The form closes even when no
            // item is found for the code.
            if (m != null && Picked != null)
            {
                Picked(m);
            }
            this.Close();
        }

        private Label label1;
        private TextBox txtKey;
        private DataGridView dgvGoods;
        private Button btnOK;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtKey = new TextBox();
            this.dgvGoods = new DataGridView();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "编号/名称/简码:";
            this.txtKey.Location = new Point(110, 12);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(160, 21);
            this.txtKey.TextChanged += new EventHandler(this.txtKey_TextChanged);
            this.dgvGoods.AllowUserToAddRows = false;
            this.dgvGoods.Location = new Point(12, 42);
            this.dgvGoods.Name = "dgvGoods";
            this.dgvGoods.ReadOnly = true;
            this.dgvGoods.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvGoods.Size = new Size(460, 250);
            this.dgvGoods.CellDoubleClick += (s, e) => btnOK_Click(s, e);
            this.btnOK.Location = new Point(397, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(484, 335);
            this.Controls.AddRange(new Control[] { this.label1, this.txtKey, this.dgvGoods, this.btnOK });
            this.Name = "FormCommodityPicker";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择商品";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
