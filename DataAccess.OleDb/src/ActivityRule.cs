/*
 * Reads activity rules from the ActivityRule table through OleDbHelper.Query and returns them as
 * DataSets. The two date-filtered queries decide whether a rule applies on one day from its
 * DeadlineType. Type 0 compares the day against a range held in the first and last ten characters
 * of Deadline. Type 1 looks for the weekday number in a comma-delimited Deadline, and type 2 looks
 * for the day of the month. GetDayActivityList also accepts several types and keeps every
 * DeadlineType 3 row whatever the date. Generic add, update, delete and find come from the
 * OleDbAccess base.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问Dal:ActivityRule
    /// </summary>
    public class ActivityRule : OleDbAccess<ModelActivityRule>, IActivityRule
    {
        /// <summary>
        /// 获取所有规则
        /// </summary>
        /// <returns></returns>
        public DataSet GetList()
        {
            var strSql = new StringBuilder();
            strSql.Append(
                    "select ID,Title,Target,DeadlineType,Deadline,[Type],[Rule],Remark,CreateTime FROM ActivityRule");
            return OleDbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取1天内符合条件的活动列表，由于用在计算机优惠时，只处理进行中的活动
        /// </summary>
        /// <param name="type">计费方式 1按型号规则，2按交易额，3按会员卡级别，4充值额，5消费次数</param>
        /// <param name="date">日期</param>
        /// <returns></returns>
        public DataSet GetList(int type, DateTime date)
        {
            var strSql = new System.Text.StringBuilder();
            strSql.Append(
                @"select [ID],[Title],[Target],[DeadlineType],[Deadline],[Type],[Rule],[Remark],[CreateTime] ");
            strSql.Append(" FROM ActivityRule where [Type] = " + type +
                          @" and  (  ");
            // The day is written as yyyy/MM/dd between # marks, the Access date literal form.
            // Cdate turns both ends of Deadline into dates, so the range test is inclusive at both
            // ends.
            strSql.Append(@"   (DeadlineType=0 and Cdate(Left(Deadline,10))<=#" +
                          date.ToString("yyyy'/'MM'/'dd") +
                          @"# and Cdate(Right(Deadline,10))>=#" + date.ToString("yyyy'/'MM'/'dd") + @"# ) or ");
            // DayOfWeek counts Sunday as 0, so Sunday is mapped to 7 and the week runs 1 to 7. The
            // pattern has a comma on each side, so Deadline needs a leading and trailing comma for
            // its first and last entries to match; for example ",1,3,5," matches a Wednesday (3).
            strSql.Append("   (DeadlineType=1 and Deadline like '%," + (date.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)date.DayOfWeek) + ",%') or ");
            // Day is 1 to 31, and the surrounding commas stop ",1," from matching 11 or 21.
            strSql.Append("   (DeadlineType=2 and Deadline like '%," + date.Day +
                          ",%') ");
            strSql.Append(")");
            return OleDbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取1天内符合条件的活动列表，由于用在订单表中，此时可能只处理已完成或者已经终止的订单，因此必须不能筛选进行中的活动
        /// </summary>
        /// <param name="type">计费方式 1按型号规则，2按交易额，3按会员卡级别，4充值额，5消费次数</param>
        /// <param name="date">日期</param>
        /// <returns></returns>
        public DataSet GetDayActivityList(int[] type, DateTime date)
        {
            var strSql = new System.Text.StringBuilder();
            strSql.Append(
              @"select ID,Title,Target,DeadlineType,Deadline,[Type],[Rule],Remark,CreateTime ");
            strSql.Append(" FROM ActivityRule WHERE ");
            // Each type is joined into an IN list; for example {1,4} becomes "[Type] in (1,4)".
            strSql.Append("[Type] in (" + string.Join(",", type.Select(t => t.ToString()).ToArray()) + ") and ");

            strSql.Append(" ( ");
            strSql.Append(@" (DeadlineType=0 and Cdate(Left(Deadline,10))<=#" + date.ToString("yyyy'/'MM'/'dd") +
                              @"# and Cdate(Right(Deadline,10))>=#" + date.ToString("yyyy'/'MM'/'dd") + @"# ) or ");
            strSql.Append(@" (DeadlineType=1 and Deadline like '%," + (date.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)date.DayOfWeek) + @",%') or ");
            strSql.Append(@" (DeadlineType=2 and Deadline like '%," + date.Day + @",%') or ");
            // DeadlineType 3 rules carry no date test, so they match on any day.
            strSql.Append(@" (DeadlineType=3 ) ");
            strSql.Append(@" )");
            return OleDbHelper.Query(strSql.ToString());
        }
    }
}
