/*
 * Lets the user find a member by a fragment of card number, name or mobile, and hands the chosen
 * member to Selected. Query loads every member whose CardID is not '0', filters them in memory and
 * binds the matches. It runs on Load, on the query button and on Enter. Pick runs from the OK
 * button or a double-click: it reloads the selected row's member by card number, closes the form
 * and then raises Selected.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using iMS.AppCore;

namespace WinApp.FormUI.FormsMember
{
    /// <summary>
    /// 查找会员:按卡号、姓名或手机查询,双击或按确定选中
    /// </summary>
    public class FormSearchMem : Form
    {
        public event Action<ModelMember> Selected;
        private readonly TextBox txtKey = new TextBox { Name = "txtKey", Location = new Point(100, 12), Width = 180 };
        private readonly Button btnQuery = new Button { Name = "btnQuery", Text = "查询", Location = new Point(290, 10) };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "确定", Location = new Point(380, 10) };
        /// <summary>
        /// Columns are not generated from the data. Only the four added in the constructor are
        /// shown, each bound by its DataPropertyName.
        /// </summary>
        private readonly DataGridView grid = new DataGridView { Name = "grid", Location = new Point(12, 45), Size = new Size(520, 300), ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoGenerateColumns = false, RowHeadersVisible = false };

        public FormSearchMem()
        {
            Text = "查找会员";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(545, 360);
            Controls.Add(new Label { Text = "卡号/姓名/手机:", Location = new Point(5, 15), AutoSize = true });
            foreach (string[] c in new[] { new[] { "CardID", "会员卡号" }, new[] { "Name", "姓名" }, new[] { "Mobile", "手机" }, new[] { "Money", "余额" } })
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = c[0], DataPropertyName = c[0], HeaderText = c[1], Width = 125 });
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
            // An empty key matches every row, because Contains("") is true, so the first load
            // lists all members.
            string key = txtKey.Text.Trim();
            DataTable members = new MemberService().GetList("CardID <> '0'").Tables[0];
            // Clone copies only the schema. Matching rows are then copied in one by one with
            // ImportRow.
            DataTable found = members.Clone();
            foreach (DataRow row in members.Rows)
            {
                // Matching is an ordinal, case-sensitive substring test. For example, key "138"
                // finds any card number, name or mobile that contains "138".
                if (row["CardID"].ToString().Contains(key) || row["Name"].ToString().Contains(key) || row["Mobile"].ToString().Contains(key))
                {
                    found.ImportRow(row);
                }
            }
            grid.DataSource = found;
        }

        private void Pick()
        {
            if (grid.SelectedRows.Count == 0)
            {
                return;
            }
            ModelMember member = new MemberService().GetModel(grid.SelectedRows[0].Cells["CardID"].Value.ToString());
            Close();
            // Selected is skipped when no member is found for the card number, but the form has
            // already closed.
            if (Selected != null && member != null)
            {
                Selected(member);
            }
        }
    }
}
