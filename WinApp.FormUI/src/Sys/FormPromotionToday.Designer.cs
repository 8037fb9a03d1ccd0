namespace WinApp.FormUI.Sys
{
    partial class FormPromotionToday
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new WinApp.Forms.IMTabControl();
            this.tabPage_Money = new System.Windows.Forms.TabPage();
            this.tabPage_Order = new System.Windows.Forms.TabPage();
            this.alButton1 = new WinApp.Forms.IMButton();
            this.alButton2 = new WinApp.Forms.IMButton();
            this.btnCancel = new WinApp.Forms.IMButton();
            this.label_Msg = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Money);
            this.tabControl1.Controls.Add(this.tabPage_Order);
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 20);
            this.tabControl1.Location = new System.Drawing.Point(8, 38);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(9, 0);
            this.tabControl1.PageBorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(482, 211);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage_Money
            // 
            this.tabPage_Money.AutoScroll = true;
            this.tabPage_Money.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_Money.Location = new System.Drawing.Point(4, 24);
            this.tabPage_Money.Name = "tabPage_Money";
            this.tabPage_Money.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Money.Size = new System.Drawing.Size(474, 183);
            this.tabPage_Money.TabIndex = 1;
            this.tabPage_Money.Text = "充值优惠活动重复项";
            // 
            // tabPage_Order
            // 
            this.tabPage_Order.AutoScroll = true;
            this.tabPage_Order.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_Order.Location = new System.Drawing.Point(4, 24);
            this.tabPage_Order.Name = "tabPage_Order";
            this.tabPage_Order.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Order.Size = new System.Drawing.Size(465, 223);
            this.tabPage_Order.TabIndex = 0;
            this.tabPage_Order.Text = "消费优惠活动重复项";
            // 
            // alButton1
            // 
            this.alButton1.BackColor = System.Drawing.Color.LightBlue;
            this.alButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.alButton1.Location = new System.Drawing.Point(277, 367);
            this.alButton1.Name = "alButton1";
            this.alButton1.Size = new System.Drawing.Size(75, 23);
            this.alButton1.TabIndex = 7;
            this.alButton1.TabStop = false;
            this.alButton1.Text = "关闭(Esc)";
            this.alButton1.UseVisualStyleBackColor = false;
            this.alButton1.Click += new System.EventHandler(this.alButton1_Click);
            // 
            // alButton2
            // 
            this.alButton2.BackColor = System.Drawing.Color.LightBlue;
            this.alButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.alButton2.Location = new System.Drawing.Point(115, 367);
            this.alButton2.Name = "alButton2";
            this.alButton2.Size = new System.Drawing.Size(75, 23);
            this.alButton2.TabIndex = 6;
            this.alButton2.TabStop = false;
            this.alButton2.Text = "确定";
            this.alButton2.UseVisualStyleBackColor = false;
            this.alButton2.Click += new System.EventHandler(this.alButton2_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.LightBlue;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(196, 367);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.alButton1_Click);
            // 
            // label_Msg
            // 
            this.label_Msg.AutoSize = true;
            this.label_Msg.BackColor = System.Drawing.Color.Transparent;
            this.label_Msg.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Msg.ForeColor = System.Drawing.Color.Red;
            this.label_Msg.Location = new System.Drawing.Point(10, 252);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(467, 102);
            this.label_Msg.TabIndex = 10;
            this.label_Msg.Text = "温馨提示:如果您看到此窗口,那么就意味着今天是一个特殊的日子,因为您设置的优惠\r\n活动在今天,发生了重合(冲突),当一天有多款优惠活动时,系统将无法做出自动判断,\r\n多款优惠活动的累加会造成意想不到的错误,所以您必须从以下的选择框中选择一个作为\r\n今天的首选.\r\n关于此设置您可以在\"系统设置→活动设置→今日优惠\"中做出修改.\r\n关于优惠活动重合造成的原因以及影响,请参见帮助文档\"优惠活动设置\".";
            // 
            // FormPromotionToday
            // 
            this.ClientSize = new System.Drawing.Size(495, 401);
            this.Controls.Add(this.label_Msg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.alButton1);
            this.Controls.Add(this.alButton2);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPromotionToday";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "今日优惠";
            this.Load += new System.EventHandler(this.PromotionsToday_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.alButton2, 0);
            this.Controls.SetChildIndex(this.alButton1, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label_Msg, 0);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinApp.Forms.IMTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Order;
        private System.Windows.Forms.TabPage tabPage_Money;
        private WinApp.Forms.IMButton alButton1;
        private WinApp.Forms.IMButton alButton2;
        private WinApp.Forms.IMButton btnCancel;
        private System.Windows.Forms.Label label_Msg;
    }
}
