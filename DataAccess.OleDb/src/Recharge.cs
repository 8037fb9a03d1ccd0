/*
 * Records recharge log entries and keeps member card balances and counters in step with them.
 * Add(model) inserts a RechargeLog row and raises MemCard.Money. Add(model, countModel) also
 * creates or tops up a CardByCount row through the internal Add(ModelCardByCount) and raises the
 * MemCard counters. The two Cancel methods reverse these changes and delete the log row. Each of
 * these paths gathers DictionaryEntry pairs of SQL and parameters (null for literal SQL) into one
 * ArrayList and passes the whole list to OleDbHelper.ExecuteSqlTranPara in a single call.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using Fx.DbHelper;
using Data.Entity;
using DataAccess.Core;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:RechargeLog
    /// </summary>
    public class Recharge : OleDbAccess<ModelRechargeLog>, IRechargeLog, IDbAccess<ModelRechargeLog>
    {
        /// <summary>
        /// Returns 1 when ExecuteSqlTranPara reports success and 0 otherwise. The log stores only
        /// Money, but the balance rises by Money plus GiveMoney. For example, with Money 100 and
        /// GiveMoney 20, the log gets [Money]=100 and MemCard.Money goes up by 120.
        /// </summary>
        public override int Add(ModelRechargeLog model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into RechargeLog(");
            // Money is bracketed in every statement in this class.
            strSql.Append("MemID,CardID,MemName,Type,[Money],MoneyInfo,CountInfo,MasterID,MasterName,Remark,CreateTime)");
            strSql.Append(" values (");
            strSql.Append("@MemID,@CardID,@MemName,@Type,@Money,@MoneyInfo,@CountInfo,@MasterID,@MasterName,@Remark,@CreateTime)");

            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append("update MemCard set [Money]=[Money]+@Money where ID=@MemID");
            // Bound by position, so the order must match the column list of the insert.
            OleDbParameter[] parameters = {
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@Money", OleDbType.Decimal),
					new OleDbParameter("@MoneyInfo", OleDbType.VarChar,200),
					new OleDbParameter("@CountInfo", OleDbType.VarChar,200),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
					new OleDbParameter("@CreateTime", OleDbType.Date)};
            parameters[0].Value = model.MemID;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.MemName ?? String.Empty;

            parameters[3].Value = model.Type;
            parameters[4].Value = model.Money;
            parameters[5].Value = model.MoneyInfo;
            parameters[6].Value = model.CountInfo;
            parameters[7].Value = model.MasterID;
            parameters[8].Value = model.MasterName;
            parameters[9].Value = model.Remark;
            parameters[10].Value = model.CreateTime;

            OleDbParameter[] parameters2 = {
					new OleDbParameter("@Money", OleDbType.Decimal),
					new OleDbParameter("@MemID", OleDbType.Integer,4)};
            // The balance update gets its own parameter array because its @Money value differs
            // from the one logged.
            parameters2[0].Value = model.Money + model.GiveMoney;
            parameters2[1].Value = model.MemID;

            // The log insert is queued first and the balance update second; both go to the helper
            // in one call.
            ArrayList al = new ArrayList();
            al.Add(new DictionaryEntry(strSql, parameters));
            al.Add(new DictionaryEntry(strSql2, parameters2));

            bool b = OleDbHelper.ExecuteSqlTranPara(al);
            if(!b)
                return 0;

            return 1;
        }

        /// <summary>
        /// Inserts only the log row and leaves every MemCard field unchanged. The result is the
        /// helper's success flag for a one-statement list.
        /// </summary>
        public bool AddSubtract(ModelRechargeLog model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into RechargeLog(");
            strSql.Append("MemID,CardID,MemName,Type,[Money],MoneyInfo,CountInfo,MasterID,MasterName,Remark,CreateTime)");
            strSql.Append(" values (");
            strSql.Append("@MemID,@CardID,@MemName,@Type,@Money,@MoneyInfo,@CountInfo,@MasterID,@MasterName,@Remark,@CreateTime)");

            OleDbParameter[] parameters = {
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@Money", OleDbType.Decimal),
					new OleDbParameter("@MoneyInfo", OleDbType.VarChar,200),
					new OleDbParameter("@CountInfo", OleDbType.VarChar,200),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
					new OleDbParameter("@CreateTime", OleDbType.Date)};
            parameters[0].Value = model.MemID;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.MemName ?? String.Empty;

            parameters[3].Value = model.Type;
            parameters[4].Value = model.Money;
            parameters[5].Value = model.MoneyInfo;
            parameters[6].Value = model.CountInfo;
            parameters[7].Value = model.MasterID;
            parameters[8].Value = model.MasterName;
            parameters[9].Value = model.Remark;
            parameters[10].Value = model.CreateTime;

            return OleDbHelper.ExecuteSqlTranPara(new ArrayList() { new DictionaryEntry(strSql, parameters) });
        }

        public bool CancelRecMoneyOrder(ModelMember memInfo, ModelRechargeLog RecInfo)
        {
            ArrayList al = new ArrayList();
            // Subtracts MoneyInfo, parsed as a decimal, plus Money from the balance. For example,
            // MoneyInfo "20" and Money 100 produce "[Money]-120.00". If MoneyInfo does not parse,
            // a FormatException is thrown before anything is sent to the database.
            string strSql = "update MemCard set [Money]=[Money]-" + (decimal.Parse(RecInfo.MoneyInfo) + RecInfo.Money).ToString("0.00") + " where ID=" + memInfo.ID;
            al.Add(new DictionaryEntry(strSql, null));
            // The log row is deleted after the balance update, in the same list.
            string strSql1 = "delete from RechargeLog where ID=" + RecInfo.ID;
            al.Add(new DictionaryEntry(strSql1, null));
            return OleDbHelper.ExecuteSqlTranPara(al);
        }

        public bool CancelRecCountOrder(ModelMember memInfo, ModelRechargeLog RecInfo)
        {
            ArrayList al = new ArrayList();
            // CountInfo is read as "kind|itemId|count". A kind of "0" looks the item up by
            // GoodsID, and any other kind looks it up by ClassID. For example, "0|5|10" means
            // GoodsID 5 and count 10. Fewer than three parts throws IndexOutOfRangeException.
            string[] strInfo = RecInfo.CountInfo.Split('|');
            string cardId = (memInfo.CardID ?? String.Empty).Replace("'", "''");
            int itemId = int.Parse(strInfo[1].Trim());
            int count = int.Parse(strInfo[2].Trim());
            string select;
            if (strInfo[0] == "0")
            {
                select = "select ID from CardByCount where GoodsID=" + itemId + " and CardID='" + cardId + "'";
            }
            else
            {
                select = "select ID from CardByCount where ClassID=" + itemId + " and CardID='" + cardId + "'";
            }
            // The lookup runs immediately, before the list is executed.
            object obj = OleDbHelper.GetSingle(select);
            // When the card has no matching CardByCount row, the method returns false and nothing
            // is changed.
            if (obj == null)
            {
                return false;
            }
            int countVipID = int.Parse(obj.ToString());
            string strSql = @"update CardByCount set [Money]=[Money]-{0},TotalCount=TotalCount-{1},OverCount=OverCount-{2} where ID={3}";
            // The CardByCount row loses RecInfo.Money, and both its TotalCount and OverCount drop
            // by the same count.
            strSql = string.Format(strSql, RecInfo.Money, count, count, countVipID);
            al.Add(new DictionaryEntry(strSql, null));

            string strSql1 = @"update MemCard set TotalCount=TotalCount-{0},OverCount=OverCount-{0} where ID={1}";
            // MemCard's TotalCount and OverCount each drop by the count parsed from CountInfo.
            strSql1 = string.Format(strSql1, count, memInfo.ID);
            al.Add(new DictionaryEntry(strSql1, null));

            string strSql2 = "delete from RechargeLog where ID=" + RecInfo.ID;
            al.Add(new DictionaryEntry(strSql2, null));

            return OleDbHelper.ExecuteSqlTranPara(al);
        }

        /// <summary>
        /// Queues the log insert, then the CardByCount entries built by Add(countModel), then the
        /// MemCard counter increase, and passes all of them to the helper in one call. Both MemCard
        /// counters grow by countModel.TotalCount.
        /// </summary>
        public bool Add(ModelRechargeLog model, ModelCardByCount countModel)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into RechargeLog(");
            strSql.Append("MemID,CardID,MemName,Type,[Money],MoneyInfo,CountInfo,MasterID,MasterName,Remark,CreateTime)");
            strSql.Append(" values (");
            strSql.Append("@MemID,@CardID,@MemName,@Type,@Money,@MoneyInfo,@CountInfo,@MasterID,@MasterName,@Remark,@CreateTime)");

            OleDbParameter[] parameters = {
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@Money", OleDbType.Decimal),
					new OleDbParameter("@MoneyInfo", OleDbType.VarChar,200),
					new OleDbParameter("@CountInfo", OleDbType.VarChar,200),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
					new OleDbParameter("@CreateTime", OleDbType.Date)};
            parameters[0].Value = model.MemID;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.MemName ?? String.Empty;

            parameters[3].Value = model.Type;
            parameters[4].Value = model.Money;
            parameters[5].Value = model.MoneyInfo;
            parameters[6].Value = model.CountInfo;
            parameters[7].Value = model.MasterID;
            parameters[8].Value = model.MasterName;
            parameters[9].Value = model.Remark;
            parameters[10].Value = model.CreateTime;
            ArrayList al = new ArrayList();
            al.Add(new DictionaryEntry(strSql, parameters));
            // Add(countModel) performs its lookup when it is called here, so it checks CardByCount
            // as it stands now, not when the list runs.
            al.AddRange(Add(countModel));
            string strSql1 = "update MemCard set TotalCount=TotalCount+{0},OverCount=OverCount+{0} where ID={1}";
            strSql1 = string.Format(strSql1, countModel.TotalCount, model.MemID);
            al.Add(new DictionaryEntry(strSql1, null));

            return OleDbHelper.ExecuteSqlTranPara(al);
        }

        public override int Delete(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from RechargeLog ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = ID;

            // Returns the number of rows removed: 0 when the ID does not exist.
            return OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere must not be null, because Trim would throw on it. A blank string applies no
            // filter. Rows come back in descending ID order.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,MemID,CardID,MemName,Type,[Money],MoneyInfo,CountInfo,MasterID,MasterName,Remark,CreateTime ");
            strSql.Append(" FROM RechargeLog ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" Order By ID desc");
            return OleDbHelper.Query(strSql.ToString());
        }

        public DataSet GetReportList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The join chains MemCard to CardLevel and then to RechargeLog, and adds each card's
            // CardmianID and LevelName to the log row.
            strSql.Append("SELECT   RechargeLog.ID,RechargeLog.CardID, RechargeLog.MemName, RechargeLog.Type, RechargeLog.[Money],MemCard.CardmianID, ");
            strSql.Append("    RechargeLog.MoneyInfo, RechargeLog.CountInfo,RechargeLog.Remark, RechargeLog.CreateTime, CardLevel.LevelName");
            strSql.Append("    FROM      ((MemCard INNER JOIN");
            strSql.Append("    CardLevel ON MemCard.LevelID = CardLevel.ID)  INNER JOIN");
            strSql.Append("    RechargeLog ON MemCard.CardID = RechargeLog.CardID) ");
            // The [Money]>=0 filter is added only together with a non-empty condition, so an empty
            // condition also returns rows with negative Money.
            if (condition != "")
            {
                strSql.Append(" where  RechargeLog.[Money]>=0 and " + condition);
            }
            strSql.Append("    Order By RechargeLog.ID desc");
            return OleDbHelper.Query(strSql.ToString());
        }


        /// <summary>
        /// Builds, but does not run, the statements that add a count package to a card. If
        /// CardByCount already has a row for the card and item, the statements update it; otherwise
        /// they insert a new row. The item is matched by GoodsID when it is nonzero, and by ClassID
        /// otherwise. Single quotes in CardID are doubled for the literal.
        /// </summary>
        internal DictionaryEntry[] Add(ModelCardByCount countModel)
        {
            List<DictionaryEntry> list = new List<DictionaryEntry>();

            string cardId = (countModel.CardID ?? String.Empty).Replace("'", "''");
            string sql = "";
            if (countModel.GoodsID != 0)
            {
                sql = "select ID from CardByCount where GoodsID=" + countModel.GoodsID + " and CardID='" + cardId + "'";
            }
            else if (countModel.ClassID != 0)
            {
                sql = "select ID from CardByCount where ClassID=" + countModel.ClassID + " and CardID='" + cardId + "'";
            }
            // This select runs right away, unlike the statements returned to the caller.
            object obj = OleDbHelper.GetSingle(sql);
            // No existing row: insert the model's values, with CreateTime set to the current time.
            if (obj == null)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into CardByCount(");
                strSql.Append("CardID,GoodsID,ClassID,Msg,[Money],StartTime,EndTime,TotalCount,OverCount,CreateTime)");
                strSql.Append(" values(");
                strSql.Append("@CardID,@GoodsID,@ClassID,@Msg,@Money,@StartTime,@EndTime,@TotalCount,@OverCount,@CreateTime)");

                OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@Msg", OleDbType.VarChar,50),
					new OleDbParameter("@Money", OleDbType.Decimal),
					new OleDbParameter("@StartTime", OleDbType.Date),
					new OleDbParameter("@EndTime", OleDbType.Date),
					new OleDbParameter("@TotalCount", OleDbType.Integer,4),
					new OleDbParameter("@OverCount", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date)};
                parameters[0].Value = countModel.CardID;
                parameters[1].Value = countModel.GoodsID;
                parameters[2].Value = countModel.ClassID;
                parameters[3].Value = countModel.Msg;
                parameters[4].Value = countModel.Money;
                parameters[5].Value = countModel.StartTime;
                parameters[6].Value = countModel.EndTime;
                parameters[7].Value = countModel.TotalCount;
                parameters[8].Value = countModel.OverCount;
                parameters[9].Value = DateTime.Now;
                list.Add(new DictionaryEntry(strSql, parameters));
            }
            else
            {
                int id = int.Parse(obj.ToString());
                string strSql = "update CardByCount set [Money]=[Money]+{0},TotalCount=TotalCount+{1},OverCount=OverCount+{2},CreateTime='{3}' where ID={4}";
                // Existing row: add the model's Money, TotalCount and OverCount, and write the
                // current time into CreateTime as quoted text.
                strSql = string.Format(strSql, countModel.Money, countModel.TotalCount, countModel.OverCount, DateTime.Now, id);
                list.Add(new DictionaryEntry(strSql, null));

                // Any Rechargetype other than 1 also pushes EndTime forward by months: 1 month for
                // type 2, 3 for type 3, and 12 for any other value. The months are counted from
                // the later of the current EndTime and Now(). For example, with type 3, an EndTime
                // two months ahead moves 3 months further, and a past EndTime becomes Now plus 3
                // months.
                if (countModel.Rechargetype != 1)
                {
                    string sqlend = "update CardByCount set EndTime = DateAdd('m',{0},IIf(EndTime>Now(),EndTime,Now())) where ID={1}";
                    sqlend = string.Format(sqlend, countModel.Rechargetype == 2 ? 1 : countModel.Rechargetype == 3 ? 3 : 12, id);
                    list.Add(new DictionaryEntry(sqlend, null));
                }
            }
            // Returns one entry for an insert, or one or two entries for an update.
            return list.ToArray();
        }
    }
}
