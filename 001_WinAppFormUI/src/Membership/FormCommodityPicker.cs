using System;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using iMS.AppCore;

namespace WinApp.FormUI.Membership
{
    /// <summary>
    /// 选择商品:按编号或名称查询,双击或按确定选中
    /// </summary>
    public class FormCommodityPicker : Form
    {
        public event Action<ModelCommodity> Picked;
        private readonly TextBox txtKey = new TextBox { Name = "txtKey", Location = new Point(100, 12), Width = 180 };
        private readonly Button btnQuery = new Button { Name = "btnQuery", Text = "查询", Location = new Point(290, 10) };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "确定", Location = new Point(380, 10) };
        private readonly DataGridView grid = new DataGridView { Name = "grid", Location = new Point(12, 45), Size = new Size(470, 300), ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoGenerateColumns = false, RowHeadersVisible = false };

        public FormCommodityPicker()
        {
            Text = "选择商品";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(495, 360);
            Controls.Add(new Label { Text = "编号/名称:", Location = new Point(20, 15), AutoSize = true });
            foreach (string[] c in new[] { new[] { "ID", "ID" }, new[] { "GoodsCode", "商品编号" }, new[] { "Name", "商品名称" }, new[] { "Price", "单价" } })
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = c[0], DataPropertyName = c[0], HeaderText = c[1], Width = 110, Visible = c[0] != "ID" });
            }
            Controls.AddRange(new Control[] { txtKey, btnQuery, btnOK, grid });
            AcceptButton = btnQuery;
            btnQuery.Click += (s, e) => Query();
            btnOK.Click += (s, e) => Pick();
            grid.CellDoubleClick += (s, e) => Pick();
            Load += (s, e) => Query();
        }

        private void Query()
        {
            string key = txtKey.Text.Trim().Replace("'", "''");
            grid.DataSource = new CommodityService().GetList(string.Format("GoodsCode like '%{0}%' or [Name] like '%{0}%'", key)).Tables[0];
        }

        private void Pick()
        {
            if (grid.SelectedRows.Count == 0)
            {
                return;
            }
            ModelCommodity commodity = new CommodityService().GetModel(Convert.ToInt32(grid.SelectedRows[0].Cells["ID"].Value));
            Close();
            if (Picked != null && commodity != null)
            {
                Picked(commodity);
            }
        }
    }
}
