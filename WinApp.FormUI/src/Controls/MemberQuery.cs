/*
 * A TextBox that looks members up through its own ComboGrid. When the control is created at run
 * time, it loads the member table and matches typed text by prefix against the CardId, Mobile,
 * CardmianID and Name columns. A chosen row's CardId is written back into this box. Each time the
 * grid writes a new value, OnTextChanged raises MemberFound with the trimmed text and then clears
 * the grid's SelectedRow, so later typing does not raise it again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using iMS.AppCore;
using Fx.Common;

namespace WinApp.FormUI.Controls
{
    public class MemberQuery : TextBox
    {
        private int rowCount = 9999;
        /// <summary>
        /// Holds the IsScanning value until the grid is created in OnCreateControl, which copies it
        /// across.
        /// </summary>
        private bool isScanning;
        [Browsable(true), Description("是否是扫描卡号"), Category("杂项")]
        public bool IsScanning
        {
            get
            {
                return this.comboGrid != null ? this.comboGrid.IsScanning : this.isScanning;
            }
            set
            {
                this.isScanning = value;
                if (this.comboGrid != null) this.comboGrid.IsScanning = value;
            }
        }

        [Browsable(true), Category("杂项"), Description("最大显示下拉Grid中的行数")]
        public int RowCount
        {
            get
            {
                return this.rowCount;
            }
            set
            {
                this.rowCount = value;
            }
        }



        protected override ImeMode ImeModeBase
        {
            get
            {
                // Always reports IME On; a value assigned here goes to the base but is not
                // returned by this getter.
                return ImeMode.On;
            }
            set
            {
                base.ImeModeBase = value;
            }
        }

        ///<summary>
        /// 显示查询网格，必须结合键盘事件使用，在查询文本框按回车 
        /// </summary>
        public void ShowQueryGrid()
        {
            // The grid exists only after OnCreateControl has run at run time, so calling this
            // earlier throws.
            this.comboGrid.ShowGrid(this);
        }

        ComboGrid comboGrid;
        DataTableAdapter adapter;
        ExtractRule rule;

        public MemberQuery()
        {
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Nothing is loaded in the designer, so the data service and the grid only run at run
            // time.
            if (DesignMode) return;            

            // The member table is loaded once, when the control is created.
            this.adapter = new DataTableAdapter(this.GetMember());
            this.adapter.SetKeyColumns("CardId");
            this.adapter.SetKeyColumns("Mobile");
            this.adapter.SetKeyColumns("CardmianID");
            this.adapter.SetKeyColumns("Name");


            this.rule = new ExtractRule();
            // A committed row writes its CardId back into this box.
            this.rule.Add("CardId", this);

            this.comboGrid = new ComboGrid();
            // A null RenderTo keeps Auto placement under this box.
            this.comboGrid.RenderTo = null;
            this.comboGrid.IsScanning = this.isScanning;


            this.comboGrid.AddListen(this, this.rule, this.adapter);

            this.comboGrid.AddDisplayColumn("CardID", "会员卡号");
            this.comboGrid.AddDisplayColumn("Name", "会员姓名");
            this.comboGrid.AddDisplayColumn("Mobile", "手机号码");
            this.comboGrid.AddDisplayColumn("LevelName", "会员等级");
            this.comboGrid.AddDisplayColumn("TotalMoney", "累计消费");
        }

        

        private DataTable GetMember()
        {
            // Filter passed to MemberService.GetList; only the first table of the result is used.
            string strWhere = "CardID <> '0' ";
            iMS.AppCore.MemberService ms = new MemberService();
            return ms.GetList(strWhere).Tables[0]; 
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Before the control is created there is no grid, so text changes are ignored.
            if (this.comboGrid == null) return;

            DataGridViewRow row = this.comboGrid.SelectedRow;
            // No selected row means the text was typed rather than written by the grid.
            // MemberCard.Clear() runs, and no member is reported.
            if (row == null)
            {
                MemberCard.Clear();
                return;
            }

            string memberCard = this.Text.Trim();

            // MemberFound is raised only when the grid has a selected row and the text is not
            // blank.
            if (MemberFound != null && !memberCard.IsNullOrEmptry())
            {
                this.MemberFound(memberCard);
            }

            if (!string.IsNullOrEmpty(memberCard))
            {
                // Clearing the row makes the next edit count as typed input again.
                this.comboGrid.SelectedRow = null;
            }
        }

        /// <summary>
        /// Called with the trimmed card text each time the grid writes a new value into this box.
        /// </summary>
        public Action<string> MemberFound;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件生成代码

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MemberQuery
            // 
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Size = new System.Drawing.Size(130, 21);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
