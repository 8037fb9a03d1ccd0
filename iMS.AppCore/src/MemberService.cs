/*
 * Handles member cards on top of the IMember object inherited from ServiceBase: duplicate checks
 * before add and update, balance and point changes, bulk deletes and resets, and lookups by card
 * id. GetModel attaches a MemberLevel to the loaded member. Walk-in members get a fixed level with
 * Percent 1, and all others get their level from MemberLevelService's cached list. The birthday
 * methods build either an XML reminder in a ModelRemindLog or filter strings on the month and day
 * of Birthday.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using DataAccess.Factory;
using DataAccess.Core;
using Data.Entity;
using System.Linq;
using Fx.Common;

namespace iMS.AppCore
{
    public class MemberService : ServiceBase<ModelMember, IMember>
    {

        public int Exists(string cardID, string mobile, string cardmianID)
        {
            return dal.Exists(cardID, mobile, cardmianID);
        }

        public int Exists(int id, string mobile)
        {
            return this.dal.Exists(id, mobile);
        }

        public bool Exists(string cardId)
        {
            return dal.Exists(cardId);
        }

        public int Add(ModelMember model, Hashtable customHash, List<ModelCardByCount> countList, List<ModelRechargeLog> recList, List<ModelAdPointLog> pointList)
        {
            // Any Exists result other than 1 is returned to the caller as is, and nothing is
            // added. Only after a 1 is the member added in one call, together with custom fields,
            // count cards, recharge logs and point logs. That call gives 1 on success and 0 on
            // failure.
            var result = this.Exists(model.CardID, model.Mobile, model.CardmianID);
            if (result != 1)
                return result;
            return (this.dal.Add(model, customHash, countList, recList, pointList) ? 1 : 0);
        }

        /// <summary>
        /// 批量导入会员信息
        /// </summary>
        public bool Add(List<ModelMember> cardList, Action<int> action)
        {
            return this.dal.Add(cardList,action);
        }

        public int Update(ModelMember model, Hashtable customHash)
        {
            // The mobile check is skipped only for an empty string, and a -1 from the per-id check
            // stops the update and is returned. A null mobile is not equal to "", so it still goes
            // through the check.
            if (model.Mobile != "" && this.Exists(model.ID, model.Mobile) == -1)
                return -1;
            return (this.dal.Update(model, customHash) ? 1 : 0);
        }


        /// <summary>
        /// 更改指定会员是否锁定状态
        /// </summary>
        public void UpdateState(int ID, int state)
        {
            this.dal.UpdateState(ID, state);
        }

        /// <summary>
        /// 批量修改会员级别
        /// </summary>
        public void UpdateLevel(int ID, int levelID)
        {
            this.dal.UpdateLevel(ID, levelID);
        }

        public bool UpdateMemPwd(int id, string newPwd)
        {
            // Returns true only when the data layer returns exactly 1; 0 or any other number gives
            // false.
            return dal.UpdateMemPwd(id, newPwd) == 1;
        }

        public bool PointChange(ModelMember model, int type, decimal point)
        {
            return dal.PointChange(model, type, point);
        }

        public bool ChangeMoney(ModelMember model, decimal money)
        {
            return this.dal.MemMoneyChnage(model, money);
        }

        public bool Delete(int ID, string cardID)
        {
            return dal.Delete(ID, cardID);
        }
        /// <summary>
        /// 批量删除会员资料
        /// </summary>
        public bool Delete(string deleteLog, string cardLog)
        {
            return this.dal.Delete(deleteLog, cardLog);
        }

        /// <summary>
        /// 清除所有会员资料并保存备份日志
        /// </summary>
        public void UpdateZeroAll(string deleteLog)
        {
            this.dal.UpdateZeroAll(deleteLog);
        }
        /// <summary>
        /// 清除所有会员资料
        /// </summary>
        public void UpdateZeroAll()
        {
            this.dal.UpdateZeroAll();
        }

        /// <summary>
        /// 检查卡号是否已存在
        /// </summary>
        public ModelMember GetByCardID(string cardid)
        {
            // The card id is quoted into the filter, with null made empty and single quotes
            // doubled. The first match is returned, or null when there is none.
            return this.dal.Find("cardid = '" + (cardid ?? "").Replace("'", "''") + "'").FirstOrDefault();
        }
        public DataSet GetItemAll(int ID)
        {
            return this.dal.GetItemAll(ID);
        }
        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        public DataSet GetList(string cardId, string memName, string mobile)
        {
            return dal.GetList(cardId, memName, mobile);
        }

        public DataSet GetList(int PageSize, int PageIndex, ref int resCount, params string[] strWhere)
        {
            // resCount receives the total count from the data layer, and the filter array and
            // resCount change places in that call.
            return this.dal.GetList(PageSize, PageIndex, strWhere, ref resCount);
        }

        /// <summary>
        /// 获取生日会员
        /// </summary>
        public ModelRemindLog GetBirthdayMember(DateTime dateTime)
        {
            // Returns null when no member matches the date from GetListWhereDate, so no reminder
            // is made.
            DataTable dt = this.dal.GetListWhereDate(dateTime).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            ModelRemindLog model = new ModelRemindLog();
            model.Title = "今日生日会员";
            string title = string.Format("系统提醒:今天是{0},过生日的会员有:", dateTime.ToString("yyyy年M月d日"));
            StringBuilder sb = new StringBuilder();
            // Uses the same XML layout as the stock warning: the title in content, then one R
            // element per member. Each row holds card id, name, balance, total spent and points,
            // and the two money columns pass through Convert.ToDecimal and the Format extension.
            sb.Append("<root><content>" + title + "</content>");
            foreach (DataRow row in dt.Rows)
            {
                sb.Append("<R>");
                sb.Append("<C Text=\"会员卡号\" Value=\"" + row["CardID"].ToString() + "\" />");
                sb.Append("<C Text=\"姓名\" Value=\"" + row["Name"].ToString() + "\" />");
                sb.Append("<C Text=\"账户余额\" Value=\"" + Convert.ToDecimal(row["Money"]).Format() + "\" />");
                sb.Append("<C Text=\"累计消费\" Value=\"" + Convert.ToDecimal(row["TotalMoney"]).Format() + "\" />");
                sb.Append("<C Text=\"积分\" Value=\"" + row["Point"].ToString() + "\" />");
                sb.Append("</R>");
            }
            sb.Append("</root>");
            model.Content = sb.ToString();
            return model;
        }

        /// <summary>
        /// 获取生日会员列表
        /// </summary>
        public DataTable GetBirthdayMemberList(DateTime Date)
        {
            // Matches members with EnableBirthday set whose birthday month and day equal those of
            // the date, ignoring the year. For 5 March the filter uses month 3 and day 5.
            var condition = string.Format("( EnableBirthday=1 and month(Birthday)='{0}' and day(Birthday)='{1}')", Date.Date.Month.ToString(), Date.Date.Day.ToString());
            return this.dal.GetList(condition).Tables[0];
        }
        /// <summary>
        /// 获取生日会员列表
        /// </summary>
        public DataTable GetBirthdayMemberList(DateTime Date1, DateTime Date2)
        {
            string condition = "";
            // Month and day are packed as month*100+day, so 5 March is 305 and 20 December is
            // 1220. When Date1's month is not after Date2's, a BETWEEN range is used, for example
            // 301 to 315. Otherwise the range wraps the year end: 20 December to 5 January takes
            // values of 1220 and above or 105 and below. Rows whose packed value is 0 are
            // excluded.
            if (Date1.Month <= Date2.Month)
            {
                //传入的两个日期为同一年内
                condition = "month(Birthday)*100+day(Birthday) between {0}*100+{1} and {2}*100+{3}";
            }
            else
            {
                //传入的两个日期为上年 下年内
                condition = "(month(Birthday)*100+day(Birthday) >= {0}*100+{1} or month(Birthday)*100+day(Birthday)<={2}*100+{3}) and month(Birthday)*100+day(Birthday) <> 0";
            }
            // Placeholders 0 and 1 take Date1's month and day, and placeholders 2 and 3 take
            // Date2's.
            condition = String.Format(condition, Date1.Month, Date1.Day, Date2.Month, Date2.Day);
            return this.dal.GetList(condition).Tables[0];
        }


        public string GetMemIDs(int levelID)
        {
            return this.dal.GetMemIDs(levelID);
        }

        public DataSet GetReportList(string condition)
        {
            return this.dal.GetReportList(condition);
        }

        public string GetMemberPwd(string cardID)
        {
            return this.dal.GetMemberPwd(cardID);
        }

        /// <summary>
        /// 获取单条数据
        /// </summary>
        public ModelMember GetModel(string cardID)
        {
            var modelMemCard = this.dal.GetModel(cardID);//会员卡信息
            // A null member from the data layer is returned as is, with no level attached.
            if (modelMemCard != null)
            {
                //计算散客
                if (modelMemCard.IsFIT)
                {
                    // Walk-in members (IsFIT) get a fixed level named 散客消费 with Percent 1 in place
                    // of a stored level.
                    modelMemCard.MemberLevel = new ModelMemberLevel() { LevelName = "散客消费", Percent = 1 };
                }
                else
                {
                    //获取会员折扣信息
                    var levelList = new MemberLevelService().GetCardLevelList()??new List<ModelMemberLevel>();
                    modelMemCard.MemberLevel = levelList.FirstOrDefault(t => t.ID == modelMemCard.LevelID);
                }
                
            }
            return modelMemCard;
        }
    }
}
