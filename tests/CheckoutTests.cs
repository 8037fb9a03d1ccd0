using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Data.Entity;
using Data.Entity.Enum;
using iMS.AppCore;
using WinApp.FormUI;
using Xunit;

namespace iMS.Tests
{
    /// <summary>
    /// Checkout and points, each job opened from the main window's menu as a user does.
    /// </summary>
    public class CheckoutTests : DatabaseTest
    {
        private static ModelMember Member(string cardID, decimal money = 0, int point = 0)
        {
            ModelMember member = new ModelMember
            {
                CardID = cardID, CardmianID = cardID, Name = "会员" + cardID, Password = "", Mobile = "1390000" + cardID, LevelID = 1,
                Birthday = new DateTime(1990, 1, 1), PastTime = DateTime.Today.AddYears(1), Money = money, Point = point, State = CardState.Normal, CreateTime = DateTime.Now
            };
            Assert.Equal(1, new MemberService().Add(member, new Hashtable(), new List<ModelCardByCount>(), new List<ModelRechargeLog>(), new List<ModelAdPointLog>()));
            return new MemberService().GetModel(cardID);
        }

        private static ModelCommodity Goods(string code, decimal price, int goodsType = 0)
        {
            new CommodityService().Add(new ModelCommodity { GoodsCode = code, Name = "商品" + code, Price = price, Number = 100, GoodsType = goodsType, CreateTime = DateTime.Now }, new Hashtable());
            return new CommodityService().GetModel(code);
        }

        /// <summary>
        /// Opens the form through the 收银消费 menu of a new main window.
        /// </summary>
        private static T Open<T>(string menuText) where T : Form
        {
            LoginUser.Current = new UserService().GetModel("admin");
            MemberCard.Clear();
            Form main = new FormMain();
            main.Show();
            MenuStrip menu = (MenuStrip)main.Controls.Find("menuStrip", true)[0];
            ToolStripMenuItem payment = (ToolStripMenuItem)menu.Items["menuPayment"];
            payment.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == menuText).PerformClick();
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Acts on the next dialog of type T once it is shown (for modal dialogs).
        /// </summary>
        private static void WhenShown<T>(Action<T> action) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    action(dialog);
                }
            };
            timer.Start();
        }

        private static void SetText(Control form, string name, string text)
        {
            form.Controls.Find(name, true)[0].Text = text;
        }

        private static void PressEnter(Control box)
        {
            box.GetType().GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        private static DataRow Order(string cardID)
        {
            return new OrderLogService().GetList("OrderLog.CardID='" + cardID + "'").Tables[0].Rows.Cast<DataRow>().Last();
        }

        [Fact]
        public void MemberBuysGoodsFromBalanceAndWalkInPaysCashWithChange()
        {
            Member("21001", 100m);
            Goods("21001", 15m);
            List<string> messages = Ui.Run(() =>
            {
                var form = Open<WinApp.FormUI.Payment.FormCommodityConsumption>("商品消费");
                MemberCard.Enter("21001");
                SetText(form, "txtNumber", "2");
                TextBox code = (TextBox)form.Controls.Find("txtGoodsCode", true)[0];
                code.Text = "21001";
                PressEnter(code);
                WhenShown<WinApp.FormUI.Payment.FormCheckout>(c => Ui.Click(c, "btnOK"));
                Ui.Click(form, "btnCheckout");

                MemberCard.Enter("0");
                code.Text = "21001";
                PressEnter(code);
                WhenShown<WinApp.FormUI.Payment.FormCheckout>(c => { SetText(c, "txtReceived", "50"); Ui.Click(c, "btnOK"); });
                Ui.Click(form, "btnCheckout");
            });
            ModelMember member = new MemberService().GetModel("21001");
            Assert.Equal(70m, member.Money);
            Assert.Equal(30, member.Point);
            DataRow order = Order("21001");
            Assert.Equal(1, Convert.ToInt32(order["PayType"]));
            Assert.Equal(2, new OrderDetailService().GetOrderDetailByOrderCode(order["OrderCode"].ToString()).Rows.Cast<DataRow>().Sum(r => Convert.ToInt32(r["Number"])));
            DataRow walkIn = Order("0");
            Assert.Equal(2, Convert.ToInt32(walkIn["PayType"]));
            Assert.Equal("0|30.00|0|0|20.00", walkIn["PayInfo"].ToString());
            Assert.Contains(messages, m => m.Contains("找零:20.00"));
            Assert.Equal(96m, new CommodityService().GetModel("21001").Number);
        }
    }
}
