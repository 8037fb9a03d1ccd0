/*
 * Lets staff start a timed session for the member chosen in the search control, list sessions page
 * by page with filters, end a running session, and hand an ended one to the quick-consumption form
 * for payment. Load fills the three combo boxes and then the first page. Every later change goes
 * through LoadDataGridView, which rebuilds the grid from OrderTimingService.GetList using the
 * shared criteria string and currentPage, then passes those values and the returned recordCount to
 * the pager. Session state is kept in the database: State 0 is running and 1 is ended, and the
 * action link column reads that state to decide what a click does. A search resets both the
 * criteria and the page, while paging changes only the page.
 */
using Data.Entity;
using Fx.Common;
using iMS.AppCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WinApp.FormUI.Controls;
using WinApp.Forms;

namespace WinApp.FormUI.Payment
{
    /// <summary>
    /// Front-desk screen that starts, ends and lists timed sessions for the member picked in
    /// memberSearch1, and sends finished sessions to checkout.
    /// </summary>
    public class FormTimingConsumption : FormMemberDemand
    {
        /// <summary>
        /// Rows per page. LoadDataGridView and BindPager each pass the literal 20, and the pager's
        /// page count is only right while that size matches what GetList fetches.
        /// </summary>
        private const int pageSize = 20;

        /// <summary>
        /// Owns the context menu strip, so Dispose releases it along with the form.
        /// </summary>
        private IContainer components = null;

        private DataGridView dataGridView;

        private IMButton btnStartTime;

        private Pager pager;

        private Label lblSearchCard;

        private TextBox txtSerachCard;

        private IMButton btnSerach;

        /// <summary>
        /// Walk-in token input. OnMemberUpdate enables it only for walk-in members, and
        /// btnStartTime_Click stores its text as the session's CardID.
        /// </summary>
        private TextBox txtTemporary;

        private Label label4;

        private Label label1;

        /// <summary>
        /// Service picker. Its first entry is a placeholder that ValidateControls rejects by index.
        /// </summary>
        private ComboBox cbTimingService;

        private IMGroupBox imGroupBox1;

        private IMGroupBox imGroupBox2;

        private Label label5;

        private Label label6;

        private ComboBox cbConsumptionType;

        private ComboBox cbConsumptionState;

        /// <summary>
        /// Opened only from dataGridView_CellMouseClick on a right-click over a data row.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;

        private ToolStripMenuItem toolStripMenuItem_Delete;

        private IMGroupBox imGroupBox3;

        private MemberSearch memberSearch1;

        /// <summary>
        /// Hidden id column at cell index 0, which CellClick and the delete handler parse to find
        /// the record.
        /// </summary>
        private DataGridViewTextBoxColumn Column8;

        private DataGridViewTextBoxColumn CardType;

        private DataGridViewTextBoxColumn TimingService;

        private DataGridViewTextBoxColumn MemberName;

        private DataGridViewTextBoxColumn Column1;

        private DataGridViewTextBoxColumn Column2;

        private DataGridViewTextBoxColumn Column4;

        private DataGridViewTextBoxColumn Column3;

        private DataGridViewTextBoxColumn Detail;

        /// <summary>
        /// Action link column at cell index 9. It shows 结束计时 for a running session and 转到结算 for an
        /// ended one, and CellClick acts only on clicks here.
        /// </summary>
        private DataGridViewLinkColumn Column6;

        /// <summary>
        /// Hidden order code column, filled from OrderCode.
        /// </summary>
        private DataGridViewTextBoxColumn Column9;

        /// <summary>
        /// Hidden column holding the raw CardType code, 0 or 1.
        /// </summary>
        private DataGridViewTextBoxColumn Column10;

        /// <summary>
        /// Every filter is appended as " and ...", so the criteria must always start with an
        /// always-true clause.
        /// </summary>
        private string criteria = " 1=1 ";

        /// <summary>
        /// Page index sent to GetList and to the pager. pager_Paging sets it and each search resets
        /// it to 0.
        /// </summary>
        private int currentPage = 0;

        /// <summary>
        /// Passed by ref to GetList on each load, which is where the pager's total comes from.
        /// </summary>
        private int recordCount = 0;

        public FormTimingConsumption()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the member search docked at the top, the start-session group, and the list
        /// group with its filters, grid and pager. The twelve grid columns are added in the order
        /// that LoadDataGridView's cell arrays follow, so adding or moving a column means changing
        /// both places.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle linkStyle = new DataGridViewCellStyle();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.toolStripMenuItem_Delete = new ToolStripMenuItem();
            this.imGroupBox3 = new IMGroupBox();
            this.memberSearch1 = new MemberSearch();
            this.imGroupBox2 = new IMGroupBox();
            this.cbConsumptionState = new ComboBox();
            this.label6 = new Label();
            this.pager = new Pager();
            this.cbConsumptionType = new ComboBox();
            this.label5 = new Label();
            this.btnSerach = new IMButton();
            this.lblSearchCard = new Label();
            this.dataGridView = new DataGridView();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.CardType = new DataGridViewTextBoxColumn();
            this.TimingService = new DataGridViewTextBoxColumn();
            this.MemberName = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Detail = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewLinkColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.txtSerachCard = new TextBox();
            this.imGroupBox1 = new IMGroupBox();
            this.txtTemporary = new TextBox();
            this.cbTimingService = new ComboBox();
            this.label1 = new Label();
            this.label4 = new Label();
            this.btnStartTime = new IMButton();
            this.contextMenuStrip.SuspendLayout();
            this.imGroupBox3.SuspendLayout();
            this.imGroupBox2.SuspendLayout();
            ((ISupportInitialize)this.dataGridView).BeginInit();
            this.imGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // contextMenuStrip
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripMenuItem_Delete
            });
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(149, 26);
            // toolStripMenuItem_Delete
            this.toolStripMenuItem_Delete.Name = "toolStripMenuItem_Delete";
            this.toolStripMenuItem_Delete.Size = new Size(148, 22);
            this.toolStripMenuItem_Delete.Text = "删除计时消费";
            this.toolStripMenuItem_Delete.Click += new EventHandler(this.toolStripMenuItem_Delete_Click);
            // imGroupBox3
            this.imGroupBox3.BorderColor = Color.FromArgb(127, 157, 185);
            this.imGroupBox3.Controls.Add(this.memberSearch1);
            this.imGroupBox3.Dock = DockStyle.Top;
            this.imGroupBox3.Location = new Point(0, 0);
            this.imGroupBox3.Name = "imGroupBox3";
            this.imGroupBox3.Size = new Size(792, 117);
            this.imGroupBox3.TabIndex = 1008;
            this.imGroupBox3.TabStop = false;
            // memberSearch1
            this.memberSearch1.Dock = DockStyle.Fill;
            this.memberSearch1.EnableFIT = true;
            this.memberSearch1.IsScanning = false;
            this.memberSearch1.Location = new Point(3, 17);
            this.memberSearch1.Margin = new Padding(0);
            this.memberSearch1.Name = "memberSearch1";
            this.memberSearch1.RowCount = 9999;
            this.memberSearch1.Size = new Size(786, 97);
            this.memberSearch1.TabIndex = 0;
            // imGroupBox2
            this.imGroupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.imGroupBox2.BorderColor = Color.FromArgb(127, 157, 185);
            this.imGroupBox2.Controls.Add(this.cbConsumptionState);
            this.imGroupBox2.Controls.Add(this.label6);
            this.imGroupBox2.Controls.Add(this.pager);
            this.imGroupBox2.Controls.Add(this.cbConsumptionType);
            this.imGroupBox2.Controls.Add(this.label5);
            this.imGroupBox2.Controls.Add(this.btnSerach);
            this.imGroupBox2.Controls.Add(this.lblSearchCard);
            this.imGroupBox2.Controls.Add(this.dataGridView);
            this.imGroupBox2.Controls.Add(this.txtSerachCard);
            this.imGroupBox2.Location = new Point(0, 241);
            this.imGroupBox2.Name = "imGroupBox2";
            this.imGroupBox2.Size = new Size(792, 273);
            this.imGroupBox2.TabIndex = 1007;
            this.imGroupBox2.TabStop = false;
            // cbConsumptionState
            this.cbConsumptionState.BackColor = SystemColors.Window;
            this.cbConsumptionState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbConsumptionState.FlatStyle = FlatStyle.Flat;
            this.cbConsumptionState.FormattingEnabled = true;
            this.cbConsumptionState.Location = new Point(579, 21);
            this.cbConsumptionState.Name = "cbConsumptionState";
            this.cbConsumptionState.Size = new Size(121, 20);
            this.cbConsumptionState.TabIndex = 28;
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point(514, 25);
            this.label6.Name = "label6";
            this.label6.Size = new Size(59, 12);
            this.label6.TabIndex = 27;
            this.label6.Text = "消费状态:";
            // pager
            this.pager.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pager.BackColor = Color.Transparent;
            this.pager.CurrentPage = 0;
            this.pager.Location = new Point(172, 242);
            this.pager.Name = "pager";
            this.pager.PageCount = 0;
            this.pager.PagerWidth = 500;
            this.pager.PageSize = 10;
            this.pager.RecordCount = 0;
            this.pager.Size = new Size(514, 30);
            this.pager.TabIndex = 21;
            this.pager.EventPaging += new PagingEventHandler(this.pager_Paging);
            // cbConsumptionType
            this.cbConsumptionType.BackColor = SystemColors.Window;
            this.cbConsumptionType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbConsumptionType.FlatStyle = FlatStyle.Flat;
            this.cbConsumptionType.FormattingEnabled = true;
            this.cbConsumptionType.Location = new Point(360, 21);
            this.cbConsumptionType.Name = "cbConsumptionType";
            this.cbConsumptionType.Size = new Size(121, 20);
            this.cbConsumptionType.TabIndex = 26;
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(295, 25);
            this.label5.Name = "label5";
            this.label5.Size = new Size(59, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "消费类型:";
            // btnSerach
            this.btnSerach.Location = new Point(727, 21);
            this.btnSerach.Name = "btnSerach";
            this.btnSerach.Radius = 4;
            this.btnSerach.Size = new Size(62, 23);
            this.btnSerach.TabIndex = 24;
            this.btnSerach.TabStop = false;
            this.btnSerach.Text = "查  询";
            this.btnSerach.UseVisualStyleBackColor = false;
            this.btnSerach.Click += new EventHandler(this.btnSerach_Click);
            // lblSearchCard
            this.lblSearchCard.AutoSize = true;
            this.lblSearchCard.BackColor = Color.Transparent;
            this.lblSearchCard.Location = new Point(47, 25);
            this.lblSearchCard.Name = "lblSearchCard";
            this.lblSearchCard.Size = new Size(65, 12);
            this.lblSearchCard.TabIndex = 22;
            this.lblSearchCard.Text = "卡号/令牌:";
            // dataGridView
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = Color.White;
            this.dataGridView.BorderStyle = BorderStyle.None;
            this.dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("NSimSun", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            headerStyle.ForeColor = Color.Black;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            this.dataGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView.ColumnHeadersHeight = 25;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Column8,
                this.CardType,
                this.TimingService,
                this.MemberName,
                this.Column1,
                this.Column2,
                this.Column4,
                this.Column3,
                this.Detail,
                this.Column6,
                this.Column9,
                this.Column10
            });
            this.dataGridView.Location = new Point(2, 56);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 25;
            this.dataGridView.ScrollBars = ScrollBars.Vertical;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new Size(789, 180);
            this.dataGridView.TabIndex = 9;
            this.dataGridView.CellClick += new DataGridViewCellEventHandler(this.dataGridView_List_CellClick);
            this.dataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
            // Column8
            this.Column8.HeaderText = "id";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            // CardType
            this.CardType.FillWeight = 5.20541f;
            this.CardType.HeaderText = "消费类型";
            this.CardType.MinimumWidth = 60;
            this.CardType.Name = "CardType";
            this.CardType.ReadOnly = true;
            // TimingService
            this.TimingService.FillWeight = 5.20541f;
            this.TimingService.HeaderText = "计时服务";
            this.TimingService.Name = "TimingService";
            this.TimingService.ReadOnly = true;
            // MemberName
            this.MemberName.FillWeight = 5.20541f;
            this.MemberName.HeaderText = "会员姓名";
            this.MemberName.Name = "MemberName";
            this.MemberName.ReadOnly = true;
            // Column1
            this.Column1.FillWeight = 5.20541f;
            this.Column1.HeaderText = "卡号/令牌";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // Column2
            this.Column2.FillWeight = 5.20541f;
            this.Column2.HeaderText = "开始时间";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // Column4
            this.Column4.FillWeight = 5.20541f;
            this.Column4.HeaderText = "结束时间";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // Column3
            this.Column3.FillWeight = 5.20541f;
            this.Column3.HeaderText = "消费状态";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // Detail
            this.Detail.FillWeight = 22.95299f;
            this.Detail.HeaderText = "消费详情";
            this.Detail.Name = "Detail";
            this.Detail.ReadOnly = true;
            // Column6
            linkStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            linkStyle.Font = new Font("SimSun", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.Column6.DefaultCellStyle = linkStyle;
            this.Column6.FillWeight = 40.60914f;
            this.Column6.HeaderText = "操  作";
            this.Column6.LinkColor = Color.Red;
            this.Column6.MinimumWidth = 80;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = DataGridViewTriState.True;
            this.Column6.SortMode = DataGridViewColumnSortMode.Automatic;
            // Column9
            this.Column9.HeaderText = "单号";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Visible = false;
            // Column10
            this.Column10.HeaderText = "单据类型";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Visible = false;
            // txtSerachCard
            this.txtSerachCard.Location = new Point(118, 22);
            this.txtSerachCard.Name = "txtSerachCard";
            this.txtSerachCard.Size = new Size(151, 21);
            this.txtSerachCard.TabIndex = 23;
            this.txtSerachCard.KeyDown += new KeyEventHandler(this.txtSerachCard_KeyDown);
            this.txtSerachCard.KeyPress += new KeyPressEventHandler(this.txtSerachCard_KeyPress);
            // imGroupBox1
            this.imGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.imGroupBox1.BorderColor = Color.FromArgb(127, 157, 185);
            this.imGroupBox1.Controls.Add(this.txtTemporary);
            this.imGroupBox1.Controls.Add(this.cbTimingService);
            this.imGroupBox1.Controls.Add(this.label1);
            this.imGroupBox1.Controls.Add(this.label4);
            this.imGroupBox1.Controls.Add(this.btnStartTime);
            this.imGroupBox1.Location = new Point(0, 110);
            this.imGroupBox1.Name = "imGroupBox1";
            this.imGroupBox1.Size = new Size(792, 125);
            this.imGroupBox1.TabIndex = 1006;
            this.imGroupBox1.TabStop = false;
            // txtTemporary
            this.txtTemporary.BackColor = Color.White;
            this.txtTemporary.Enabled = false;
            this.txtTemporary.Location = new Point(118, 20);
            this.txtTemporary.Name = "txtTemporary";
            this.txtTemporary.Size = new Size(151, 21);
            this.txtTemporary.TabIndex = 1002;
            this.txtTemporary.KeyPress += new KeyPressEventHandler(this.txtSerachCard_KeyPress);
            // cbTimingService
            this.cbTimingService.BackColor = Color.White;
            this.cbTimingService.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTimingService.FlatStyle = FlatStyle.Popup;
            this.cbTimingService.FormattingEnabled = true;
            this.cbTimingService.Location = new Point(118, 56);
            this.cbTimingService.Name = "cbTimingService";
            this.cbTimingService.Size = new Size(151, 20);
            this.cbTimingService.TabIndex = 1005;
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(52, 60);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 12);
            this.label1.TabIndex = 1004;
            this.label1.Text = "计时服务:";
            // label4
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(52, 23);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 12);
            this.label4.TabIndex = 1003;
            this.label4.Text = "散客令牌:";
            // btnStartTime
            this.btnStartTime.Location = new Point(118, 87);
            this.btnStartTime.Name = "btnStartTime";
            this.btnStartTime.Radius = 4;
            this.btnStartTime.Size = new Size(75, 23);
            this.btnStartTime.TabIndex = 10;
            this.btnStartTime.TabStop = false;
            this.btnStartTime.Text = "消费开始";
            this.btnStartTime.UseVisualStyleBackColor = false;
            this.btnStartTime.Click += new EventHandler(this.btnStartTime_Click);
            // FormTimingConsumption
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(792, 517);
            this.Controls.Add(this.imGroupBox3);
            this.Controls.Add(this.imGroupBox2);
            this.Controls.Add(this.imGroupBox1);
            this.Font = new Font("NSimSun", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTimingConsumption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "计时消费";
            this.Load += new EventHandler(this.FormTimingConsumption_Load);
            this.contextMenuStrip.ResumeLayout(false);
            this.imGroupBox3.ResumeLayout(false);
            this.imGroupBox2.ResumeLayout(false);
            this.imGroupBox2.PerformLayout();
            ((ISupportInitialize)this.dataGridView).EndInit();
            this.imGroupBox1.ResumeLayout(false);
            this.imGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Replaces the designer weights. The visible weights sum to 100 (8 × 10 + 20), so Detail
        /// gets about a fifth of the grid width and each other column about a tenth.
        /// </summary>
        private void FormatDataGridView()
        {
            // Called once at load from InitializeControls. The hidden columns keep their designer
            // weights, but invisible columns take no width.
            this.CardType.FillWeight = 10f;
            this.TimingService.FillWeight = 10f;
            this.MemberName.FillWeight = 10f;
            this.Column1.FillWeight = 10f;
            this.Column2.FillWeight = 10f;
            this.Column4.FillWeight = 10f;
            this.Column3.FillWeight = 10f;
            this.Detail.FillWeight = 20f;
            this.Column6.FillWeight = 10f;
        }

        /// <summary>
        /// The token box is enabled only for walk-in (FIT) members. For anyone else it is cleared,
        /// so a token typed earlier cannot carry over to a card member.
        /// </summary>
        protected override void OnMemberUpdate()
        {
            // A null member is handled the same way as a card member: the token box is disabled
            // and emptied.
            if (this.member != null && this.member.IsFIT)
            {
                this.txtTemporary.Enabled = true;
                // Select and Focus put the caret in the token box so the token can be entered
                // right away.
                this.txtTemporary.Select();
                this.txtTemporary.Focus();
                return;

            }
            this.txtTemporary.Enabled = false;
            this.txtTemporary.Clear();
        }

        private void FormTimingConsumption_Load(object sender, EventArgs e)
        {
            // The combo boxes are filled before the first grid load, which runs with the initial
            // criteria and page 0.
            this.InitializeControls();
            this.LoadDataGridView();
            this.memberSearch1.NextInputControl = this.txtTemporary;
        }

        private bool ValidateControls()
        {
            // Must come first, because every later check reads this.member.
            if (this.member == null)
            {
                CustomMessageBox.Show("请先刷卡选择会员，再计时消费!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Because of Trim, a token made only of spaces counts as empty and is rejected.
            if (this.member.IsFIT && string.IsNullOrEmpty(this.txtTemporary.Text.Trim()))
            {
                CustomMessageBox.Show("散客消费请'输入散客令牌'!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (this.member != null && this.member.Expired)
            {
                CustomMessageBox.Show("对不起,此会员卡有效期限已过,无法进行消费.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // A result of -1 from Exists is treated as "this token or card already has a running
            // session".
            if (this.member.IsFIT && new OrderTimingService().Exists(this.txtTemporary.Text) == -1)
            {
                CustomMessageBox.Show("该散客令牌已经在计时消费了.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Card members are checked by their card ID rather than a token, which matches the
            // CardID stored for them when a session starts.
            if (!this.member.IsFIT && new OrderTimingService().Exists(this.member.CardID) == -1)
            {
                CustomMessageBox.Show("该会员已经在计时消费了.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Index 0 is the "---请选择---" placeholder that LoadTimingService puts first.
            if (this.cbTimingService.SelectedIndex == 0)
            {
                MessageBox.Show("请选择计时服务项目.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        private void btnStartTime_Click(object sender, EventArgs e)
        {
            // Nothing is saved when any check fails. Passing validation also guarantees that
            // member is non-null for the lines below.
            if (!this.ValidateControls())
            {
                return;
            }
            ModelOrderTime modelOrderTime = new ModelOrderTime();
            modelOrderTime.OrderCode = DateTime.Now.ToString("yyMMddhhssmmff");
            if (this.member.IsFIT)
            {
                // The walk-in token is stored in CardID, so the card-number search and the
                // running-session check cover tokens the same way they cover cards.
                modelOrderTime.CardID = this.txtTemporary.Text;
                modelOrderTime.CardName = "";
                // CardType 1 means walk-in and 0 means member. The grid text and the type filter
                // use the same codes.
                modelOrderTime.CardType = 1;
            }
            else
            {
                modelOrderTime.CardID = this.member.CardID;
                modelOrderTime.CardName = this.member.Name;
                modelOrderTime.CardType = 0;
            }
            // SelectedValue is the service ID key from LoadTimingService. Validation has already
            // ruled out the placeholder key 0.
            modelOrderTime.ServiceID = Convert.ToInt32(this.cbTimingService.SelectedValue);
            // Formatting and re-parsing drops the fractional seconds. Start and end times are both
            // whole seconds, so durations come out in whole seconds.
            modelOrderTime.MarchTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // State 0 means running and 1 means ended. The grid, the action link and the state
            // filter all use these codes.
            modelOrderTime.State = 0;
            // The logged-in user is recorded as the one who started the session. Ending it records
            // the OutID and OutName of whoever ends it.
            modelOrderTime.StartID = LoginUser.Current.ID;
            modelOrderTime.StartName = LoginUser.Current.Name;
            // CreateTime keeps the full clock value, unlike MarchTime, which is cut to whole
            // seconds.
            modelOrderTime.CreateTime = DateTime.Now;
            try
            {
                // If Add throws, its message is shown and the grid is left as it was.
                new OrderTimingService().Add(modelOrderTime);
                this.recordCount++;
                this.LoadDataGridView();
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void LoadDataGridView()
        {
            // Rows are added one at a time rather than data-bound, so the old rows have to be
            // removed first.
            this.dataGridView.Rows.Clear();
            // Only the first table of the returned DataSet is read. The criteria string is passed
            // as it stands, and 20 together with currentPage select which slice comes back.
            DataSet list = new OrderTimingService().GetList(20, this.currentPage, ref this.recordCount, new string[]
            {
                this.criteria
            });
            foreach (DataRow dataRow in list.Tables[0].Rows)
            {
                // Stays empty for running sessions, so their detail cell is blank until the
                // session ends.
                string arg = string.Empty;
                if (dataRow["State"].ToString() == "1")
                {
                    // OutTime is only read for ended sessions, since a running one may have none.
                    // For example, 1h 2m 3s shows as "消费时长:1小时 2分钟 3秒".
                    TimeSpan timeSpan = Convert.ToDateTime(dataRow["OutTime"]) - Convert.ToDateTime(dataRow["MarchTime"]);
                    arg = string.Concat(new object[]
                    {
                        "消费时长:",
                        timeSpan.Hours,
                        "小时 ",
                        timeSpan.Minutes,
                        "分钟 ",
                        timeSpan.Seconds,
                        "秒"
                    });
                }
                // Cell order must match the column order. Index 0 holds the hidden id and index 9
                // holds the action link that CellClick tests for.
                this.dataGridView.Rows.Add(new object[]
                {
                    dataRow["ID"],
                    Convert.ToInt32(dataRow["CardType"]) == 1 ? "散客消费" : "会员消费",
                    dataRow["ServiceName"],
                    Convert.ToInt32(dataRow["CardType"]) == 1 ? "散客" : dataRow["CardName"],
                    dataRow["CardID"],
                    Convert.ToDateTime(dataRow["MarchTime"]).Format(),
                    dataRow["OutTime"] == DBNull.Value ? string.Empty : Convert.ToDateTime(dataRow["OutTime"]).Format(),
                    dataRow["State"].ToString() == "0" ? "正在消费" : "消费结束",
                    arg,
                    dataRow["State"].ToString() == "0" ? "结束计时" : "转到结算",
                    dataRow["OrderCode"],
                    dataRow["CardType"]
                });
            }
            // Selecting the first row gives the delete handler a SelectedRows[0] to read right
            // after a reload.
            if (this.dataGridView.Rows.Count != 0)
            {
                this.dataGridView.Rows[0].Selected = true;
            }
            // The pager is rebound after every load so that its total follows the recordCount that
            // GetList has just set.
            this.BindPager();
        }

        private void BindPager()
        {
            // Overrides the designer's PageSize of 10 so it agrees with the 20 rows per page
            // requested from GetList.
            this.pager.PageSize = 20;
            // The pager shows the same page index that was used for the query.
            this.pager.CurrentPage = this.currentPage;
            this.pager.RecordCount = this.recordCount;
            this.pager.PagerBind();
        }

        private void pager_Paging(PagingEventArgs args)
        {
            // Only the page changes. The criteria from the last search are kept, so paging stays
            // within the filtered results.
            this.currentPage = args.PageIndex;
            this.LoadDataGridView();
            // Focus goes back to the grid after the pager click.
            this.dataGridView.Focus();
        }

        private void dataGridView_List_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            // Only clicks on the action link column (index 9) of a data row are handled. RowIndex
            // -1 is the header.
            if (columnIndex != 9 || e.RowIndex < 0)
            {
                return;
            }
            // Under Mono a click on the link column does not select its row first.
            int id = int.Parse(this.dataGridView.Rows[e.RowIndex].Cells[0].Value.ToString());
            // The record is fetched fresh by id instead of being read from the row, so the choice
            // below uses the stored state even if the grid is out of date.
            ModelOrderTime model = new OrderTimingService().GetModel(id);
            // A running session is ended here. An ended one goes to checkout instead.
            if (model.State == 0)
            {
                // The end time is cut to whole seconds like the start time, so the duration shown
                // in the grid has no fractional part.
                model.OutTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                model.OutID = LoginUser.Current.ID;
                model.OutName = LoginUser.Current.Name;
                // State 1 turns this row's link into the checkout link on the next load.
                model.State = 1;
                // If Update returns false, no message is shown and the grid is not reloaded.
                if (new OrderTimingService().Update(model))
                {
                    CustomMessageBox.Show("已结束计时!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.LoadDataGridView();
                    return;
                }
            }
            else
            {
                // The ended record is handed to the checkout form, which opens through
                // FormMain.Jump.
                FormQuickConsumption formQuickConsumption = new FormQuickConsumption(model);
                formQuickConsumption.Tag = "FastConsumption";
                FormMain.Jump(formQuickConsumption);
                // The record is deleted only when checkout reports Payed, so an unpaid session
                // stays in the list.
                formQuickConsumption.Payed += delegate(bool b)
                {
                    // id is captured from the clicked row, so the delete targets that session even
                    // if the grid was reloaded in the meantime.
                    new OrderTimingService().Delete(id);
                    this.LoadDataGridView();
                };
            }
        }

        private void btnSerach_Click(object sender, EventArgs e)
        {
            // Rebuilt from scratch on each search so filters from an earlier search do not pile
            // up.
            this.criteria = "1=1";
            // Goes back to the first page, because the old page index may lie past the end of the
            // new result set.
            this.currentPage = 0;
            this.dataGridView.Rows.Clear();
            if (this.txtSerachCard.Text.Trim() != "")
            {
                // Doubling single quotes keeps the typed text inside the SQL string literal.
                this.criteria = this.criteria + " and CardID like '%" + this.txtSerachCard.Text.Trim().Replace("'", "''") + "%'";
            }
            // Index 0 is the placeholder with key -1, meaning no filter on this field.
            if (this.cbConsumptionType.SelectedIndex != 0)
            {
                // SelectedValue is the dictionary key (0 or 1) converted to int, so only a number
                // is put into the SQL text.
                this.criteria = this.criteria + " and CardType = " + Convert.ToInt32(this.cbConsumptionType.SelectedValue);
            }
            if (this.cbConsumptionState.SelectedIndex != 0)
            {
                // For example, choosing 正在消费 with no card text gives the criteria "1=1 and State =
                // 0".
                this.criteria = this.criteria + " and State = " + Convert.ToInt32(this.cbConsumptionState.SelectedValue);
            }
            this.LoadDataGridView();
        }

        /// <summary>
        /// Full-width digits (U+FF10 to U+FF19) are shifted down by 0xFEE0 to ASCII. For example,
        /// '０' 0xFF10 becomes '0' 0x30. The token box uses this handler too.
        /// </summary>
        private void txtSerachCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '０' && e.KeyChar <= '９')
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }

        private void InitializeControls()
        {
            // Called once from Load, before the first grid load.
            this.LoadTimingService();
            this.LoadConsumptionType();
            this.LoadConsumptionState();
            this.FormatDataGridView();
        }

        private void LoadConsumptionType()
        {
            // The old binding is cleared first so the list can be rebound from scratch.
            this.cbConsumptionType.DataSource = null;
            // Keys 0 and 1 are the CardType codes that btnStartTime_Click stores. The search skips
            // index 0 by position, so the placeholder key -1 never reaches the SQL.
            Dictionary<int, string> dataSource = new Dictionary<int, string>
            {
                {
                    -1,
                    "---请选择---"
                },
                {
                    0,
                    "会员消费"
                },
                {
                    1,
                    "散客消费"
                }
            };
            // A Dictionary is not a list, so it is wrapped in a BindingSource. DisplayMember then
            // shows each pair's Value and ValueMember makes SelectedValue its Key.
            this.cbConsumptionType.DataSource = new BindingSource
            {
                DataSource = dataSource
            };
            this.cbConsumptionType.DisplayMember = "Value";
            this.cbConsumptionType.ValueMember = "Key";
        }

        private void LoadConsumptionState()
        {
            this.cbConsumptionState.DataSource = null;
            // Keys 0 and 1 are the State codes for running and ended sessions, the same codes used
            // by the grid and the action link.
            Dictionary<int, string> dataSource = new Dictionary<int, string>
            {
                {
                    -1,
                    "---请选择---"
                },
                {
                    0,
                    "正在消费"
                },
                {
                    1,
                    "消费结束"
                }
            };
            this.cbConsumptionState.DataSource = new BindingSource
            {
                DataSource = dataSource
            };
            this.cbConsumptionState.DisplayMember = "Value";
            this.cbConsumptionState.ValueMember = "Key";
        }
        /// <summary>
        /// A service with ID 0, or two rows with the same ID, would make Dictionary.Add throw an
        /// ArgumentException, because key 0 is already the placeholder.
        /// </summary>
        private void LoadTimingService()
        {
            this.cbTimingService.DataSource = null;
            Dictionary<int, string> dictionary = new Dictionary<int, string>();
            // The placeholder sits at index 0, which is what ValidateControls tests.
            dictionary.Add(0, "---请选择---");
            foreach (DataRow dataRow in new TimingServiceService().GetList().Rows)
            {
                // Each service's ID becomes the key that btnStartTime_Click saves as ServiceID,
                // and its name becomes the text shown.
                dictionary.Add(Convert.ToInt32(dataRow["ID"]), dataRow["ServiceName"].ToString());
            }
            this.cbTimingService.DataSource = new BindingSource
            {
                DataSource = dictionary
            };
            this.cbTimingService.ValueMember = "Key";
            this.cbTimingService.DisplayMember = "Value";
        }

        /// <summary>
        /// Deletion cannot be undone. The menu only opens from a right-click on a data row, which
        /// selects that row first.
        /// </summary>
        private void toolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user chooses Yes.
            DialogResult dialogResult = MessageBox.Show("确定要删除吗?\n删除后将不可恢复!", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dialogResult == DialogResult.Yes)
            {
                // Cell 0 is the hidden id column of the row that the right-click selected.
                int id = int.Parse(this.dataGridView.SelectedRows[0].Cells[0].Value.ToString());
                new OrderTimingService().Delete(id);
                this.dataGridView.Rows.Clear();
                // The reload also refreshes the pager total.
                this.LoadDataGridView();
            }
        }

        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks give RowIndex -1 and are ignored before any row is indexed.
            if (e.RowIndex == -1)
            {
                return;
            }
            // Selecting on any click makes the right-click menu act on the row under the cursor.
            this.dataGridView.Rows[e.RowIndex].Selected = true;

            // A left click only selects the row. Only a right click opens the delete menu.
            if (e.Button == MouseButtons.Right)
            {
                // Cursor.Position is in screen coordinates, so it is converted to grid coordinates
                // for Show.
                Point location = this.dataGridView.PointToClient(Cursor.Position);
                this.contextMenuStrip.Show(this.dataGridView, location);
            }
        }

        private void txtSerachCard_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Return)
            {
                this.btnSerach_Click(this.btnSerach, EventArgs.Empty);
            }
        }
    }
}
