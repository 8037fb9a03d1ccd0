/*
 * Integration tests that call the application's service classes directly against the database that
 * DatabaseTest prepares, with no forms involved. Register is the shared setup step: it stores a
 * member and returns the model as read back, so later steps can use its database ID and balance.
 * Each test writes through one service or helper and reads the result back through another, so a
 * pass covers both the write path and the query path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
        /// <summary>
        /// Builds the card, name and mobile from cardID, so each test's card keeps its rows apart.
        /// Add must report 1 when given empty extra collections, and the member is read back so the
        /// caller gets the ID the database assigned.
        /// </summary>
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
        public void PromotionIsFoundOnlyWithinItsDates()
        {
            // The window runs from yesterday to tomorrow, written as two dates joined by a pipe;
            // the quoted slashes fix the separator whatever the culture's date separator is.
            string deadline = DateTime.Today.AddDays(-1).ToString("yyyy'/'MM'/'dd") + "|" + DateTime.Today.AddDays(1).ToString("yyyy'/'MM'/'dd");
            new ActivityService().Add(new ModelActivityRule("满100送20", 0, 0, deadline, 1, "<rule RuleType=\"0\" Reach=\"100\" Gave=\"20\" IsDouble=\"0\"/>", "", DateTime.Now));
            ModelActivityRule rule = new ActivityService().GetActivityRuleList(new[] { 1 }, DateTime.Today).Single(r => r.Title == "满100送20");
            Assert.Equal(100m, rule.Reach);
            // Three days on, the end date has passed, so the rule must not be returned.
            Assert.DoesNotContain(new ActivityService().GetActivityRuleList(new[] { 1 }, DateTime.Today.AddDays(3)), r => r.Title == "满100送20");
        }

        [Fact]
        public void DailyReminderIsLoggedOnceADayAndKeepsTheEarlierDays()
        {
            new RemindRule().Add(new ModelRemindRule("盘点", "每天盘点", "0", 1, "", "", ""));
            // Querying yesterday first leaves that day's log, which the last assertion expects to
            // survive today's repeated queries.
            new RemindRule().GetRemindModelList(DateTime.Today.AddDays(-1));
            Assert.Single(new RemindRule().GetRemindModelList(DateTime.Today), r => r.Title == "盘点");
            Assert.Single(new RemindRule().GetRemindModelList(DateTime.Today), r => r.Title == "盘点");
            Assert.Single(new RemindLog().GetModelList(DateTime.Today.AddDays(-1)), r => r.Title == "盘点");
        }

        [Fact]
        public void CountRecordUpdateWritesTheRecordItNames()
        {
            Register("9003");
            Fx.DbHelper.OleDbHelper.ExecuteSql("insert into CardByCount(CardID,GoodsID,OverCount) values('9003',1,5)");
            ModelCardByCount count = new CardByCount().Find("9003").Single();
            count.OverCount = 3;
            // The update goes through the factory's data-access object rather than the service,
            // and must report one row written.
            Assert.Equal(1, DataAccess.Factory.DataFactory.CreateObject<DataAccess.Core.ICardByCount>().Update(count));
            Assert.Equal(3, new CardByCount().Find("9003").Single().OverCount);
        }

        [Fact]
        public void FailedTransactionRollsBackAndReportsFalse()
        {
            ModelMember member = Register("9001", 10m);
            // The first statement is valid and the second names a table that does not exist, so
            // the batch fails after a successful step; a balance still at 10 shows that step was
            // undone.
            ArrayList sql = new ArrayList { "update MemCard set [Money]=[Money]+5 where CardID='9001'", "update NoSuchTable set X=1" };
            Assert.False(Fx.DbHelper.OleDbHelper.ExecuteSqlTran(sql));
            Assert.Equal(10m, new MemberService().GetModel("9001").Money);
        }

        [Fact]
        public void SaleWithPromotionsGivingMoneyAndPointsCreditsBoth()
        {
            ModelMember member = Register("9002", 100m);
            ModelOrderLog order = new ModelOrderLog("XF9002", 0, member.ID, member.CardID, member.Name, 1, 20m, 20m, "20|0|0|0|0", 0,
                DateTime.Now, 1, "admin", OrderPayType.储值卡, "", "");
            // With 100 on the card and a 20 order paid from it, the expected balance is 100 - 20 +
            // 5 = 85 and the points 7, the 5 and 7 being the money and points passed in.
            Assert.True(new OrderLogService().Add(order, new List<ModelOrderDetail>(), 20m, 5m, 7, 0, 0, ""));
            member = new MemberService().GetModel("9002");
            Assert.Equal(85m, member.Money);
            Assert.Equal(7, member.Point);
        }
    }
}
