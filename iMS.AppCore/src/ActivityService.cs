/*
 * Wraps the activity-rule data access object inherited from ServiceBase. The list methods return
 * raw DataSets, while GetActivityRuleList returns the rules for the given types on one day as
 * models whose XML rule text has already been parsed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DataAccess.Core;
using Data.Entity;
using DataAccess.Factory;
using System.Linq;

namespace iMS.AppCore
{
    public class ActivityService : ServiceBase<ModelActivityRule, IActivityRule>
    {
        public DataSet GetList()
        {
            return this.dal.GetList();
        }
        public DataSet GetList(int type, DateTime dt)
        {
            return this.dal.GetList(type, dt);
        }
        public readonly string cacheKey_ConsumeActivityRuleList = "consumeActivityRuleList";//消费者
        public readonly string cacheKey_RechargeActivityRuleList = "rechargeActivityRuleList";

        /// <summary>
        /// 获取某天的活动
        /// </summary>
        /// <param name="type"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public List<ModelActivityRule> GetActivityRuleList(int[] type, DateTime day)
        {
            // Rows of the first table are mapped by DataRowExtensions.Convert, which fills the
            // properties that have matching columns and leaves the rest at their defaults.
            // ParseXmlRule then runs on each model in place, so callers receive rules whose parsed
            // content is ready.
            var ds = this.dal.GetDayActivityList(type, day);
            var list = ds.Tables[0].Rows.Cast<DataRow>().Select(row => row.Convert<ModelActivityRule>()).ToList();
            list.ForEach(t => t.ParseXmlRule());
            return list;
        }  
    }
}
