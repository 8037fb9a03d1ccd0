/*
 * Lists members page by page, with filtering, batch operations, printing and Excel export.
 * LoadDataGridView turns the filter controls into a SQL WHERE string, stores it in sqlWhere,
 * fetches one page through MemberService, totals its balance and points, rebuilds the dynamic grid
 * columns, binds display-ready rows and updates the pager. Print and the Excel export reuse
 * sqlWhere, so they cover the last query that ran, not what is currently typed in the filters.
 * Toolbar buttons and context-menu items dispatch on their Tag or Name. Those Tag strings are also
 * the privilege keys checked in PriviledgeControl. Most dialogs opened from here reload the list
 * when they finish.
 */
using iMS.AppCore;
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using WinApp.FormUI.Common;
using WinApp.FormUI.Report;
using WinApp.FormUI.Payment;
using WinApp.Forms;
using WinApp.FormUI.Controls;
using System.ComponentModel;
using WinApp.FormUI.Helpers;

using System.Collections.Generic;
using FastReport;
using Fx.Common;
using Data.Entity;
using System.IO;
using WinApp.FormUI.VAS;
using System.Xml;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using System.Linq;
using System.Text;


namespace WinApp.FormUI.Membership
{
    public partial class FormMemberList : Form
    {
        /// <summary>
        /// Column catalogue that FormatDataGridView draws on: fixed member fields plus custom
        /// fields, looked up by name through GetGridField.
        /// </summary>
        readonly List<GridField> gridFields = new List<GridField>();
        /// <summary>
        /// Rows per page. It is sent to MemberService.GetList and copied into the pager in
        /// BindPager.
        /// </summary>
        readonly int pageSize = 50;
        /// <summary>
        /// Last WHERE clause built by LoadDataGridView. Print and GetExportData read it. Its
        /// starting value matches the base condition LoadDataGridView always begins with.
        /// </summary>
        string sqlWhere = "CardID <> '0'";
        /// <summary>
        /// Target path chosen in btnExportExcel_Click. The background ExportExcel reads it.
        /// </summary>
        string fileName = string.Empty;
        /// <summary>
        /// Progress dialog reused for every export. ExportProgress updates its text and
        /// ExportFinish closes it.
        /// </summary>
        readonly FormStateDiagram formStateDiagram = new FormStateDiagram();
        /// <summary>
        /// Used only by Print. The other methods create their own MemberService.
        /// </summary>
        readonly MemberService service = new MemberService();

        public FormMemberList()
        {
            InitializeComponent();
            // With auto-generation off, binding a DataTable adds no column per DataColumn. Only
            // the designer columns and those added by FormatDataGridView appear, and they are
            // matched by DataPropertyName.
            dataGridView.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Order matters. The money boxes are set to zero so their filters are skipped.
        /// BindComboBox must select the level, state and sign items before LoadDataGridView reads
        /// SelectedIndex and the sign Text.
        /// </summary>
        private void FormMemberList_Load(object sender, EventArgs e)
        {
            PriviledgeControl();
            query_Money.Text = 0m.Format();
            query_TotalMoney.Text = 0m.Format();
            BindComboBox();
            LoadDataGridView();
        }
        /*
         * 功能权限控制
         */
        private void PriviledgeControl()
        {
            // Separators fail the ToolStripButton cast and are skipped. Each button is disabled,
            // not hidden, when the user lacks the privilege named by its Tag.
            foreach (object item in toolStrip1.Items)
            {
                ToolStripButton btn = item as ToolStripButton;
                if (btn != null)
                {
                    btn.Enabled = LoginUser.Current.HasPrivilege((btn.Tag as string));
                }
            }
            // Context-menu items without a Tag keep their visibility. Tagged ones are hidden
            // rather than disabled when the privilege check fails.
            foreach (ToolStripItem item in contextMenuStrip_Header.Items)
            {
                if (item.Tag != null)
                {
                    item.Visible = LoginUser.Current.HasPrivilege((item.Tag as string));
                }
            }
            // The Excel export has its own privilege key, separate from the toolbar.
            this.btnExportExcel.Enabled = LoginUser.Current.HasPrivilege("MemExportExcel");
        }

        private void LoadDataGridView()
        {
            // Always reloads from the first page. Dialog callbacks and the query button use this
            // overload.
            LoadDataGridView(0);
        }

        /// <summary>
        /// Builds the WHERE clause from every filter, runs the paged query and refreshes totals,
        /// columns, rows and pager in that order. index is the zero-based page requested by the
        /// pager.
        /// </summary>
        private void LoadDataGridView(int index)
        {
            StringBuilder strWhere = new StringBuilder();
            strWhere.Append("CardID <> '0'");
            if (!string.IsNullOrEmpty(tbMemberKey.Text.Trim()))
            {
                // One keyword is matched against card number, name and mobile with LIKE, but
                // against the card-face number only by equality. Single quotes are doubled before
                // insertion.
                strWhere.AppendFormat(
                    " and (CardID like '%{0}%' or [Name] like '%{0}%' or CardmianID='{0}' or Mobile like '%{0}%')",
                    tbMemberKey.Text.Trim().Replace("'", "''"));
            }
            // Index 0 is the "all levels" entry with an empty value, so only a real level adds a
            // LevelID condition.
            if (cbMemberLevel.SelectedIndex > 0)
            {
                strWhere.AppendFormat(" and LevelID={0}", ((DictionaryEntry)cbMemberLevel.SelectedItem).Value);
            }
            // Same rule for state: index 0 means any state. The other entries carry the codes 0, 1
            // and 2.
            if (cbMemberState.SelectedIndex > 0)
            {
                strWhere.AppendFormat(" and State={0}", ((DictionaryEntry)cbMemberState.SelectedItem).Value);
            }
            // A point value of zero means no point filter, so "= 0" cannot be searched this way.
            if (query_Point.Value != 0)
            {
                if (!query_Point.Text.IsNumber())
                {
                    // When the text is not an integer, the user is warned and the point condition
                    // is left out. The query below still runs with the remaining filters.
                    MessageBox.Show("按当前积分查询,请在文本框中输入表示积分数量的整数.", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    query_Point.Focus();
                    query_Point.SelectAll();
                }
                else
                {
                    // The operator comes straight from the sign combo (">=", "=" or "<="). For
                    // example, ">=" with 100 appends " and MemCard.Point>=100".
                    strWhere.Append(" and MemCard.Point" + query_sign_Point.Text + query_Point.Text);
                }
            }
            if (query_Money.Value != 0)
            {
                // Uses the parsed Value, not the raw Text. A balance of 50 with "<=" appends " and
                // [Money]<=50".
                strWhere.Append(" and [Money]" + query_sign_Money.Text + query_Money.Value);
            }
            if (query_TotalMoney.Value != 0)
            {
                strWhere.Append(" and [TotalMoney]" + query_sign_TotalMoney.Text + query_TotalMoney.Value);
            }

            // Saved so Print and the Excel export later query with exactly this filter.
            sqlWhere = strWhere.ToString();

            MemberService service = new MemberService();
            string[] str = { sqlWhere };
            this.pageIndex = index;
            // GetList fills recordCount by reference with the total number of matches. The pager
            // uses that total, while the table holds only the current page.
            DataSet set = service.GetList(pageSize, pageIndex, ref recordCount, str);
            var table = set.Tables[0];
            decimal money = 0;
            int point = 0;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Each balance is rounded to two decimals before it is added. The footer totals
                // therefore cover only the rows on this page, not every match.
                money += Math.Round(decimal.Parse(table.Rows[i]["money"].ToString()), 2);
                point += int.Parse(table.Rows[i]["point"].ToString());
            }
            this.lblTotalPoints.Text = point.ToString();
            this.lblTotalBalance.Text = money.Format();
            // Must run before FormatDataGridView, which looks fields up in gridFields.
            this.GetGridFields();
            this.FormatDataGridView();
            BindDataGridView(set.Tables[0]);
            BindPager();
        }

        private void BindPager()
        {
            pager.PageSize = this.pageSize;
            pager.CurrentPage = this.pageIndex;
            pager.RecordCount = this.recordCount;
            pager.PagerBind();
        }

        private void BindDataGridView(DataTable members)
        {
            // Clone copies the schema without rows, so these columns can change to string before
            // any row is added. The code columns can then hold text such as level names.
            DataTable displayTable = members.Clone();
            displayTable.Columns["LevelID"].DataType = Type.GetType("System.String");
            displayTable.Columns["State"].DataType = Type.GetType("System.String");
            displayTable.Columns["Sex"].DataType = Type.GetType("System.String");
            displayTable.Columns["Birthday"].DataType = Type.GetType("System.String");
            displayTable.Columns["CreateTime"].DataType = typeof(string);

            // Each source row is copied into a new row, with the coded columns translated into
            // display text on the way.
            foreach (DataRow row in members.Rows)
            {
                DataRow row1 = displayTable.NewRow();
                foreach (DataColumn column in members.Columns)
                {
                    if (column.ColumnName == "LevelID")
                    {
                        // The numeric level ID is replaced by its level name through
                        // MemberLevelHelper.
                        row1[column.ColumnName] = MemberLevelHelper.IDToName(int.Parse(row[column.ColumnName].ToString()));
                    }
                    else if (column.ColumnName == "State")
                    {
                        // State code 0 shows 正常, 1 shows 锁定, and any other value shows 挂失.
                        row1[column.ColumnName] = row[column.ColumnName].ToString() == "0" ? "正常" : row[column.ColumnName].ToString() == "1" ? "锁定" : "挂失";
                    }
                    else if (column.ColumnName == "Sex")
                    {
                        // Sex code 1 shows 男, 2 shows 女, and anything else shows 未知.
                        row1[column.ColumnName] = row[column.ColumnName].ToString() == "1" ? "男" : row[column.ColumnName].ToString() == "2" ? "女" : "未知";
                    }
                    else if (column.ColumnName == "Birthday")
                    {
                        // The birthday is shown only when EnableBirthday is not "0". Otherwise the
                        // stored date is ignored and 未设置 is shown.
                        if (row["EnableBirthday"].ToString() == "0")
                        {
                            row1[column.ColumnName] = "未设置";
                        }
                        else
                        {
                            row1[column.ColumnName] = Convert.ToDateTime(row[column.ColumnName]).FormatShort();
                        }
                    }
                    else if (column.ColumnName == "CreateTime")
                    {
                        row1["CreateTime"] = Convert.ToDateTime(row[column.ColumnName]).Format();
                    }
                    else
                    {
                        row1[column.ColumnName] = row[column.ColumnName];
                    }
                    

                }
                displayTable.Rows.Add(row1);
            }
            // Binding replaces the rows. The checkbox column has no DataPropertyName, so every box
            // is then cleared explicitly.
            dataGridView.DataSource = displayTable;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                row.Cells[0].Value = false;
            }
        }

        /// <summary>
        /// Appends the fixed member fields, then one entry per custom field of Type=1 with its flag
        /// set to false. Each call appends again. GetGridField returns the first entry with a name,
        /// so entries from the earliest call are the ones used.
        /// </summary>
        private void GetGridFields()
        {
            gridFields.Add(new GridField("Sex", "性别", FieldOn("Sex")));
            gridFields.Add(new GridField("LevelID", "当前等级", FieldOn("LevelID")));
            gridFields.Add(new GridField("Point", "当前积分", FieldOn("Point")));
            gridFields.Add(new GridField("Money", "当前余额", FieldOn("Money")));
            gridFields.Add(new GridField("TotalMoney", "累计消费", FieldOn("TotalMoney")));
            gridFields.Add(new GridField("OverCount", "剩余次数", FieldOn("OverCount")));
            gridFields.Add(new GridField("State", "会员卡状态", FieldOn("State")));

            gridFields.Add(new GridField("CreateTime", "登记时间", FieldOn("CreateTime")));
            gridFields.Add(new GridField("Remark", "备注", FieldOn("Remark")));
            gridFields.Add(new GridField("Birthday", "生日", FieldOn("Birthday")));

            CustomFieldService serv = new CustomFieldService();
            var fields = serv.GetList("Type=1").ToList();
            fields.ForEach(
                t => { gridFields.Add(new GridField(t["Field"].ToString(), t["FieldName"].ToString(), false)); });

        }

        /// <summary>
        /// True when the pipe-separated AppConfig.MemberFields contains the field exactly or with
        /// "-1" appended. For "Sex|Point-1", both "Sex" and "Point" are on.
        /// </summary>
        private bool FieldOn(string field)
        {
            return AppConfig.MemberFields.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries).Any(t => t == field || t == field + "-1");
        }

        /// <summary>
        /// Returns null when no entry has that name. FormatDataGridView then skips the configured
        /// field.
        /// </summary>
        private GridField GetGridField(string field)
        {
            return gridFields.FirstOrDefault(t => t.Name == field);
        }

        private void BindComboBox()
        {
            // DictionaryEntry items show their Key as text. LoadDataGridView casts SelectedItem
            // back to DictionaryEntry to read the Value.
            cbMemberLevel.Items.Add(new DictionaryEntry("---所有等级---", ""));
            foreach (var item in new MemberLevelService().GetModelListByCache())
            {
                cbMemberLevel.Items.Add(new DictionaryEntry(item.LevelName, item.ID));
            }
            cbMemberLevel.DisplayMember = "Key";
            cbMemberLevel.ValueMember = "Value";
            cbMemberLevel.SelectedIndex = 0;

            // The list order (normal, lost, locked) differs from the code order. Each entry
            // therefore carries its own state code.
            cbMemberState.Items.Add(new DictionaryEntry("---所有状态---", ""));
            cbMemberState.Items.Add(new DictionaryEntry("正常", 0));
            cbMemberState.Items.Add(new DictionaryEntry("挂失", 2));
            cbMemberState.Items.Add(new DictionaryEntry("锁定", 1));
            cbMemberState.DisplayMember = "Key";
            cbMemberState.ValueMember = "Value";
            cbMemberState.SelectedIndex = 0;

            // Selecting ">=" by default gives the sign combos a Text. Without it, a non-zero
            // amount would append no operator.
            query_sign_Money.SelectedIndex = 0;
            query_sign_Point.SelectedIndex = 0;
            query_sign_TotalMoney.SelectedIndex = 0;

        }

        /// <summary>
        /// Opens the edit dialog for the selected row, but only if the user holds MemModify. This
        /// check applies even when it is reached by double-click instead of the menu.
        /// </summary>
        private void LoadMemberInfo()
        {
            if (dataGridView.SelectedRows.Count == 0)
            {
                return;
            }
            if (!LoginUser.Current.HasPrivilege("MemModify"))
            {
                CustomMessageBox.Show("对不起您的操作权限不足!", "提示",
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataGridViewRow row = this.dataGridView.SelectedRows[0];
            // Cells[1] is the hidden ID column from the designer. The grid allows one selected
            // row, so SelectedRows[0] is the one picked.
            int index = Convert.ToInt32(row.Cells[1].Value);
            FormRegister memberInfo = new FormRegister(index);
            memberInfo.StartPosition = FormStartPosition.CenterParent;
            memberInfo.FormBorderStyle = FormBorderStyle.FixedSingle;
            // The dialog can raise MemListRefresh to reload the list after saving.
            memberInfo.MemListRefresh += LoadDataGridView;
            memberInfo.ShowDialog(this);
        }

        /// <summary>
        /// Deletes every checked row in one service call, after a confirmation that defaults to No.
        /// </summary>
        private void DeleteMembers()
        {
            if (dataGridView.Rows.Count > 0)
            {
                string memberIDs = "";
                string cardIDs = "";
                MemberService service = new MemberService();
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    // EditedFormattedValue also counts a checkbox the user has just clicked but
                    // not yet committed.
                    if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dataGridView.Rows[i].Cells[0]).EditedFormattedValue))
                    {
                        // Builds "12,15," from member IDs, and "'A001','A002'," from card numbers
                        // with single quotes doubled. The trailing comma is trimmed when Delete is
                        // called.
                        memberIDs = memberIDs + dataGridView.Rows[i].Cells[1].Value + ",";
                        cardIDs = cardIDs + "'" + Convert.ToString(dataGridView.Rows[i].Cells[2].Value).Replace("'", "''") + "',";
                    }
                }
                if (memberIDs.Length <= 0)
                {
                    CustomMessageBox.Show("请勾选会员操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Button2 makes No the default, so pressing Enter does not delete.
                DialogResult ok = MessageBox.Show("您确定要删除已选择的会员么?此操作不可恢复.\n\n注意:删除会员将同时删除与此会员相关的所有充值、消费、转账、兑换记录,此操作可能会产生财务统计数据的不准确性\n建议:您可以将少数会员状态设置为锁定,或者使用系统初始化工具完成批量操作.", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (ok == DialogResult.No)
                {
                    return;
                }
                // Substring drops the final comma, so Delete receives "12,15" and "'A001','A002'".
                if (service.Delete(memberIDs.Substring(0, memberIDs.Length - 1), cardIDs.Substring(0, cardIDs.Length - 1)))
                {
                    CustomMessageBox.Show("批量删除会员成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    LoadDataGridView();
                    // memberIDs still ends with a comma here, so "12,15," splits into three parts, the
                    // last one empty. That is why the log counts Length - 1 members.
                    string[] strArray = memberIDs.Split(new char[] { ',' });

                    var syslog = new SysLogService();
                    syslog.Add(new ModelSysLog(LoginUser.Current, "批量删除会员", DbOperation.Update
                        , string.Format("共" + (strArray.Length - 1) + "个会员被删除!")
                        , System.DateTime.Now));
                }
                else
                {
                    CustomMessageBox.Show("批量删除会员失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Gathers the checked member IDs as a comma-terminated string such as "12,15," and hands
        /// it to the batch top-up dialog.
        /// </summary>
        private void RechargeMoneys()
        {
            if (dataGridView.Rows.Count > 0)
            {
                string str = "";
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dataGridView.Rows[i].Cells[0]).EditedFormattedValue))
                    {
                        str = str + dataGridView.Rows[i].Cells[1].Value + ",";
                    }
                }
                if (str.Length > 0)
                {
                    FormBatchRechargeMoney SI = new FormBatchRechargeMoney();
                    // The IDs travel in the dialog's Tag, with the trailing comma kept.
                    SI.Tag = (str);
                    // Completed reloads the list from the first page.
                    SI.Completed += this.LoadDataGridView;
                    SI.ShowDialog();
                }
                else
                {
                    CustomMessageBox.Show("请先勾选会员操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Like RechargeMoneys, but collects card numbers from Cells[2] instead of IDs, and passes
        /// them through the constructor.
        /// </summary>
        private void RechargeCountings()
        {
            if (dataGridView.Rows.Count > 0)
            {
                string str = "";
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dataGridView.Rows[i].Cells[0]).EditedFormattedValue))
                    {
                        str = str + dataGridView.Rows[i].Cells[2].Value + ",";
                    }
                }
                if (str.Length > 0)
                {
                    FormBatchRechargeCounting SI = new FormBatchRechargeCounting(str);
                    SI.Completed += this.LoadDataGridView;
                    SI.ShowDialog(this);
                }
                else
                {
                    CustomMessageBox.Show("请先勾选会员操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Rewrites the MemberList.frx template so its columns match the grid's current columns,
        /// then fills it with every member matching sqlWhere and shows a preview with totals.
        /// </summary>
        private void Print()
        {
            decimal balanceMoneys = 0;//余额
            decimal sumMoneys = 0;//累计
            double sumPoint = 0;    //积分
            XmlDocument document = new XmlDocument();
            // The template on disk is edited and saved again. Earlier generated columns are wiped
            // below before new ones are added.
            document.Load(Application.StartupPath + @"/ReportFiles/MemberList.frx");
            // Three nodes are emptied: the first child of the first element's first child, and the
            // second and third children of the second element. Columns, header cells and data
            // cells are appended to them in the loop.
            XmlNode node = document.DocumentElement.ChildNodes[0].ChildNodes[0];
            if (node.HasChildNodes)
            {
                node.InnerXml = "";
            }
            XmlNode node3 = document.DocumentElement.ChildNodes[1].ChildNodes[1];
            if (node3.HasChildNodes)
            {
                node3.InnerXml = "";
            }
            XmlNode node4 = document.DocumentElement.ChildNodes[1].ChildNodes[2];
            if (node4.HasChildNodes)
            {
                node4.InnerXml = "";
            }
            float left = 0f;
            // Integer division spreads 1200 units over all grid columns, checkbox and ID included.
            // With 10 columns, each printed cell is 120 wide.
            int width = 1200 / dataGridView.Columns.Count;
            DataTable dataTable = new DataTable();

            for (int i = 0; i < this.dataGridView.Columns.Count; i++)
            {
                string headerText = this.dataGridView.Columns[i].HeaderText;
                string dataPropertyName = this.dataGridView.Columns[i].Name;
                // The checkbox and hidden ID columns at indices 0 and 1 are not printed. left
                // still starts at 0, so the first printed column sits at the left edge.
                if (i >= 2)
                {
                    XmlElement element = document.CreateElement("Column");
                    // Grid column names are mapped onto the report table's names. State, Birthday,
                    // CreateTime and Sex map to the text columns added and filled after the loop,
                    // and MemName maps to Name.
                    if (dataPropertyName == "MemName")
                    {
                        dataPropertyName = "Name";
                    }
                    if (dataPropertyName == "State")
                    {
                        dataPropertyName = "TypeName";
                    }
                    if (dataPropertyName == "LevelID")
                    {
                        dataPropertyName = "LevelName";
                    }
                    if (dataPropertyName == "Birthday")
                    {
                        dataPropertyName = "Birthday1";
                    }
                    if (dataPropertyName == "CreateTime")
                    {
                        dataPropertyName = "CreateTime1";
                    }
                    if (dataPropertyName == "Sex")
                    {
                        dataPropertyName = "Sex1";
                    }
                    element.SetAttribute("Name", dataPropertyName);
                    element.SetAttribute("DataType", "System.String");
                    node.AppendChild(element);

                    XmlElement element2 = document.CreateElement("TextObject");
                    // Header cells are named Text+i and data cells Text+(column count+i). With 10
                    // columns that gives Text2–Text9 and Text12–Text19, so the names never
                    // collide.
                    element2.SetAttribute("Name", "Text" + i);
                    element2.SetAttribute("Width", width.ToString());
                    element2.SetAttribute("Left", left.ToString());
                    element2.SetAttribute("Height", "25");
                    element2.SetAttribute("Text", headerText);
                    element2.SetAttribute("Border.Lines", "All");

                    element2.SetAttribute("VertAlign", "Center");
                    element2.SetAttribute("Font", "微软雅黑, 8pt");
                    node3.AppendChild(element2);

                    XmlElement element3 = document.CreateElement("TextObject");
                    element3.SetAttribute("Name", "Text" + (this.dataGridView.Columns.Count + i).ToString());
                    element3.SetAttribute("Width", width.ToString());
                    element3.SetAttribute("Left", left.ToString());
                    element3.SetAttribute("Height", "25");
                    // The expression binds to the data source named "Table", which is why the
                    // result table is renamed before RegisterData.
                    element3.SetAttribute("Text", "[Table." + dataPropertyName + "]");
                    element3.SetAttribute("Border.Lines", "All");
                    element3.SetAttribute("VertAlign", "Center");
                    element3.SetAttribute("Font", "微软雅黑, 8pt");
                    node4.AppendChild(element3);
                    document.Save(Application.StartupPath + @"/ReportFiles/MemberList.frx");
                    left += (float)width;
                    dataTable.Columns.Add(dataPropertyName, typeof(string));
                }
            }
            // The report runs its own unpaged query over sqlWhere, so it covers every match, not
            // just the visible page.
            DataSet reportList = this.service.GetReportList(sqlWhere);
            reportList.Tables[0].Columns.Add("TypeName", typeof(string));
            reportList.Tables[0].Columns.Add("Sex1", typeof(string));
            reportList.Tables[0].Columns.Add("Birthday1", typeof(string));
            reportList.Tables[0].Columns.Add("CreateTime1", typeof(string));
            foreach (DataRow row in reportList.Tables[0].Rows)
            {
                balanceMoneys += decimal.Parse(row["Money"].ToString());
                // An empty TotalMoney counts as 0. Money and Point are parsed as they are.
                sumMoneys += decimal.Parse(row["TotalMoney"].ToString() == "" ? "0" : row["TotalMoney"].ToString());
                sumPoint += double.Parse(row["Point"].ToString());
                row["Sex1"] = row["Sex"].ToString() == "1" ? "男" : row["Sex"].ToString() == "2" ? "女" : "未知";
                row["TypeName"] = row["State"].ToString() == "0" ? "正常" : row["State"].ToString() == "1" ? "锁定" : "挂失";
                // Same display rules as BindDataGridView, except dates use the printing format.
                row["Birthday1"] = row["EnableBirthday"].ToString() == "0" ? "未设置" : Convert.ToDateTime(row["Birthday"]).FormatShortAsPrinting();
                row["CreateTime1"] = Convert.ToDateTime(row["CreateTime"]).FormatShortAsPrinting();
            }
            // Must equal the "Table" prefix used in the data TextObjects.
            reportList.Tables[0].TableName = "Table";
            FastReport.Report report = new FastReport.Report();
            report.Load(Application.StartupPath + @"/ReportFiles/MemberList.frx");
            report.RegisterData(reportList);
            // sumNumber and the three sums come from the rows GetReportList returns for sqlWhere.
            report.SetParameterValue("sumNumber", reportList.Tables[0].Rows.Count);
            report.SetParameterValue("balanceMoneys", balanceMoneys);
            report.SetParameterValue("sumMoneys", sumMoneys);
            report.SetParameterValue("sumPoint", sumPoint);
            report.Show();
            // Show returns only after the preview is closed, so disposing here does not cut it
            // short.
            report.Dispose();
        }

        /// <summary>
        /// Deletes the single selected member after confirmation. The member is read before the
        /// delete so the log can record its balance, level, points and state.
        /// </summary>
        private void Delete()
        {
            if (this.dataGridView.SelectedRows.Count == 1)
            {
                DialogResult result = MessageBox.Show("您确定要删除此会员么?此操作不可恢复.\n注意:删除会员将同时删除与此会员相关的所有充值、消费、转账、兑换记录,此操作可能会产生财务统计数据的不准确性\n建议:您可以将少数会员状态设置为锁定,或者使用系统初始化工具完成批量操作.", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                    return;
                }
                int id = int.Parse(this.dataGridView.SelectedRows[0].Cells[1].Value.ToString());
                // Cells are read by name here, while most other methods read them by position.
                string cardId = this.dataGridView.SelectedRows[0].Cells["CardID"].Value.ToString();
                string name = this.dataGridView.SelectedRows[0].Cells["MemName"].Value.ToString();
                MemberService service = new MemberService();
                // Must happen before Delete, because the record is gone afterwards.
                var memberInfo = service.GetModel(id);

                if (service.Delete(id, cardId))
                {
                    SysLogService logService = new SysLogService();
                    logService.Add(new ModelSysLog(LoginUser.Current, "会员管理", DbOperation.Delete
                        , string.Format("删除会员,ID:{0}卡号:{1}姓名:{2}余额:{3}总金额:{4}等级:{5}积分:{6}状态:{7}",
                        id.ToString(), cardId, name, memberInfo.Money, memberInfo.TotalMoney,
                        MemberLevelHelper.IDToName(memberInfo.LevelID),
                        memberInfo.Point, memberInfo.State
                        )
                        , System.DateTime.Now));
                    LoadDataGridView();
                }
            }
        }

        private void dataGridView_List_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header. Double-clicking it does nothing.
            if (e.RowIndex == -1)
            {
                return;
            }
            LoadMemberInfo();
        }

        /// <summary>
        /// A right-click on a data row selects that row, then opens the context menu at the cursor.
        /// Every menu handler acts on SelectedRows[0], so this selection decides the target.
        /// </summary>
        private void dataGridView_List_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex == -1)
                {
                    return;
                }
                DataGridViewRow row = dataGridView.Rows[e.RowIndex];
                row.Selected = true;
                // Cursor.Position is in screen coordinates. It is converted to grid coordinates
                // because Show positions the menu relative to dataGridView.
                Point p = dataGridView.PointToClient(Cursor.Position);
                contextMenuStrip_Header.Show(dataGridView, p);
            }
        }

        /// <summary>
        /// Reloads the grid with every row matching sqlWhere, using a page size of 1,000,000 and
        /// page 0. The export then reads straight from the grid.
        /// </summary>
        void GetExportData()
        {
            MemberService service = new MemberService();
            string[] str = { sqlWhere };
            // recordCount is overwritten here, but BindPager is not called, so the pager keeps its
            // previous state.
            DataSet set = service.GetList(1000000, 0, ref recordCount, str);
            var table = set.Tables[0];
            decimal money = 0;
            int point = 0;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                decimal m = Math.Round(decimal.Parse(table.Rows[i]["money"].ToString()), 2);
                int p = int.Parse(table.Rows[i]["point"].ToString());
                money += m;
                point += p;
            }
            this.lblTotalPoints.Text = point.ToString();
            this.lblTotalBalance.Text = money.Format();
            // Same totals, column and binding steps as LoadDataGridView, applied to the full
            // result.
            this.GetGridFields();
            this.FormatDataGridView();
            BindDataGridView(table);
        }

        /// <summary>
        /// Rebuilds the optional columns from configuration. It first removes every column outside
        /// the seven fixed designer columns, then appends configured fields in configuration order.
        /// </summary>
        private void FormatDataGridView()
        {
            var removeColumns = new ArrayList();
            foreach (DataGridViewColumn item in dataGridView.Columns)
            {
                if (item.Name != "CheckBox"
                    && item.Name != "ID"
                    && item.Name != "CardID"
                    && item.Name != "MemName"
                    && item.Name != "Mobile"
                    && item.Name != "Email"
                    && item.Name != "CardmianID")
                {
                    removeColumns.Add(item.Name);
                }
            }
            // The names are collected first and removed in a second loop, because the Columns
            // collection cannot change while it is being enumerated.
            for (int i = 0; i < removeColumns.Count; i++)
            {
                dataGridView.Columns.Remove((string)removeColumns[i]);
            }
            // This style object is built but not assigned to any column here.
            DataGridViewCellStyle datagridviewcellstyle = new DataGridViewCellStyle();
            datagridviewcellstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            datagridviewcellstyle.WrapMode = DataGridViewTriState.True;
            datagridviewcellstyle.BackColor = SystemColors.Control;
            // Each "|" entry is either "Name" or "Name^flag". For "Point^1|Money^0|Sex", Point and
            // Sex are added and Money is skipped.
            foreach (var item in AppConfig.MemberFields.Split("|".ToCharArray()))
            {
                var indx = item.IndexOf("^");
                var name = (indx == -1) ? item : item.Substring(0, indx);
                if (indx == -1 || item.Substring(indx + 1) == "1")
                {
                    var field = this.GetGridField(name);
                    // Configured names with no entry in gridFields are skipped.
                    if (field != null)
                    {
                        DataGridViewTextBoxColumn dataGridViewColumn = new DataGridViewTextBoxColumn();

                        dataGridViewColumn.HeaderText = field.Text;
                        dataGridViewColumn.Name = field.Name;
                        dataGridViewColumn.DataPropertyName = field.Name;
                        dataGridViewColumn.Visible = true;
                        dataGridViewColumn.ReadOnly = true;
                        if (field.Name == "Money" || field.Name == "TotalMoney")
                        {
                            // Balance and total spend show with a currency sign and two decimals,
                            // for example 12.5 as ￥12.50.
                            dataGridViewColumn.DefaultCellStyle.Format = "￥0.00";
                            dataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                        else if (field.Name == "OverCount" || field.Name == "Point")
                        {
                            dataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                        dataGridView.Columns.Add(dataGridViewColumn);
                    }
                }
            }
        }

        /// <summary>
        /// The full result is loaded into the grid before the save dialog appears. The grid
        /// therefore stays unpaged even if the user cancels.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            GetExportData();
            this.fileName = OpenFileDialog("Microsoft Excel Document", "Microsoft Excel|*.xls", "会员列表数据");
            if (this.fileName == string.Empty)
            {
                CustomMessageBox.Show("您必须选择一个存储位置并指定文件名.", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            this.formStateDiagram.LabText = "导出会员列表中..";
            // Handlers are removed before being added, so clicking Export again does not attach
            // them twice and run the export repeatedly.
            this.backgroundWorker.DoWork -= this.ExportExcel;
            this.backgroundWorker.ProgressChanged -= this.ExportProgress;
            this.backgroundWorker.RunWorkerCompleted -= this.ExportFinish;
            this.backgroundWorker.DoWork += this.ExportExcel;
            this.backgroundWorker.ProgressChanged += this.ExportProgress;
            this.backgroundWorker.RunWorkerCompleted += this.ExportFinish;
            this.backgroundWorker.WorkerReportsProgress = true;
            // Starts ExportExcel on a worker thread. The modal progress dialog below blocks this
            // method until ExportFinish closes it.
            this.backgroundWorker.RunWorkerAsync();
            this.formStateDiagram.ShowDialog();

        }

        /**
        * 导出Excel
        * 
        */
        public void ExportExcel(object sender, DoWorkEventArgs e)
        {
            //创建excel内存对象
            IWorkbook book = new HSSFWorkbook();
            // Builds an .xls workbook in memory with one header row and one row per grid row,
            // skipping grid columns 0 and 1.
            ISheet sheet = book.CreateSheet("会员列表");

            // 首行背景设置
            var rowCount = dataGridView.RowCount;
            ICellStyle style = NPOIHelper.CreateCellStyle(book, HSSFColor.Green.Index, 12, BoldWeight.BOLD);
            ICellStyle cellTextStyle = NPOIHelper.CreateCellStyle(book, HSSFColor.White.Index, 12, NPOI.SS.UserModel.HorizontalAlignment.Center);

            IRow rowH = sheet.CreateRow(0);
            // Header cells are created while the first data row is written. With zero grid rows,
            // the sheet gets neither header nor data.
            for (int i = 0; i < rowCount; i++)
            {
                IRow row1 = sheet.CreateRow(i + 1);
                //e.ProgressPercentage 进度条
                int Progress = (int)((double)(i + 1) / (double)rowCount * 100);
                // The percentage comes from rows written so far. With 200 rows, row 50 reports
                // (50/200)*100 = 25.
                backgroundWorker.ReportProgress(Progress);
                for (int j = 2; j < dataGridView.ColumnCount; j++)
                {
                    if (i == 0)
                    {
                        // Grid column j goes to sheet column j-2, so the first exported column,
                        // index 2, lands in column A.
                        ICell cellH = rowH.CreateCell(j - 2);
                        //15 * 256表示15个字符长度，因为system是基于1/256来计算的。
                        sheet.SetColumnWidth(j - 2, 15 * 256);
                        cellH.SetCellValue(this.dataGridView.Columns[j].HeaderText);
                        cellH.CellStyle = style;
                    }
                    ICell cell = row1.CreateCell(j - 2);
                    cell.CellStyle = cellTextStyle;
                    // Every cell is written as text, with the grid value passed through ToString.
                    cell.SetCellValue(this.dataGridView.Rows[i].Cells[j].Value.ToString());
                }
            }
            //写Excel
            try
            {
                // The file is written only after the whole workbook is built. Any write error, for
                // example the file being open elsewhere, is caught below and shown.
                using (FileStream stream = File.Create(fileName))
                {
                    book.Write(stream);
                }
                DialogResult result = MessageBox.Show(string.Format("导出Excel到'{0}'成功,是否立刻打开这个文件?", this.fileName), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (DialogResult.OK == result)
                {
                    Excel.Open(fileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /**
         *事件处理
         */
        public void ExportProgress(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread and shows the percentage sent by ReportProgress.
            this.formStateDiagram.LabText = "已完成 : % " + e.ProgressPercentage;
        }

        public void ExportFinish(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the dialog releases the ShowDialog call in btnExportExcel_Click.
            this.formStateDiagram.Close();
        }

        /// <summary>
        /// Dispatches on the button's Tag. These are the same strings PriviledgeControl uses as
        /// privilege keys.
        /// </summary>
        private void ToolStripButton_Click(object sender, EventArgs e)
        {
            ToolStripButton btn = sender as ToolStripButton;
            if (btn != null && btn.Tag != null)
            {
                switch (btn.Tag.ToString())
                {
                    case "DelMem":
                        this.DeleteMembers();
                        return;

                    case "FormBatchRechargeMoney":    //批量赠送
                        this.RechargeMoneys();
                        return;

                    case "FormBatchRechargeCounting":   //批量充次
                        this.RechargeCountings();
                        return;

                    case "PrintMem":
                        this.Print();
                        return;

                    case "MemFieldSetting":
                        FormMemberFieldPreference pref = new FormMemberFieldPreference();
                        // When the field preferences are saved, the columns are rebuilt through
                        // FormatDataGridView without querying the data again.
                        pref.GridOrderSeted += new GridOrderSetedHandler(this.FormatDataGridView);
                        pref.ShowDialog();
                        break;

                    case "MemBatchImport":
                        FormBatchImport import = new FormBatchImport();
                        import.MemListRefresh += LoadDataGridView;
                        import.IsInputMember = true;
                        import.ShowDialog();
                        break;

                    case "TEXTMESSAGE":
                        {
                            var members = new List<ModelMember>();
                            foreach (DataGridViewRow row in this.dataGridView.Rows)
                            {
                                // Collects the checked rows by cell position: 2 is CardID, 4 is
                                // MemName and 5 is Mobile, following the designer column order.
                                if (bool.Parse(row.Cells[0].EditedFormattedValue.ToString()))
                                {
                                    members.Add(new ModelMember()
                                    {
                                        CardID = row.Cells[2].Value.ToString(),
                                        Name = row.Cells[4].Value.ToString(),
                                        Mobile = row.Cells[5].Value.ToString()
                                    });
                                }
                            }

                            if (members.Count == 0)
                            {
                                CustomMessageBox.Show("短信群发请先勾选会员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            var formNotification = new FormMessageBulk(members);
                            formNotification.Tag = "SendGroupMsg";
                            FormMain.Jump(formNotification);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Dispatches on the link's Name. The two point-reset links are set up in the designer, and
        /// the other names fall through to empty branches or nothing.
        /// </summary>
        private void lnkRechargeCount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel btn = (LinkLabel)sender;
            switch (btn.Name)
            {
                case "linkLabel_Check1":  //选择当前页
                    if (dataGridView.Rows.Count > 0)
                    {
                        for (int i = 0; i < dataGridView.Rows.Count; i++)
                        {
                            dataGridView.Rows[i].Cells[0].Value = true;
                        }
                    }
                    break;
                case "linkLabel_Check2":   //反选
                    if (dataGridView.Rows.Count > 0)
                    {
                        for (int i = 0; i < dataGridView.Rows.Count; i++)
                        {
                            // EditedFormattedValue gives the shown state, including an uncommitted
                            // click, so every row is flipped to its opposite.
                            if ((bool)dataGridView.Rows[i].Cells[0].EditedFormattedValue)
                            {
                                dataGridView.Rows[i].Cells[0].Value = false;
                            }
                            else
                            {
                                dataGridView.Rows[i].Cells[0].Value = true;
                            }

                        }
                    }
                    break;

                case "likAllDelete":   //全部删除
                    break;

                case "likAllRecharge":   //全部充值
                    break;

                case "lnkRechargeCount":   //全部次数
                    break;

                case "linkLabel_PointDel":  //会员积分清零
                    {
                        if (dataGridView.Rows.Count > 0)
                        {
                            string str = "";
                            MemberService service = new MemberService();
                            for (int i = 0; i < dataGridView.Rows.Count; i++)
                            {
                                // Reads the committed cell Value. BindDataGridView sets it to
                                // false on every row, which keeps the bool cast valid.
                                if ((bool)dataGridView.Rows[i].Cells[0].Value)
                                {
                                    str = str + dataGridView.Rows[i].Cells[1].Value + ",";
                                }
                            }
                            if (str.Length <= 0)
                            {
                                CustomMessageBox.Show("请勾选会员操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            DialogResult ok = MessageBox.Show("您确定要清除勾选的会员积分么?此操作不可恢复.\n注意:会员积分清零操作是对\"已勾选的会员\".", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                            if (ok == DialogResult.No)
                            {
                                return;
                            }
                            // The trailing comma is dropped. Checked IDs 12 and 15 are sent as
                            // "12,15".
                            service.UpdateZeroAll(str.Substring(0, str.Length - 1));
                            CustomMessageBox.Show("会员积分清零成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            LoadDataGridView();
                            // The split leaves an empty last element, so Length - 1 is the number
                            // of members reset.
                            string[] strArray = str.Split(new char[] { ',' });

                            var syslog = new SysLogService();
                            syslog.Add(new ModelSysLog(LoginUser.Current, "批量积分清零", DbOperation.Delete
                                , string.Format("共" + (strArray.Length - 1) + "个会员积分被清零!")
                                , System.DateTime.Now));
                        }
                    }
                    break;

                case "linkLabel_AllDelPoint":          //全部积分清零
                    {
                        // An empty grid blocks this action, although UpdateZeroAll() is called
                        // without the current filter.
                        if (dataGridView.Rows.Count > 0)
                        {
                            MemberService service = new MemberService();
                            DialogResult answer = MessageBox.Show("您确定要清除所有的会员积分么?此操作不可恢复.\n注意:会员积分清零操作是对\"所有的会员\".", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                            if (answer == DialogResult.No)
                            {
                                return;
                            }
                            service.UpdateZeroAll();
                            CustomMessageBox.Show("所有会员积分清零成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            LoadDataGridView();
                            var syslog = new SysLogService();
                            syslog.Add(new ModelSysLog(LoginUser.Current, "全部积分清零", DbOperation.Delete
                                , string.Format("所有会员积分被清零!")
                                , System.DateTime.Now));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Every context-menu action first reloads the selected card by card number to read its
        /// expiry settings, then dispatches on the menu item's Name.
        /// </summary>
        private void toolStripMenuItem_ChangeCard_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem btn = (ToolStripMenuItem)sender;
            if (dataGridView.SelectedRows.Count == 0)
            {
                return;
            }
            DataGridViewRow row = this.dataGridView.SelectedRows[0];
            int memId = int.Parse(row.Cells[1].Value.ToString());
            string cardId = row.Cells[2].Value.ToString();

            //有效期检测
            MemberService service = new MemberService();
            // Assumes the card still exists. Rows[0] supplies ispast and PastTime.
            DataTable table = service.GetList(" cardid='" + cardId.Replace("'", "''") + "'").Tables[0];
            var ispast = int.Parse(table.Rows[0]["ispast"].ToString());
            DateTime dt = (DateTime)table.Rows[0]["PastTime"];
            switch (btn.Name)
            {
                case "ToolStripMenuItem_Edit":
                    LoadMemberInfo();
                    break;

                case "toolStripMenuItem_ChangePwd":   //修改会员密码
                    // A card is treated as expired only when ispast is 1 and PastTime is now or
                    // earlier. With ispast 0, the date is ignored. Edit, delete, loss/lock and the
                    // two report views skip this check.
                    if (ispast == 1 && dt <= System.DateTime.Now)
                    {
                        CustomMessageBox.Show("对不起,此会员卡有效期限已过,无法进行修改密码.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        FormChangePassword changePassword = new FormChangePassword();
                        changePassword.CurrentMemID = memId;
                        changePassword.ShowDialog();
                    }
                    break;

                case "toolStripMenuItem_Delete":
                    // Delete asks for its own confirmation and needs exactly one selected row,
                    // which the right-click handler guarantees.
                    this.Delete();
                    break;

                case "ToolStripMenuItem_Recharge":  //储值卡充值
                    if (ispast == 1 && dt <= System.DateTime.Now)
                    {
                        CustomMessageBox.Show("对不起,此会员卡有效期限已过,无法进行充值.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        // Top-up and count recharge open inside the main window through
                        // FormMain.Jump instead of as modal dialogs, so no refresh callback is
                        // attached.
                        FormRechargeMoney recharge = new FormRechargeMoney(cardId);
                        recharge.Tag = "CardRecharge";
                        FormMain.Jump(recharge);
                    }
                    return;

                case "ToolStripMenuItem_RechargeCount": //计次卡计次
                    if (ispast == 1 && dt <= System.DateTime.Now)
                    {
                        CustomMessageBox.Show("对不起,此会员卡有效期限已过,无法进行充次操作.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        FormRechargeCounting rechargeCounting = new FormRechargeCounting(cardId);
                        rechargeCounting.Tag = "CardRechargeTimes";
                        FormMain.Jump(rechargeCounting);
                    }
                    return;

                case "ToolStripMenuItem_LossLock":      //挂失/锁定
                    FormMemOther other = new FormMemOther();
                    other.MemListRefresh += LoadDataGridView;
                    // OtherType 1 opens the shared FormMemOther in loss/lock mode, and 2 below
                    // opens it for transfer. Both reload the list through MemListRefresh.
                    other.OtherType = 1;
                    other.MemInfo = new MemberService().GetModel(cardId);
                    other.ShowDialog();
                    break;

                case "ToolStripMenuItem_Transfer":     //会员卡转账
                    if (ispast == 1 && dt <= System.DateTime.Now)
                    {
                        CustomMessageBox.Show("对不起,此会员卡有效期限已过,无法进行转账.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        FormMemOther t = new FormMemOther();
                        t.MemListRefresh += LoadDataGridView;
                        t.OtherType = 2;
                        t.MemInfo = new MemberService().GetModel(cardId);
                        t.ShowDialog();
                    }
                    break;

                case "ToolStripMenuItem_Order":      //会员消费
                    if (ispast == 1 && dt <= System.DateTime.Now)
                    {
                        CustomMessageBox.Show("对不起,此会员卡有效期限已过,无法进行消费.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        FormCommodityConsumption consumption = new FormCommodityConsumption(cardId);
                        consumption.Tag = "CommodityConsumption";
                        FormMain.Jump(consumption);
                    }
                    break;

                case "toolStripMenuItem_RechargeLog":    //查看充值记录
                    {
                        FormRechargeReport RechargeReport = new FormRechargeReport(cardId);
                        RechargeReport.Tag = "RechargeReport";
                        FormMain.Jump(RechargeReport);
                    }
                    break;

                case "ToolStripMenuItem_OrderLog":       //查看消费记录
                    {
                        FormMemberConsumptionReport memberConsumptionReport = new FormMemberConsumptionReport(cardId);
                        memberConsumptionReport.Tag = "MemberConsumptionReport";
                        FormMain.Jump(memberConsumptionReport);
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows a save dialog and returns the chosen path, or an empty string if cancelled.
        /// btnExportExcel_Click relies on that empty string.
        /// </summary>
        private string OpenFileDialog(string title, string filter, string defaultName)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string str = defaultName;
            // Keeps only the text after the last dot. "a.b.xls" becomes "xls", while a name
            // without a dot, like the one passed in, is used unchanged.
            int num = str.LastIndexOf(".") + 1;
            if (num > 0)
            {
                str = str.Substring(num, str.Length - num);
            }
            saveFileDialog.Title = "导出到" + title;
            saveFileDialog.FileName = str;
            saveFileDialog.Filter = filter;
            DialogResult dialogResult = saveFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                return saveFileDialog.FileName;
            }
            return "";
        }

        private void tbMemberKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Full-width digits U+FF10–U+FF19 are turned into ASCII digits by subtracting 65248.
            // Full-width 1 (65297) becomes 49, which is '1'.
            if (e.KeyChar >= (char)65296 && e.KeyChar <= (char)65305)
            {
                e.KeyChar = (char)(e.KeyChar - (char)65248);
            }
        }
        /// <summary>
        /// Zero-based page shown in the grid. LoadDataGridView sets it and BindPager reads it.
        /// </summary>
        int pageIndex = 0;
        /// <summary>
        /// Filled by reference from MemberService.GetList with the total number of matches.
        /// </summary>
        int recordCount = 0;
        private void btnQuery_Click(object sender, EventArgs e)
        {

            LoadDataGridView();
        }

        private void query_Name_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the keyword box runs the same query as the button, starting again from the
            // first page.
            if (e.KeyCode == Keys.Enter)
            {
                this.LoadDataGridView();
            }
        }

        private void pager_EventPaging(Controls.PagingEventArgs e)
        {
            // The pager passes the page the user picked, and the current filters are applied to
            // it.
            LoadDataGridView(e.PageIndex);
        }
    }
}
