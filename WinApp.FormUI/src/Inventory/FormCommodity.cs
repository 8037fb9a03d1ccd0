/*
 * Adds or edits one item of goods, together with the custom fields defined for goods. The
 * constructor lays out a fixed column of labelled inputs through AddRow. Load appends a row for
 * each custom field, moves the buttons below them, then fills every box from either a new model or
 * the one stored under CurrentGoodsID. Save checks the inputs, copies them back into that same
 * model and gathers the custom values by field name. It then adds or updates through
 * CommodityService, raises GoodsListRefresh and closes. CurrentGoodsID must be set before the form
 * loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using iMS.AppCore;
using WinApp.FormUI.Helpers;

namespace WinApp.FormUI.Inventory
{
    /// <summary>
    /// 商品登记与修改：CurrentGoodsID 为0时新增商品，否则修改该商品
    /// </summary>
    public class FormCommodity : Form
    {
        /// <summary>
        /// 商品保存后刷新商品列表
        /// </summary>
        public event Action GoodsListRefresh;

        /// <summary>
        /// 要修改的商品ID，0为新增
        /// </summary>
        public int CurrentGoodsID { get; set; }

        private readonly CommodityService service = new CommodityService();
        private ModelCommodity model;
        //自定义字段：字段名 -> 输入框
        private readonly Dictionary<string, Control> customBoxes = new Dictionary<string, Control>();

        public FormCommodity()
        {
            InitializeComponent();
        }

        private void FormCommodity_Load(object sender, EventArgs e)
        {
            // The class list's index 0 is the "all" entry with value "0", which Save refuses as a
            // class.
            CommodityClassHelper.BindCommodityClass(cbClass, new CommodityClassService().GetListByCache().Tables[0]);
            cbGoodsType.SelectedIndex = 0;
            foreach (DataRow row in new CustomFieldService().GetList("Type=2"))
            {
                //选择项:下拉选择自定义字段定义的各项("|"分隔)
                Control box = row["FieldType"].ToString() == "select" ? new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList } : (Control)new TextBox();
                // Select-type fields list the "|"-separated choices from Info. All other field
                // types get a plain text box.
                if (box is ComboBox) ((ComboBox)box).Items.AddRange(row["Info"].ToString().Split('|'));
                // Keys are the stored field names. They are later used to read the goods row and
                // to build the hashtable that is saved.
                customBoxes.Add(row["Field"].ToString(), AddRow(row["FieldName"].ToString(), box));
            }
            // nextTop now sits below the last custom row. With no custom fields, the 14 fixed rows
            // end at 404, the buttons move to 414 and the client height becomes 451.
            btnSave.Top = btnClose.Top = nextTop + 10;
            this.ClientSize = new Size(this.ClientSize.Width, btnSave.Bottom + 12);

            model = CurrentGoodsID == 0 ? new ModelCommodity { CreateTime = DateTime.Now } : service.GetModel(CurrentGoodsID);
            this.Text = CurrentGoodsID == 0 ? "商品登记" : "修改商品信息";
            txtGoodsCode.Text = model.GoodsCode;
            txtName.Text = model.Name;
            txtNameCode.Text = model.NameCode;
            txtUnit.Text = model.Unit;
            // SelectedValue matches the string Value column of the class list, so the ID is
            // converted to a string first.
            cbClass.SelectedValue = model.ClassID.ToString();
            // Any non-zero type shows as the second entry, "服务项目".
            cbGoodsType.SelectedIndex = model.GoodsType == 0 ? 0 : 1;
            numNumber.Text = model.Number.ToString("0");
            numPrice.Text = model.Price.ToString("0.00");
            numBuyPrice.Text = model.BuyPrice.ToString("0.00");
            numBarginPrice.Text = model.BarginPrice.ToString("0.00");
            numPoint.Text = model.Point.ToString();
            numMinPercent.Text = model.MinPercent.ToString("0.00");
            // Only 1 and 2 are valid combo indexes besides 0. Any other stored type shows as
            // "不提成".
            cbMoneyType.SelectedIndex = model.MoneyType == 1 || model.MoneyType == 2 ? model.MoneyType : 0;
            txtMoneyLimit.Text = model.MoneyLimit.ToString();
            if (CurrentGoodsID != 0)
            {
                // Custom field values are not on the model, so they are read from the full goods
                // row by field name.
                DataRow goods = service.GetItemAll(CurrentGoodsID).Tables[0].Rows[0];
                foreach (KeyValuePair<string, Control> pair in customBoxes)
                {
                    pair.Value.Text = goods[pair.Key].ToString();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string goodsCode = txtGoodsCode.Text.Trim();
            if (goodsCode == "" || txtName.Text.Trim() == "")
            {
                CustomMessageBox.Show("商品编号和商品名称不能为空!", "提示");
                return;
            }
            // Index 0 is the "all" entry and -1 means nothing is selected. Both are refused.
            if (cbClass.SelectedIndex <= 0)
            {
                CustomMessageBox.Show("请选择商品分类!", "提示");
                return;
            }
            // Discounts are fractions, so 0.8 means 20% off and any value above 1 is refused.
            if (numMinPercent.Value > 1)
            {
                CustomMessageBox.Show("请输入正确的最低折扣(8折请填写0.8).", "提示");
                return;
            }
            //按比例提成时与员工部门一样填小数
            if (cbMoneyType.SelectedIndex == 1 && txtMoneyLimit.Value > 1)
            {
                CustomMessageBox.Show("请输入正确的提成比例(20%请填写0.2).", "提示");
                return;
            }
            model.GoodsCode = goodsCode;
            model.Name = txtName.Text.Trim();
            model.NameCode = txtNameCode.Text.Trim();
            model.Unit = txtUnit.Text.Trim();
            model.ClassID = int.Parse(cbClass.SelectedValue.ToString());
            // The index is saved as the type: 0 is normal goods and 1 is a service item.
            model.GoodsType = cbGoodsType.SelectedIndex;
            model.Number = numNumber.Value;
            model.Price = numPrice.Value;
            model.BuyPrice = numBuyPrice.Value;
            model.BarginPrice = numBarginPrice.Value;
            model.Point = (int)numPoint.Value;
            model.MinPercent = numMinPercent.Value;
            // The index is saved directly: 0 means no commission, 1 means by ratio and 2 means by
            // fixed amount.
            model.MoneyType = cbMoneyType.SelectedIndex;
            model.MoneyLimit = txtMoneyLimit.Value;
            Hashtable customHash = new Hashtable();
            foreach (KeyValuePair<string, Control> pair in customBoxes)
            {
                customHash[pair.Key] = pair.Value.Text;
            }

            if (CurrentGoodsID == 0)
            {
                // A result of 1 means added and -1 means a duplicate code. Any other value is
                // reported as a failed add.
                int result = service.Add(model, customHash);
                if (result != 1)
                {
                    CustomMessageBox.Show(result == -1 ? "商品编号已存在!" : "商品添加失败!", "提示");
                    return;
                }
                CustomMessageBox.Show("商品添加成功!", "提示");
            }
            else
            {
                ModelCommodity same = service.GetModel(goodsCode);
                // An existing item with the same code is only a clash when it is a different
                // record, so an item keeping its own code passes.
                if (same != null && same.ID != model.ID)
                {
                    CustomMessageBox.Show("商品编号已存在!", "提示");
                    return;
                }
                if (!service.Update(model, customHash))
                {
                    CustomMessageBox.Show("商品信息修改失败!", "提示");
                    return;
                }
                CustomMessageBox.Show("商品信息修改成功!", "提示");
            }
            // The list is refreshed only after a successful save. Every failure path returns
            // earlier and leaves the form open.
            if (GoodsListRefresh != null)
            {
                GoodsListRefresh();
            }
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private TextBox txtGoodsCode;
        private TextBox txtName;
        private TextBox txtNameCode;
        private TextBox txtUnit;
        private ComboBox cbClass;
        private ComboBox cbGoodsType;
        private WinApp.Forms.IMNumberTextBox numNumber;
        private WinApp.Forms.IMNumberTextBox numPrice;
        private WinApp.Forms.IMNumberTextBox numBuyPrice;
        private WinApp.Forms.IMNumberTextBox numBarginPrice;
        private WinApp.Forms.IMNumberTextBox numPoint;
        private WinApp.Forms.IMNumberTextBox numMinPercent;
        private ComboBox cbMoneyType;
        private WinApp.Forms.IMNumberTextBox txtMoneyLimit;
        private Button btnSave;
        private Button btnClose;
        /// <summary>
        /// Field initializers run before the constructor body, so InitializeComponent starts laying
        /// out rows at 12.
        /// </summary>
        private int nextTop = 12;

        //添加一行：左边标签，右边输入控件
        private T AddRow<T>(string text, T control) where T : Control
        {
            // The label sits three pixels lower than its input so their text lines up. Each call
            // moves nextTop down by 28.
            this.Controls.Add(new Label { Text = text + ":", Location = new Point(12, nextTop + 3), Size = new Size(90, 20), TextAlign = ContentAlignment.MiddleRight });
            control.Location = new Point(108, nextTop);
            control.Width = 180;
            this.Controls.Add(control);
            nextTop += 28;
            return control;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtGoodsCode = AddRow("商品编号", new TextBox { Name = "txtGoodsCode" });
            this.txtName = AddRow("商品名称", new TextBox { Name = "txtName" });
            this.txtNameCode = AddRow("简码", new TextBox { Name = "txtNameCode" });
            this.cbClass = AddRow("商品分类", new ComboBox { Name = "cbClass", DropDownStyle = ComboBoxStyle.DropDownList });
            this.cbGoodsType = AddRow("商品类型", new ComboBox { Name = "cbGoodsType", DropDownStyle = ComboBoxStyle.DropDownList });
            this.cbGoodsType.Items.AddRange(new object[] { "普通商品", "服务项目" });
            this.txtUnit = AddRow("单位", new TextBox { Name = "txtUnit" });
            this.numNumber = AddRow("库存数量", new WinApp.Forms.IMNumberTextBox { Name = "numNumber" });
            this.numPrice = AddRow("销售价格", new WinApp.Forms.IMNumberTextBox { Name = "numPrice" });
            this.numBuyPrice = AddRow("进货价", new WinApp.Forms.IMNumberTextBox { Name = "numBuyPrice" });
            this.numBarginPrice = AddRow("商品特价", new WinApp.Forms.IMNumberTextBox { Name = "numBarginPrice" });
            this.numPoint = AddRow("所得积分", new WinApp.Forms.IMNumberTextBox { Name = "numPoint" });
            this.numMinPercent = AddRow("最低折扣", new WinApp.Forms.IMNumberTextBox { Name = "numMinPercent" });
            this.cbMoneyType = AddRow("提成方式", new ComboBox { Name = "cbMoneyType", DropDownStyle = ComboBoxStyle.DropDownList });
            this.cbMoneyType.Items.AddRange(new object[] { "不提成", "按固定比例提成", "按固定金额提成" });
            this.txtMoneyLimit = AddRow("提成额度", new WinApp.Forms.IMNumberTextBox { Name = "txtMoneyLimit" });
            this.btnSave = new Button { Name = "btnSave", Text = "保存", Location = new Point(108, nextTop + 10), Size = new Size(80, 25) };
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose = new Button { Name = "btnClose", Text = "关闭", Location = new Point(208, nextTop + 10), Size = new Size(80, 25) };
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.ClientSize = new Size(310, nextTop + 50);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormCommodity";
            this.Text = "商品登记";
            this.Load += new EventHandler(this.FormCommodity_Load);
            this.ResumeLayout(false);
        }
    }
}
