/*
 * Collects today's reminders: the rule-based list for the current time, then a birthday entry and
 * a stock-warning entry. Each extra entry is added only when its SysConfig.Reminding switch is on
 * and its service returns non-null.
 */
using System;
using System.Collections.Generic;
using Data.Entity;
using iMS.AppCore;
namespace WinApp.FormUI.Sys
{
    public class Remind
    {
        /// <summary>
        /// 获取今日提醒消息
        /// </summary>
        /// <returns></returns>
        public static IList<ModelRemindLog> GetTodayReminds()
        {
            // A null result from GetRemindModelList is replaced by an empty list, so the later Add
            // calls have a list to add to.
            var reminds = new RemindRule().GetRemindModelList(DateTime.Now)??new List<ModelRemindLog>();
            if (SysConfig.Reminding.EnableRemindBirthday)
            {
                var memberBirthday = new MemberService().GetBirthdayMember(DateTime.Now);
                if (memberBirthday != null)
                {
                    reminds.Add(memberBirthday);
                }
            }
            //库存量预警提醒
            if (SysConfig.Reminding.EnableStockAlarm)
            {

                var goodsWaining = new CommodityService().GetWarningGoods(SysConfig.Reminding.StockThreshold);
                if (goodsWaining != null)
                {
                    reminds.Add(goodsWaining);
                }

            }
            return reminds;
        }
    }
}
