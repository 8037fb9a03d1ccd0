/*
 * Records gift exchanges for one member. Add builds a list of SQL statements, each paired with its
 * parameters in a DictionaryEntry, and passes the whole list to OleDbHelper.ExecuteSqlTranPara.
 * For each item the list holds an exchange log row, a stock update and a negative PointLog entry,
 * followed by one deduction of the total points from the member's card. GetReportList joins the
 * log with MemCard for reporting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Fx.DbHelper;
using Data.Entity;
using Data.Entity.Enum;
using System.Collections;
using Fx.Common;
using DataAccess.Core;
namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:ExchangLog
    /// </summary>
    public class ExchangLog : IExchangLog
    {
        /// <summary>
        /// 批量增加一组数据
        /// </summary>
        public bool Add(List<ModelExchangLog> exchangList)
        {
            // Adds up the points of every item so the card is charged once at the end. For
            // example, items of 30 and 20 points give 50, and the list then holds 3 × 2 + 1 = 7
            // statements.
            int point = 0;  //总计兑换积分
            ArrayList al = new ArrayList();

            foreach (ModelExchangLog model in exchangList)
            {
                point += model.Point;
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into ExchangLog(");
                strSql.Append("MemID,MemCardID,MemName,GoodsID,GoodsCode,GoodsName,[Number],Point,MasterID,MasterName,CreateTime)");
                strSql.Append(" values (");
                strSql.Append("@MemID,@MemCardID,@MemName,@GoodsID,@GoodsCode,@GoodsName,@Number,@Point,@MasterID,@MasterName,@CreateTime)");
                OleDbParameter[] parameters = {
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@MemCardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50),
					new OleDbParameter("@GoodsName", OleDbType.VarChar,20),
					new OleDbParameter("@Number", OleDbType.Integer,4),
					new OleDbParameter("@Point", OleDbType.Integer,4),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20),
                    new OleDbParameter("@CreateTime",OleDbType.Date)};
                parameters[0].Value = model.MemID;
                parameters[1].Value = model.MemCardID;
                parameters[2].Value = model.MemName ?? "";
                parameters[3].Value = model.GoodsID;
                parameters[4].Value = model.GoodsCode;
                parameters[5].Value = model.GoodsName;
                parameters[6].Value = model.Number;
                parameters[7].Value = model.Point;
                parameters[8].Value = model.MasterID;
                parameters[9].Value = model.MasterName;
                parameters[10].Value = DateTime.Now;

                al.Add(new DictionaryEntry(strSql.ToString(), parameters));

                // Stock is lowered and the exchanged count raised by the same quantity.
                // model.GoodsID is used as the ExchangGift ID.
                string sqlPoint = string.Format("update ExchangGift set [Number]=[Number]-{0},ExchangNum=ExchangNum+{0} where ID={1}", model.Number, model.GoodsID);
                // A null value marks a statement that runs with no parameters.
                al.Add(new DictionaryEntry(sqlPoint, null));

                // 记录积分流水
                string sqlPLog = string.Format("insert into PointLog(CardID,MemName,Point,Type,Info,CreateTime,MasterID,MasterName) values(@CardID,@MemName,{0},{1},@Info,'{2}','{3}',@MasterName)",
                             model.Point * -1, (int)IntegralLogType.ConvertGoods, DateTime.Now, model.MasterID);
                OleDbParameter[] logParameters = {
					new OleDbParameter("@CardID", model.MemCardID ?? ""),
					new OleDbParameter("@MemName", model.MemName ?? ""),
					new OleDbParameter("@Info", "礼品兑换,礼品:" + model.GoodsName + ",数量:" + model.Number),
					new OleDbParameter("@MasterName", model.MasterName ?? "")};
                al.Add(new DictionaryEntry(sqlPLog, logParameters));
            }

            // 扣减会员积分
            string sqlMcPoint = @"update MemCard set [Point]=[Point]-{0} where ID={1}";
            // The card is taken from the first item's MemID, so every item is assumed to belong to
            // the same member. An empty list throws here.
            sqlMcPoint = string.Format(sqlMcPoint, point, exchangList[0].MemID);
            al.Add(new DictionaryEntry(sqlMcPoint, null));
            // Returns the bool result of OleDbHelper.ExecuteSqlTranPara for the whole list.
            return OleDbHelper.ExecuteSqlTranPara(al);
        }

        /// <summary>
        /// 获取明细表
        /// </summary>
        public DataSet GetReportList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ExchangLog.MemID,ExchangLog.MemCardID,ExchangLog.MemName,ExchangLog.GoodsID,ExchangLog.GoodsCode,ExchangLog.GoodsName,ExchangLog.[Number],ExchangLog.Point,ExchangLog.MasterID,ExchangLog.MasterName,ExchangLog.CreateTime,MemCard.CardmianID,MemCard.ID,MemCard.Mobile");
            // Only log rows with a matching MemCard row are returned, because this is an inner
            // join.
            strSql.Append(" FROM ExchangLog INNER JOIN MemCard on ExchangLog.MemID=MemCard.ID");
            // A non-empty condition is appended as-is and can refer to columns of either table.
            if (condition != "") { strSql.Append(" where " + condition); }
            strSql.Append(" Order By ExchangLog.ID desc");
            return OleDbHelper.Query(strSql.ToString());
        }
    }
}
