/*
 * Builds the main window's menus and opens feature windows from them; each item is enabled only
 * when the logged-in operator has the privilege named after that window's class. The constructor
 * stores itself in a static field so that the static Jump can own every window it opens. It then
 * shows the operator name and follows later LoginUser changes, fills the five menus, and finally
 * hides any top-level menu left with no items. LoginUser.Current must be set before construction,
 * because the menu builders read its privileges.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using WinApp.FormUI.Report;

namespace WinApp.FormUI
{
    /// <summary>
    /// 主窗口：菜单按操作员权限打开各功能窗口
    /// </summary>
    public class FormMain : FormSkin
    {
        private static FormMain instance;

        public FormMain()
        {
            // This is set before anything else so that Jump, which the menus and the Shown handler
            // call, has an owner window.
            instance = this;
            InitializeComponent();
            this.Icon = WinApp.OEM.License.AppIcon;
            LoginUser.UpdateEvent += new LoginUser.UpdateEventHandler(LoginUser_UpdateEvent);
            // Called directly so the status bar shows the operator who is already logged in,
            // rather than waiting for the next UpdateEvent.
            LoginUser_UpdateEvent(LoginUser.Current);
            InitMembershipMenu();
            InitPaymentMenu();
            InitReportMenu();
            InitInventoryMenu();
            InitSystemMenu();
            // This runs after all the Init methods. A menu stays visible if it has any item, even
            // when every item is disabled.
            foreach (ToolStripMenuItem menu in menuStrip.Items)
            {
                menu.Visible = menu.DropDownItems.Count > 0;
            }
        }

        /// <summary>
        /// 会员管理
        /// </summary>
        private void InitMembershipMenu()
        {
            AddForm<Membership.FormMemberList>(menuMembership, "会员列表", "MemberList");
            AddForm<Membership.FormRegister>(menuMembership, "会员登记", "MemberRegister");
            AddForm<Membership.FormRechargeMoney>(menuMembership, "储值卡充值", "CardRecharge");
        }

        /// <summary>
        /// 收银消费与积分
        /// </summary>
        private void InitPaymentMenu()
        {
            AddForm<Payment.FormCommodityConsumption>(menuPayment, "商品消费", "CommodityConsumption");
            AddForm<Payment.FormCountingConsumption>(menuPayment, "计次消费", "CountingConsumption");
            AddForm<Payment.FormTimingConsumption>(menuPayment, "计时消费", "TimingConsumption");
            AddForm<Payment.FormConsumptionHistory>(menuPayment, "消费记录", "ConsumptionHistory");
            AddForm<AdPoint.FormAdPointHandling>(menuPayment, "会员加减积分", "AdPointHandling");
            AddForm<AdPoint.FormAdPoint2Cash>(menuPayment, "积分返现", "AdPoint2Cash");
        }

        /// <summary>
        /// 统计报表
        /// </summary>
        private void InitReportMenu()
        {
            AddForm<FormOverallReport>(menuReport, "综合统计报表", "OverallReport");
            AddForm<FormMemberConsumptionReport>(menuReport, "会员消费统计", "MemberConsumptionReport");
            AddForm<FormCommoditySalesReport>(menuReport, "商品销售统计", "CommoditySalesReport");
            AddForm<FormCountingConsumptionReport>(menuReport, "计次消费统计", "CountingConsumptionReport");
            AddForm<FormAdPoint2CashReport>(menuReport, "积分返现统计", "AdPoint2CashReport");
            AddForm<FormRegisterCommissionReport>(menuReport, "员工办卡提成统计", "RegisterCommissionReport");
            AddForm<FormSalesCommissionReport>(menuReport, "员工销售提成统计", "SalesCommissionReport");
            // 首页：综合统计（只统计当前操作员）嵌在主窗口中
            if (LoginUser.Current.HasPrivilege(typeof(FormOverallReport).Name))
            {
                // TopLevel must be false before a Form can be added to Controls. This is the only
                // window embedded in the main window rather than opened through Jump, and it uses
                // the same privilege key as its menu item.
                FormOverallReport home = new FormOverallReport { InHomePage = true, TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill, Tag = "OverallReport" };
                this.Controls.Add(home);
                // BringToFront puts the Fill-docked report at the front of the z-order, so it
                // docks last and takes only the space left by the menu and status strips.
                home.BringToFront();
                home.Show();
            }
        }

        /// <summary>
        /// 商品管理与短信平台
        /// </summary>
        private void InitInventoryMenu()
        {
            AddForm<Inventory.FormCommodityList>(menuInventory, "商品列表", "FormCommodityList");
            AddForm<Inventory.FormCommodity>(menuInventory, "商品登记", "FormCommodity");
            AddForm<Inventory.FormCommodityClass>(menuInventory, "商品分类", "FormCommodityClass");
            AddForm<VAS.FormMessageAccount>(menuInventory, "短信帐号设置", "FormMessageAccount");
        }

        /// <summary>
        /// 系统设置
        /// </summary>
        private void InitSystemMenu()
        {
            AddForm<Sys.FormStoreParams>(menuSystem, "基本信息", "StoreParams");
            AddForm<Sys.FormAdvancedParams>(menuSystem, "系统设置", "AdvancedParams");
            AddForm<Sys.FormCustomField>(menuSystem, "自定义字段", "CustomField");
            AddForm<Sys.FormPromotionSetting>(menuSystem, "优惠活动设置", "PromotionSetting");
            AddForm<Sys.FormRemindSetting>(menuSystem, "新增提醒", "RemindSetting");
            // This item is not gated by a privilege. Each click loads today's reminders afresh
            // into a new view-only board.
            AddMenuItem(menuSystem, "今日提醒", (s, e) => Jump(new Sys.FormRemindBoard { Data = Sys.Remind.GetTodayReminds(), ShowRemindType = (int)Sys.FormRemindType.OnlyView }));
            AddForm<Sys.FormStaffMain>(menuSystem, "员工管理", "StaffMain");
            AddForm<Sys.FormChangePassword>(menuSystem, "修改密码", "ChangePassword");
            // 登录时显示今日提醒
            this.Shown += (s, e) => { if (SysConfig.Reminding.AutoDisplay) Jump(new Sys.FormRemindBoard { Data = Sys.Remind.GetTodayReminds(), ShowRemindType = (int)Sys.FormRemindType.AfterLogin }); };
            AddMenuItem(menuSystem, "锁定屏幕(Ctrl+F12)", (s, e) => ProcessHotkey("1"));
            AddMenuItem(menuSystem, "退出系统", (s, e) => this.Close());
        }

        /// <summary>
        /// 打开功能窗口，所属窗口为主窗口；FormSkin 的 Show 隐藏(new)而非重写 Form.Show，经 FormSkin 引用调用才检查权限
        /// </summary>
        public static void Jump(Form form)
        {
            // Forms that aren't FormSkin are shown directly, with the main window as owner and
            // without the FormSkin check.
            FormSkin skin = form as FormSkin;
            if (skin != null)
            {
                skin.Show(instance);
            }
            else
            {
                form.Show(instance);
            }
        }

        /// <summary>
        /// 添加功能窗口菜单，权限键为窗口类名
        /// </summary>
        private void AddForm<T>(ToolStripMenuItem menu, string text, string tag) where T : Form, new()
        {
            // Each click creates a new instance. Tag carries the short key while the privilege key
            // is the class name: FormMemberList gets Tag "MemberList" but is checked as
            // "FormMemberList".
            ToolStripMenuItem item = AddMenuItem(menu, text, (s, e) => Jump(new T() { Tag = tag }));
            item.Enabled = LoginUser.Current.HasPrivilege(typeof(T).Name);
        }

        private static ToolStripMenuItem AddMenuItem(ToolStripMenuItem menu, string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += click;
            menu.DropDownItems.Add(item);
            return item;
        }

        private void LoginUser_UpdateEvent(ModelUser u)
        {
            // A null operator clears the label instead of throwing.
            lblOperator.Text = u == null ? "" : "操作员:" + u.Name;
        }

        /// <summary>
        /// 关闭主窗口时由退出窗口选择备份、退出或继续使用
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only Application.Exit gets past this handler. Every other close, including the 退出系统
            // menu item, is cancelled and hands the choice to FormExit.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }
            // The cast to Form calls Form.Show, so any Show that FormExit's own class hides is
            // skipped. FormExit is shown modeless and owned by the main window.
            e.Cancel = true;
            ((Form)new FormExit()).Show(this);
        }

        private MenuStrip menuStrip;
        private ToolStripMenuItem menuMembership;
        private ToolStripMenuItem menuPayment;
        private ToolStripMenuItem menuReport;
        private ToolStripMenuItem menuInventory;
        private ToolStripMenuItem menuSystem;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblOperator;

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.menuMembership = new ToolStripMenuItem();
            this.menuPayment = new ToolStripMenuItem();
            this.menuReport = new ToolStripMenuItem();
            this.menuInventory = new ToolStripMenuItem();
            this.menuSystem = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.lblOperator = new ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.menuMembership, this.menuPayment, this.menuReport, this.menuInventory, this.menuSystem });
            this.menuStrip.Name = "menuStrip";
            this.menuMembership.Name = "menuMembership";
            this.menuMembership.Text = "会员管理(&M)";
            this.menuPayment.Name = "menuPayment";
            this.menuPayment.Text = "收银消费(&C)";
            this.menuReport.Name = "menuReport";
            this.menuReport.Text = "统计报表(&R)";
            this.menuInventory.Name = "menuInventory";
            this.menuInventory.Text = "商品管理(&G)";
            this.menuSystem.Name = "menuSystem";
            this.menuSystem.Text = "系统(&S)";
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.lblOperator });
            this.statusStrip.Name = "statusStrip";
            this.lblOperator.Name = "lblOperator";
            this.ClientSize = new Size(1000, 680);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = WinApp.OEM.License.VersionName + " 会员管理系统";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
