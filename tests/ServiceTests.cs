using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Data.Entity;
using Data.Entity.Enum;
using iMS.AppCore;
using Xunit;

namespace iMS.Tests
{
    /// <summary>
    /// The services as the UI calls them, against a fresh database made from the schema.
    /// </summary>
    public class ServiceTests : DatabaseTest
    {
        private static ModelMember Register(string cardID, decimal money = 0)
        {
            ModelMember member = new ModelMember
            {
                CardID = cardID, CardmianID = cardID, Name = "会员" + cardID, Password = "", Mobile = "1380000" + cardID,
                LevelID = 1, Birthday = new DateTime(1990, 3, 5), Birthday_Month = 3, Birthday_Day = 5, EnableBirthday = 1,
                PastTime = DateTime.Today.AddYears(1), IsPast = 1, Money = money, State = CardState.Normal, CreateTime = DateTime.Now
            };
            Assert.Equal(1, new MemberService().Add(member, new Hashtable(), new List<ModelCardByCount>(), new List<ModelRechargeLog>(), new List<ModelAdPointLog>()));
            return new MemberService().GetModel(cardID);
        }

        [Fact]
        public void MemberIsAddedAndFoundByCardOnlyOnce()
        {
            ModelMember member = Register("1001", 50m);
            Assert.Equal("会员1001", member.Name);
            Assert.Equal(50m, member.Money);
            Assert.Equal(CardState.Normal, member.State);
            Assert.Equal(new DateTime(1990, 3, 5), member.Birthday.Date);
            Assert.NotEqual(1, new MemberService().Add(member, new Hashtable(), new List<ModelCardByCount>(), new List<ModelRechargeLog>(), new List<ModelAdPointLog>()));
        }

        [Fact]
        public void MemberPagerCountsAllAndPagesFromIndexZero()
        {
            for (int i = 0; i < 3; i++)
            {
                Register("20" + i);
            }
            int count = 0;
            DataSet first = new MemberService().GetList(2, 0, ref count, "CardID like '20%'");
            Assert.Equal(3, count);
            Assert.Equal(2, first.Tables[0].Rows.Count);
            DataSet second = new MemberService().GetList(2, 2, ref count, "CardID like '20%'");
            Assert.Single(second.Tables[0].Rows.Cast<DataRow>());
        }

        [Fact]
        public void RechargeRaisesBalanceByMoneyAndGiftAndLogs()
        {
            ModelMember member = Register("3001");
            ModelRechargeLog log = new ModelRechargeLog(member.ID, member.CardID, member.Name, RechargeType.BasicInfo, 100m, 20m, "20.00", "", 1, "管理员", "");
            Assert.True(new RechargeService().Add(log));
            Assert.Equal(120m, new MemberService().GetModel("3001").Money);
            DataTable logs = new RechargeService().GetList("CardID='3001'").Tables[0];
            Assert.Single(logs.Rows.Cast<DataRow>());
            Assert.Equal(100m, Convert.ToDecimal(logs.Rows[0]["Money"]));
        }

        [Fact]
        public void ConsumptionRecordsOrderDetailsBalanceAndPoints()
        {
            ModelMember member = Register("4001", 200m);
            ModelOrderLog order = new ModelOrderLog("XF4001", 0, member.ID, member.CardID, member.Name, 2, 90m, 90m, "90|0|0|0", 9,
                DateTime.Now, 1, "管理员", OrderPayType.会员账户, "", "");
            List<ModelOrderDetail> details = new List<ModelOrderDetail> { new ModelOrderDetail("XF4001", 1, "G1", "洗车", 45m, 90m, 2, true) };
            Assert.True(new OrderLogService().Add(order, details, 90m, 0, 0, 0, 0, ""));
            ModelMember after = new MemberService().GetModel("4001");
            Assert.Equal(110m, after.Money);
            Assert.Equal(9, after.Point);
            Assert.Equal(2m, new OrderLogService().GetModel("XF4001").TotalNumber);
            DataTable lines = new OrderDetailService().GetOrderDetailByOrderCode("XF4001");
            Assert.Equal("洗车", lines.Rows[0]["GoodsName"]);
            Assert.Single(new AdPointLogService().GetList("PointLog.CardID='4001'").Tables[0].Rows.Cast<DataRow>());
        }

        [Fact]
        public void PointsAreAddedAndDeducted()
        {
            ModelMember member = Register("5001");
            Assert.True(new MemberService().PointChange(member, 0, 30));
            Assert.True(new MemberService().PointChange(member, 1, -5));
            Assert.Equal(35, new MemberService().GetModel("5001").Point);
        }

        [Fact]
        public void CountCardTopUpIsListedForTheMember()
        {
            ModelMember member = Register("6001");
            ModelRechargeLog log = new ModelRechargeLog(member.ID, member.CardID, member.Name, RechargeType.计次卡充次, 50m, 0, "0", "0|1|5|洗车|1", 1, "管理员", "");
            ModelCardByCount count = new ModelCardByCount(1, 0, "洗车", "G1", 50m, DateTime.Today, DateTime.MinValue, 5, 5, 1) { CardID = "6001" };
            Assert.True(new RechargeService().Add(log, count));
            ModelCardByCount card = new CardByCount().Find("6001").Single();
            Assert.Equal(5, card.OverCount);
            Assert.Equal(1, card.GoodsID);
        }

        [Fact]
        public void StaffBelongToTheirClass()
        {
            Assert.Equal(0, new StaffClass().Add(new ModelStaffClass("技师", 2, 0.1m, "")));
            Assert.Equal(-1, new StaffClass().Add(new ModelStaffClass("技师", 1, 5m, "")));
            ModelStaffClass staffClass = new StaffClass().GetList("ClassName='技师'").Rows.Cast<DataRow>().Select(r => new StaffClass().GetModel((int)r["ID"])).Single();
            Assert.Equal(0, new StaffService().Add(new ModelStaff(staffClass.ID, "李四", "男", "13900000000", "", "")));
            Assert.Equal(-1, new StaffService().Add(new ModelStaff(staffClass.ID, "李四", "男", "", "", "")));
            DataTable staff = new StaffService().GetList("ClassID=" + staffClass.ID);
            Assert.Equal("李四", staff.Rows[0]["Name"]);
        }

        [Fact]
        public void PromotionIsFoundOnlyWithinItsDates()
        {
            string deadline = DateTime.Today.AddDays(-1).ToString("yyyy'/'MM'/'dd") + "|" + DateTime.Today.AddDays(1).ToString("yyyy'/'MM'/'dd");
            new ActivityService().Add(new ModelActivityRule("满100送20", 0, 0, deadline, 1, "<rule RuleType=\"0\" Reach=\"100\" Gave=\"20\" IsDouble=\"0\"/>", "", DateTime.Now));
            ModelActivityRule rule = new ActivityService().GetActivityRuleList(new[] { 1 }, DateTime.Today).Single(r => r.Title == "满100送20");
            Assert.Equal(100m, rule.Reach);
            Assert.DoesNotContain(new ActivityService().GetActivityRuleList(new[] { 1 }, DateTime.Today.AddDays(3)), r => r.Title == "满100送20");
        }

        [Fact]
        public void DailyReminderIsLoggedOnceADay()
        {
            new RemindRule().Add(new ModelRemindRule("盘点", "每天盘点", "0", 1, "", "", ""));
            Assert.Single(new RemindRule().GetRemindModelList(DateTime.Today), r => r.Title == "盘点");
            Assert.Single(new RemindRule().GetRemindModelList(DateTime.Today), r => r.Title == "盘点");
        }

        [Fact]
        public void CustomMemberFieldAddsAndDropsAColumn()
        {
            ModelCustomField field = new ModelCustomField(CustomFieldType.MemberCard, "车牌", "C_CarNo", "varchar", "", 20);
            Assert.Equal(1, new CustomFieldService().Add(field));
            Register("7001");
            Assert.True(new MemberService().GetList("CardID='7001'").Tables[0].Columns.Contains("C_CarNo"));
            field = new CustomFieldService().GetModelList(1).Single(f => f.Field == "C_CarNo");
            Assert.True(new CustomFieldService().Delete(field));
            Assert.False(new MemberService().GetList("CardID='7001'").Tables[0].Columns.Contains("C_CarNo"));
        }

        [Fact]
        public void OverallReportSumsRechargesByType()
        {
            ModelMember member = Register("8001");
            new RechargeService().Add(new ModelRechargeLog(member.ID, member.CardID, member.Name, RechargeType.Credit, 30m, 0, "0", "", 1, "管理员", ""));
            new RechargeService().Add(new ModelRechargeLog(member.ID, member.CardID, member.Name, RechargeType.Credit, 12.5m, 0, "0", "", 1, "管理员", ""));
            DataSet report = new ContextService().GetOverallReportData("CardID='8001'");
            DataRow credit = report.Tables["dtRecharge"].Select("type=6").Single();
            Assert.Equal(42.5m, Convert.ToDecimal(credit[1]));
        }

        [Fact]
        public void FailedTransactionRollsBackAndReportsFalse()
        {
            ModelMember member = Register("9001", 10m);
            ArrayList sql = new ArrayList { "update MemCard set [Money]=[Money]+5 where CardID='9001'", "update NoSuchTable set X=1" };
            Assert.False(Fx.DbHelper.OleDbHelper.ExecuteSqlTran(sql));
            Assert.Equal(10m, new MemberService().GetModel("9001").Money);
        }
    }
}
