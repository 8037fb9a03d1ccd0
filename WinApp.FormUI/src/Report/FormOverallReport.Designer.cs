namespace WinApp.FormUI.Report
{
    partial class FormOverallReport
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
            this.cbMaster = new System.Windows.Forms.ComboBox();
            this.dateTimePicker_End = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dateTimePicker_Start = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new WinApp.Forms.IMButton();
            this.myGroupBox1 = new WinApp.Forms.IMGroupBox();
            this.btnPrint = new WinApp.Forms.IMButton();
            this.radioButton_Span = new System.Windows.Forms.RadioButton();
            this.radionButton_30Days = new System.Windows.Forms.RadioButton();
            this.radioButton_Month = new System.Windows.Forms.RadioButton();
            this.radioButton_Week = new System.Windows.Forms.RadioButton();
            this.radioButton_Yesterday = new System.Windows.Forms.RadioButton();
            this.radioButton_Today = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPoint_Voucher = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblPoint_YinL = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblTotalBankMoneys = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblBankSumMoneys = new System.Windows.Forms.Label();
            this.lblrec_InitMoney = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblrec_BackMoney = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblrec_banCount = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblRec_Bank = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.lblTotalMoneys = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.lblorder_cancel_cash = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lblorder_point_card = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.lblPoint_Cash = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lblPoint_YuE = new System.Windows.Forms.Label();
            this.lbl_order_count = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lbl_order_cancel = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lbl_order_point = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.lbl_pay_voucher = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lbl_pay_card = new System.Windows.Forms.Label();
            this.lbl_pay_cash = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lbl_pay_credit = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lbl_pay_lend = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lbl_pay_emptybill = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lblSumSellMoney = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lblRec_Money = new System.Windows.Forms.Label();
            this.lbl_GiveMoney = new System.Windows.Forms.Label();
            this.lblRec_Count = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblRec_Init = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblMSumMoneys = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblAddNumber = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblMaster = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imGroupBox1 = new WinApp.Forms.IMGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.myGroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbMaster
            // 
            this.cbMaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaster.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMaster.FormattingEnabled = true;
            this.cbMaster.Location = new System.Drawing.Point(105, 68);
            this.cbMaster.Name = "cbMaster";
            this.cbMaster.Size = new System.Drawing.Size(168, 20);
            this.cbMaster.TabIndex = 36;
            // 
            // dateTimePicker_End
            // 
            this.dateTimePicker_End.Checked = false;
            this.dateTimePicker_End.CustomFormat = "yyyy年M月d日";
            this.dateTimePicker_End.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_End.Location = new System.Drawing.Point(356, 40);
            this.dateTimePicker_End.Name = "dateTimePicker_End";
            this.dateTimePicker_End.Size = new System.Drawing.Size(134, 21);
            this.dateTimePicker_End.TabIndex = 35;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(330, 44);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 12);
            this.lblTo.TabIndex = 34;
            this.lblTo.Text = "至";
            // 
            // dateTimePicker_Start
            // 
            this.dateTimePicker_Start.Checked = false;
            this.dateTimePicker_Start.CustomFormat = "yyyy年M月d日";
            this.dateTimePicker_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_Start.Location = new System.Drawing.Point(185, 40);
            this.dateTimePicker_Start.Name = "dateTimePicker_Start";
            this.dateTimePicker_Start.Size = new System.Drawing.Size(139, 21);
            this.dateTimePicker_Start.TabIndex = 33;
            this.dateTimePicker_Start.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(533, 37);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Radius = 4;
            this.btnQuery.Size = new System.Drawing.Size(70, 24);
            this.btnQuery.TabIndex = 30;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "数据查询";
            this.btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.myGroupBox1.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.myGroupBox1.Controls.Add(this.btnPrint);
            this.myGroupBox1.Controls.Add(this.dateTimePicker_End);
            this.myGroupBox1.Controls.Add(this.cbMaster);
            this.myGroupBox1.Controls.Add(this.lblTo);
            this.myGroupBox1.Controls.Add(this.dateTimePicker_Start);
            this.myGroupBox1.Controls.Add(this.btnQuery);
            this.myGroupBox1.Controls.Add(this.radioButton_Span);
            this.myGroupBox1.Controls.Add(this.radionButton_30Days);
            this.myGroupBox1.Controls.Add(this.radioButton_Month);
            this.myGroupBox1.Controls.Add(this.radioButton_Week);
            this.myGroupBox1.Controls.Add(this.radioButton_Yesterday);
            this.myGroupBox1.Controls.Add(this.radioButton_Today);
            this.myGroupBox1.Controls.Add(this.label6);
            this.myGroupBox1.Controls.Add(this.label2);
            this.myGroupBox1.Location = new System.Drawing.Point(9, -1);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(692, 97);
            this.myGroupBox1.TabIndex = 1;
            this.myGroupBox1.TabStop = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(533, 64);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Radius = 4;
            this.btnPrint.Size = new System.Drawing.Size(70, 24);
            this.btnPrint.TabIndex = 39;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "导出打印";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // radioButton_Span
            // 
            this.radioButton_Span.AutoSize = true;
            this.radioButton_Span.Location = new System.Drawing.Point(105, 42);
            this.radioButton_Span.Name = "radioButton_Span";
            this.radioButton_Span.Size = new System.Drawing.Size(77, 16);
            this.radioButton_Span.TabIndex = 1;
            this.radioButton_Span.Text = "按时间段:";
            this.radioButton_Span.UseVisualStyleBackColor = true;
            this.radioButton_Span.CheckedChanged += new System.EventHandler(this.radioButton_Span_CheckedChanged);
            // 
            // radionButton_30Days
            // 
            this.radionButton_30Days.AutoSize = true;
            this.radionButton_30Days.Location = new System.Drawing.Point(435, 19);
            this.radionButton_30Days.Name = "radionButton_30Days";
            this.radionButton_30Days.Size = new System.Drawing.Size(59, 16);
            this.radionButton_30Days.TabIndex = 1;
            this.radionButton_30Days.TabStop = true;
            this.radionButton_30Days.Text = "近30天";
            this.radionButton_30Days.UseVisualStyleBackColor = true;
            // 
            // radioButton_Month
            // 
            this.radioButton_Month.AutoSize = true;
            this.radioButton_Month.Location = new System.Drawing.Point(351, 18);
            this.radioButton_Month.Name = "radioButton_Month";
            this.radioButton_Month.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Month.TabIndex = 1;
            this.radioButton_Month.TabStop = true;
            this.radioButton_Month.Text = "本月";
            this.radioButton_Month.UseVisualStyleBackColor = true;
            // 
            // radioButton_Week
            // 
            this.radioButton_Week.AutoSize = true;
            this.radioButton_Week.Location = new System.Drawing.Point(260, 19);
            this.radioButton_Week.Name = "radioButton_Week";
            this.radioButton_Week.Size = new System.Drawing.Size(59, 16);
            this.radioButton_Week.TabIndex = 1;
            this.radioButton_Week.TabStop = true;
            this.radioButton_Week.Text = "近一周";
            this.radioButton_Week.UseVisualStyleBackColor = true;
            // 
            // radioButton_Yesterday
            // 
            this.radioButton_Yesterday.AutoSize = true;
            this.radioButton_Yesterday.Location = new System.Drawing.Point(185, 19);
            this.radioButton_Yesterday.Name = "radioButton_Yesterday";
            this.radioButton_Yesterday.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Yesterday.TabIndex = 1;
            this.radioButton_Yesterday.TabStop = true;
            this.radioButton_Yesterday.Text = "昨天";
            this.radioButton_Yesterday.UseVisualStyleBackColor = true;
            // 
            // radioButton_Today
            // 
            this.radioButton_Today.AutoSize = true;
            this.radioButton_Today.Checked = true;
            this.radioButton_Today.Location = new System.Drawing.Point(105, 19);
            this.radioButton_Today.Name = "radioButton_Today";
            this.radioButton_Today.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Today.TabIndex = 1;
            this.radioButton_Today.TabStop = true;
            this.radioButton_Today.Text = "今天";
            this.radioButton_Today.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(44, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "按操作员:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "选择时间范围:";
            // 
            // lblPoint_Voucher
            // 
            this.lblPoint_Voucher.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPoint_Voucher.ForeColor = System.Drawing.Color.Red;
            this.lblPoint_Voucher.Location = new System.Drawing.Point(519, 318);
            this.lblPoint_Voucher.Name = "lblPoint_Voucher";
            this.lblPoint_Voucher.Size = new System.Drawing.Size(182, 20);
            this.lblPoint_Voucher.TabIndex = 84;
            this.lblPoint_Voucher.Text = "￥0.00";
            this.lblPoint_Voucher.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Location = new System.Drawing.Point(394, 318);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(126, 20);
            this.label27.TabIndex = 83;
            this.label27.Text = "代金券支付:";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPoint_YinL
            // 
            this.lblPoint_YinL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPoint_YinL.ForeColor = System.Drawing.Color.Red;
            this.lblPoint_YinL.Location = new System.Drawing.Point(257, 318);
            this.lblPoint_YinL.Name = "lblPoint_YinL";
            this.lblPoint_YinL.Size = new System.Drawing.Size(138, 20);
            this.lblPoint_YinL.TabIndex = 82;
            this.lblPoint_YinL.Text = "￥0.00";
            this.lblPoint_YinL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Location = new System.Drawing.Point(131, 318);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(127, 20);
            this.label23.TabIndex = 81;
            this.label23.Text = "银联支付:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.Location = new System.Drawing.Point(10, 449);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(691, 23);
            this.label20.TabIndex = 80;
            this.label20.Text = "综合银联总收入=银联充次收费、银联充值收费+银联消费收费";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalBankMoneys
            // 
            this.lblTotalBankMoneys.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalBankMoneys.ForeColor = System.Drawing.Color.Red;
            this.lblTotalBankMoneys.Location = new System.Drawing.Point(519, 408);
            this.lblTotalBankMoneys.Name = "lblTotalBankMoneys";
            this.lblTotalBankMoneys.Size = new System.Drawing.Size(182, 20);
            this.lblTotalBankMoneys.TabIndex = 79;
            this.lblTotalBankMoneys.Text = "￥0.00";
            this.lblTotalBankMoneys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label21.Location = new System.Drawing.Point(394, 408);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(126, 20);
            this.label21.TabIndex = 78;
            this.label21.Text = "综合银联总收入:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(394, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(127, 20);
            this.label8.TabIndex = 76;
            this.label8.Text = "会员银联总收入:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBankSumMoneys
            // 
            this.lblBankSumMoneys.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBankSumMoneys.ForeColor = System.Drawing.Color.Red;
            this.lblBankSumMoneys.Location = new System.Drawing.Point(519, 58);
            this.lblBankSumMoneys.Name = "lblBankSumMoneys";
            this.lblBankSumMoneys.Size = new System.Drawing.Size(182, 20);
            this.lblBankSumMoneys.TabIndex = 77;
            this.lblBankSumMoneys.Text = "￥0.00";
            this.lblBankSumMoneys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblrec_InitMoney
            // 
            this.lblrec_InitMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblrec_InitMoney.ForeColor = System.Drawing.Color.Red;
            this.lblrec_InitMoney.Location = new System.Drawing.Point(520, 77);
            this.lblrec_InitMoney.Name = "lblrec_InitMoney";
            this.lblrec_InitMoney.Size = new System.Drawing.Size(181, 20);
            this.lblrec_InitMoney.TabIndex = 75;
            this.lblrec_InitMoney.Text = "￥0.00";
            this.lblrec_InitMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.Location = new System.Drawing.Point(394, 77);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(127, 20);
            this.label19.TabIndex = 74;
            this.label19.Text = "初始余额:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblrec_BackMoney
            // 
            this.lblrec_BackMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblrec_BackMoney.ForeColor = System.Drawing.Color.Red;
            this.lblrec_BackMoney.Location = new System.Drawing.Point(520, 134);
            this.lblrec_BackMoney.Name = "lblrec_BackMoney";
            this.lblrec_BackMoney.Size = new System.Drawing.Size(181, 20);
            this.lblrec_BackMoney.TabIndex = 73;
            this.lblrec_BackMoney.Text = "￥0.00";
            this.lblrec_BackMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Location = new System.Drawing.Point(394, 134);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(127, 20);
            this.label17.TabIndex = 72;
            this.label17.Text = "扣款:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblrec_banCount
            // 
            this.lblrec_banCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblrec_banCount.ForeColor = System.Drawing.Color.Red;
            this.lblrec_banCount.Location = new System.Drawing.Point(520, 115);
            this.lblrec_banCount.Name = "lblrec_banCount";
            this.lblrec_banCount.Size = new System.Drawing.Size(181, 20);
            this.lblrec_banCount.TabIndex = 71;
            this.lblrec_banCount.Text = "￥0.00";
            this.lblrec_banCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(394, 115);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(127, 20);
            this.label11.TabIndex = 70;
            this.label11.Text = "银联充次:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRec_Bank
            // 
            this.lblRec_Bank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRec_Bank.ForeColor = System.Drawing.Color.Red;
            this.lblRec_Bank.Location = new System.Drawing.Point(520, 96);
            this.lblRec_Bank.Name = "lblRec_Bank";
            this.lblRec_Bank.Size = new System.Drawing.Size(181, 20);
            this.lblRec_Bank.TabIndex = 69;
            this.lblRec_Bank.Text = "￥0.00";
            this.lblRec_Bank.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(394, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(127, 20);
            this.label9.TabIndex = 68;
            this.label9.Text = "银联充值:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRemark
            // 
            this.lblRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRemark.Location = new System.Drawing.Point(130, 39);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(571, 20);
            this.lblRemark.TabIndex = 14;
            this.lblRemark.Text = "无";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point(9, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(122, 20);
            this.label10.TabIndex = 13;
            this.label10.Text = "会员现金总收入:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label54
            // 
            this.label54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label54.Location = new System.Drawing.Point(10, 427);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(691, 23);
            this.label54.TabIndex = 67;
            this.label54.Text = "综合现金总收入=开卡付费、初始余额、现金充值充次收入+消费现金支付金额+快速消费现金支付金额-退货现金退款";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalMoneys
            // 
            this.lblTotalMoneys.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalMoneys.ForeColor = System.Drawing.Color.Red;
            this.lblTotalMoneys.Location = new System.Drawing.Point(131, 408);
            this.lblTotalMoneys.Name = "lblTotalMoneys";
            this.lblTotalMoneys.Size = new System.Drawing.Size(264, 20);
            this.lblTotalMoneys.TabIndex = 66;
            this.lblTotalMoneys.Text = "￥0.00";
            this.lblTotalMoneys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label52
            // 
            this.label52.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label52.Location = new System.Drawing.Point(10, 408);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(122, 20);
            this.label52.TabIndex = 65;
            this.label52.Text = "综合现金总收入:";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblorder_cancel_cash
            // 
            this.lblorder_cancel_cash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblorder_cancel_cash.ForeColor = System.Drawing.Color.Red;
            this.lblorder_cancel_cash.Location = new System.Drawing.Point(519, 375);
            this.lblorder_cancel_cash.Name = "lblorder_cancel_cash";
            this.lblorder_cancel_cash.Size = new System.Drawing.Size(182, 20);
            this.lblorder_cancel_cash.TabIndex = 64;
            this.lblorder_cancel_cash.Text = "￥0.00";
            this.lblorder_cancel_cash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label37
            // 
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label37.Location = new System.Drawing.Point(394, 375);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(127, 20);
            this.label37.TabIndex = 63;
            this.label37.Text = "现金退款:";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblorder_point_card
            // 
            this.lblorder_point_card.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblorder_point_card.ForeColor = System.Drawing.Color.Red;
            this.lblorder_point_card.Location = new System.Drawing.Point(257, 375);
            this.lblorder_point_card.Name = "lblorder_point_card";
            this.lblorder_point_card.Size = new System.Drawing.Size(138, 20);
            this.lblorder_point_card.TabIndex = 62;
            this.lblorder_point_card.Text = "￥0.00";
            this.lblorder_point_card.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label51
            // 
            this.label51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label51.Location = new System.Drawing.Point(10, 337);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(122, 20);
            this.label51.TabIndex = 61;
            this.label51.Text = "计次消费总数量:";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPoint_Cash
            // 
            this.lblPoint_Cash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPoint_Cash.ForeColor = System.Drawing.Color.Red;
            this.lblPoint_Cash.Location = new System.Drawing.Point(519, 299);
            this.lblPoint_Cash.Name = "lblPoint_Cash";
            this.lblPoint_Cash.Size = new System.Drawing.Size(182, 20);
            this.lblPoint_Cash.TabIndex = 57;
            this.lblPoint_Cash.Text = "￥0.00";
            this.lblPoint_Cash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label40
            // 
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label40.Location = new System.Drawing.Point(394, 299);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(127, 20);
            this.label40.TabIndex = 56;
            this.label40.Text = "现金支付:";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPoint_YuE
            // 
            this.lblPoint_YuE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPoint_YuE.ForeColor = System.Drawing.Color.Red;
            this.lblPoint_YuE.Location = new System.Drawing.Point(257, 299);
            this.lblPoint_YuE.Name = "lblPoint_YuE";
            this.lblPoint_YuE.Size = new System.Drawing.Size(138, 20);
            this.lblPoint_YuE.TabIndex = 55;
            this.lblPoint_YuE.Text = "￥0.00";
            this.lblPoint_YuE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_order_count
            // 
            this.lbl_order_count.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_order_count.ForeColor = System.Drawing.Color.Red;
            this.lbl_order_count.Location = new System.Drawing.Point(131, 337);
            this.lbl_order_count.Name = "lbl_order_count";
            this.lbl_order_count.Size = new System.Drawing.Size(570, 20);
            this.lbl_order_count.TabIndex = 54;
            this.lbl_order_count.Text = "0次";
            this.lbl_order_count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label43
            // 
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label43.Location = new System.Drawing.Point(131, 299);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(127, 20);
            this.label43.TabIndex = 53;
            this.label43.Text = "余额支付:";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label44.Location = new System.Drawing.Point(10, 375);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(122, 20);
            this.label44.TabIndex = 52;
            this.label44.Text = "详细:";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label45
            // 
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label45.Location = new System.Drawing.Point(131, 375);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(127, 20);
            this.label45.TabIndex = 51;
            this.label45.Text = "储值卡退款:";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label46.Location = new System.Drawing.Point(10, 356);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(122, 20);
            this.label46.TabIndex = 50;
            this.label46.Text = "退货总金额:";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_order_cancel
            // 
            this.lbl_order_cancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_order_cancel.ForeColor = System.Drawing.Color.Red;
            this.lbl_order_cancel.Location = new System.Drawing.Point(131, 356);
            this.lbl_order_cancel.Name = "lbl_order_cancel";
            this.lbl_order_cancel.Size = new System.Drawing.Size(570, 20);
            this.lbl_order_cancel.TabIndex = 49;
            this.lbl_order_cancel.Text = "￥0.00元";
            this.lbl_order_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label48
            // 
            this.label48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label48.Location = new System.Drawing.Point(10, 299);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(122, 39);
            this.label48.TabIndex = 48;
            this.label48.Text = "详细:";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_order_point
            // 
            this.lbl_order_point.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_order_point.ForeColor = System.Drawing.Color.Red;
            this.lbl_order_point.Location = new System.Drawing.Point(131, 280);
            this.lbl_order_point.Name = "lbl_order_point";
            this.lbl_order_point.Size = new System.Drawing.Size(570, 20);
            this.lbl_order_point.TabIndex = 47;
            this.lbl_order_point.Text = "￥0.00";
            this.lbl_order_point.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label50.Location = new System.Drawing.Point(10, 280);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(122, 20);
            this.label50.TabIndex = 46;
            this.label50.Text = "快速消费总额:";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_pay_voucher
            // 
            this.lbl_pay_voucher.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_pay_voucher.ForeColor = System.Drawing.Color.Red;
            this.lbl_pay_voucher.Location = new System.Drawing.Point(519, 223);
            this.lbl_pay_voucher.Name = "lbl_pay_voucher";
            this.lbl_pay_voucher.Size = new System.Drawing.Size(182, 20);
            this.lbl_pay_voucher.TabIndex = 45;
            this.lbl_pay_voucher.Text = "￥0.00";
            this.lbl_pay_voucher.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label34.Location = new System.Drawing.Point(394, 223);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(126, 20);
            this.label34.TabIndex = 44;
            this.label34.Text = "代金券支付:";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_pay_card
            // 
            this.lbl_pay_card.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_pay_card.ForeColor = System.Drawing.Color.Red;
            this.lbl_pay_card.Location = new System.Drawing.Point(257, 223);
            this.lbl_pay_card.Name = "lbl_pay_card";
            this.lbl_pay_card.Size = new System.Drawing.Size(138, 20);
            this.lbl_pay_card.TabIndex = 43;
            this.lbl_pay_card.Text = "￥0.00";
            this.lbl_pay_card.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_pay_cash
            // 
            this.lbl_pay_cash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_pay_cash.ForeColor = System.Drawing.Color.Red;
            this.lbl_pay_cash.Location = new System.Drawing.Point(519, 204);
            this.lbl_pay_cash.Name = "lbl_pay_cash";
            this.lbl_pay_cash.Size = new System.Drawing.Size(182, 20);
            this.lbl_pay_cash.TabIndex = 42;
            this.lbl_pay_cash.Text = "￥0.00";
            this.lbl_pay_cash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Location = new System.Drawing.Point(394, 204);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(127, 20);
            this.label22.TabIndex = 41;
            this.label22.Text = "现金支付:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_pay_credit
            // 
            this.lbl_pay_credit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_pay_credit.ForeColor = System.Drawing.Color.Red;
            this.lbl_pay_credit.Location = new System.Drawing.Point(257, 204);
            this.lbl_pay_credit.Name = "lbl_pay_credit";
            this.lbl_pay_credit.Size = new System.Drawing.Size(138, 20);
            this.lbl_pay_credit.TabIndex = 40;
            this.lbl_pay_credit.Text = "￥0.00";
            this.lbl_pay_credit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Location = new System.Drawing.Point(131, 223);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(127, 20);
            this.label24.TabIndex = 39;
            this.label24.Text = "银联支付:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Location = new System.Drawing.Point(131, 204);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(127, 20);
            this.label25.TabIndex = 38;
            this.label25.Text = "余额支付:";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Location = new System.Drawing.Point(10, 261);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(122, 20);
            this.label26.TabIndex = 31;
            this.label26.Text = "挂账金额:";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_pay_lend
            // 
            this.lbl_pay_lend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_pay_lend.ForeColor = System.Drawing.Color.Red;
            this.lbl_pay_lend.Location = new System.Drawing.Point(131, 261);
            this.lbl_pay_lend.Name = "lbl_pay_lend";
            this.lbl_pay_lend.Size = new System.Drawing.Size(570, 20);
            this.lbl_pay_lend.TabIndex = 30;
            this.lbl_pay_lend.Text = "￥0.00";
            this.lbl_pay_lend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label28.Location = new System.Drawing.Point(10, 242);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(122, 20);
            this.label28.TabIndex = 29;
            this.label28.Text = "挂单总金额:";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_pay_emptybill
            // 
            this.lbl_pay_emptybill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_pay_emptybill.ForeColor = System.Drawing.Color.Red;
            this.lbl_pay_emptybill.Location = new System.Drawing.Point(131, 242);
            this.lbl_pay_emptybill.Name = "lbl_pay_emptybill";
            this.lbl_pay_emptybill.Size = new System.Drawing.Size(570, 20);
            this.lbl_pay_emptybill.TabIndex = 28;
            this.lbl_pay_emptybill.Text = "￥0.00";
            this.lbl_pay_emptybill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.Location = new System.Drawing.Point(10, 204);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(122, 39);
            this.label30.TabIndex = 27;
            this.label30.Text = "详细:";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSumSellMoney
            // 
            this.lblSumSellMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSumSellMoney.ForeColor = System.Drawing.Color.Red;
            this.lblSumSellMoney.Location = new System.Drawing.Point(131, 185);
            this.lblSumSellMoney.Name = "lblSumSellMoney";
            this.lblSumSellMoney.Size = new System.Drawing.Size(570, 20);
            this.lblSumSellMoney.TabIndex = 26;
            this.lblSumSellMoney.Text = "￥0.00";
            this.lblSumSellMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label32.Location = new System.Drawing.Point(10, 185);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(122, 20);
            this.label32.TabIndex = 25;
            this.label32.Text = "商品销售总金额:";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label33.Location = new System.Drawing.Point(10, 166);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(691, 20);
            this.label33.TabIndex = 24;
            this.label33.Text = "消费数据统计:";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRec_Money
            // 
            this.lblRec_Money.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRec_Money.ForeColor = System.Drawing.Color.Red;
            this.lblRec_Money.Location = new System.Drawing.Point(257, 96);
            this.lblRec_Money.Name = "lblRec_Money";
            this.lblRec_Money.Size = new System.Drawing.Size(138, 20);
            this.lblRec_Money.TabIndex = 23;
            this.lblRec_Money.Text = "￥0.00";
            this.lblRec_Money.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_GiveMoney
            // 
            this.lbl_GiveMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_GiveMoney.ForeColor = System.Drawing.Color.Red;
            this.lbl_GiveMoney.Location = new System.Drawing.Point(257, 134);
            this.lbl_GiveMoney.Name = "lbl_GiveMoney";
            this.lbl_GiveMoney.Size = new System.Drawing.Size(138, 20);
            this.lbl_GiveMoney.TabIndex = 22;
            this.lbl_GiveMoney.Text = "￥0.00";
            this.lbl_GiveMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRec_Count
            // 
            this.lblRec_Count.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRec_Count.ForeColor = System.Drawing.Color.Red;
            this.lblRec_Count.Location = new System.Drawing.Point(257, 115);
            this.lblRec_Count.Name = "lblRec_Count";
            this.lblRec_Count.Size = new System.Drawing.Size(138, 20);
            this.lblRec_Count.TabIndex = 22;
            this.lblRec_Count.Text = "￥0.00";
            this.lblRec_Count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(130, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(128, 20);
            this.label7.TabIndex = 21;
            this.label7.Text = "赠送金额:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Location = new System.Drawing.Point(130, 115);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(128, 20);
            this.label18.TabIndex = 21;
            this.label18.Text = "现金充次:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRec_Init
            // 
            this.lblRec_Init.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRec_Init.ForeColor = System.Drawing.Color.Red;
            this.lblRec_Init.Location = new System.Drawing.Point(257, 77);
            this.lblRec_Init.Name = "lblRec_Init";
            this.lblRec_Init.Size = new System.Drawing.Size(138, 20);
            this.lblRec_Init.TabIndex = 20;
            this.lblRec_Init.Text = "￥0.00";
            this.lblRec_Init.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Location = new System.Drawing.Point(130, 96);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(128, 20);
            this.label16.TabIndex = 19;
            this.label16.Text = "现金充值:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Location = new System.Drawing.Point(130, 77);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(128, 20);
            this.label14.TabIndex = 18;
            this.label14.Text = "开卡收费:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.Location = new System.Drawing.Point(9, 77);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(122, 77);
            this.label15.TabIndex = 17;
            this.label15.Text = "详细:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMSumMoneys
            // 
            this.lblMSumMoneys.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMSumMoneys.ForeColor = System.Drawing.Color.Red;
            this.lblMSumMoneys.Location = new System.Drawing.Point(130, 58);
            this.lblMSumMoneys.Name = "lblMSumMoneys";
            this.lblMSumMoneys.Size = new System.Drawing.Size(265, 20);
            this.lblMSumMoneys.TabIndex = 16;
            this.lblMSumMoneys.Text = "￥0.00";
            this.lblMSumMoneys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Location = new System.Drawing.Point(9, 39);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(122, 20);
            this.label13.TabIndex = 15;
            this.label13.Text = "详细:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAddNumber
            // 
            this.lblAddNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAddNumber.ForeColor = System.Drawing.Color.Red;
            this.lblAddNumber.Location = new System.Drawing.Point(130, 20);
            this.lblAddNumber.Name = "lblAddNumber";
            this.lblAddNumber.Size = new System.Drawing.Size(571, 20);
            this.lblAddNumber.TabIndex = 12;
            this.lblAddNumber.Text = "0名";
            this.lblAddNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(9, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 20);
            this.label4.TabIndex = 11;
            this.label4.Text = "新增会员数量:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Location = new System.Drawing.Point(9, 1);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(692, 20);
            this.label12.TabIndex = 10;
            this.label12.Text = "会员相关统计:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaster
            // 
            this.lblMaster.AutoSize = true;
            this.lblMaster.Location = new System.Drawing.Point(483, 127);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(0, 12);
            this.lblMaster.TabIndex = 5;
            this.lblMaster.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(87, 127);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(0, 12);
            this.lblTime.TabIndex = 4;
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(432, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "操作员:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "统计时间段:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imGroupBox1
            // 
            this.imGroupBox1.BorderColor = System.Drawing.Color.Transparent;
            this.imGroupBox1.Location = new System.Drawing.Point(6, 0);
            this.imGroupBox1.Name = "imGroupBox1";
            this.imGroupBox1.Size = new System.Drawing.Size(720, 150);
            this.imGroupBox1.TabIndex = 85;
            this.imGroupBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.myGroupBox1);
            this.panel1.Controls.Add(this.lblMaster);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblTime);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(6, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(706, 149);
            this.panel1.TabIndex = 86;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label50);
            this.panel2.Controls.Add(this.lbl_order_point);
            this.panel2.Controls.Add(this.lblPoint_Voucher);
            this.panel2.Controls.Add(this.lbl_pay_voucher);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.label48);
            this.panel2.Controls.Add(this.lblPoint_YinL);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.lbl_order_cancel);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.lbl_pay_card);
            this.panel2.Controls.Add(this.lblTotalBankMoneys);
            this.panel2.Controls.Add(this.label46);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.lbl_pay_cash);
            this.panel2.Controls.Add(this.label45);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label44);
            this.panel2.Controls.Add(this.lblBankSumMoneys);
            this.panel2.Controls.Add(this.lbl_pay_credit);
            this.panel2.Controls.Add(this.lblAddNumber);
            this.panel2.Controls.Add(this.label43);
            this.panel2.Controls.Add(this.lblrec_InitMoney);
            this.panel2.Controls.Add(this.label24);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.lbl_order_count);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.lblMSumMoneys);
            this.panel2.Controls.Add(this.lblPoint_YuE);
            this.panel2.Controls.Add(this.lblrec_BackMoney);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.label40);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.lbl_pay_lend);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.lblPoint_Cash);
            this.panel2.Controls.Add(this.lblrec_banCount);
            this.panel2.Controls.Add(this.label28);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.label51);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.lbl_pay_emptybill);
            this.panel2.Controls.Add(this.lblRec_Init);
            this.panel2.Controls.Add(this.lblorder_point_card);
            this.panel2.Controls.Add(this.lblRec_Bank);
            this.panel2.Controls.Add(this.label30);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.label37);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.lblSumSellMoney);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.lblorder_cancel_cash);
            this.panel2.Controls.Add(this.lblRemark);
            this.panel2.Controls.Add(this.label32);
            this.panel2.Controls.Add(this.lblRec_Count);
            this.panel2.Controls.Add(this.label52);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Controls.Add(this.lbl_GiveMoney);
            this.panel2.Controls.Add(this.lblTotalMoneys);
            this.panel2.Controls.Add(this.label54);
            this.panel2.Controls.Add(this.lblRec_Money);
            this.panel2.Location = new System.Drawing.Point(4, 159);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(707, 475);
            this.panel2.TabIndex = 87;
            // 
            // FormOverallReport
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(715, 635);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.imGroupBox1);
            this.Font = new System.Drawing.Font("NSimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOverallReport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "综合统计报表";
            this.Load += new System.EventHandler(this.FormOverallReport_Load);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private WinApp.Forms.IMButton btnQuery;
        private System.Windows.Forms.DateTimePicker dateTimePicker_End;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Start;
        private System.Windows.Forms.ComboBox cbMaster;
        private WinApp.Forms.IMGroupBox myGroupBox1;
        private System.Windows.Forms.RadioButton radioButton_Today;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButton_Span;
        private System.Windows.Forms.RadioButton radionButton_30Days;
        private System.Windows.Forms.RadioButton radioButton_Month;
        private System.Windows.Forms.RadioButton radioButton_Week;
        private System.Windows.Forms.RadioButton radioButton_Yesterday;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMaster;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblAddNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblMSumMoneys;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblRec_Money;
        private System.Windows.Forms.Label lblRec_Count;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblRec_Init;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblPoint_Cash;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lblPoint_YuE;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label lbl_order_cancel;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lbl_order_point;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lbl_pay_voucher;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lbl_pay_card;
        private System.Windows.Forms.Label lbl_pay_cash;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lbl_pay_credit;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lbl_pay_lend;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lbl_pay_emptybill;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblSumSellMoney;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblorder_cancel_cash;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblorder_point_card;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label lbl_order_count;
        private System.Windows.Forms.Label lblTotalMoneys;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label54;
        private WinApp.Forms.IMButton btnPrint;
        private System.Windows.Forms.Label lbl_GiveMoney;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblRec_Bank;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblrec_banCount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblrec_BackMoney;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblrec_InitMoney;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblBankSumMoneys;
        private System.Windows.Forms.Label lblTotalBankMoneys;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblPoint_Voucher;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblPoint_YinL;
        private System.Windows.Forms.Label label23;
        private WinApp.Forms.IMGroupBox imGroupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
