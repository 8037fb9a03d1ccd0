/*
 * Moves a money amount from one member card to another and logs the move. Add builds a
 * parameterized insert into TransferLog plus two MemCard updates, one subtracting Money from the
 * row whose ID is MemID and one adding it to the row whose ID is GaveMemID, and passes all three
 * to OleDbHelper.ExecuteSqlTranPara as one transaction list.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;
using System.Collections;
namespace DataAccess.OleDb
{
    public class TransferLog : ITransferLog
    {
        public bool Add(ModelTransferLog model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TransferLog(");
            strSql.Append("MemID,CardID,MemName,GaveMemID,GaveCardID,GaveMemName,[Money],CreateTime,MasterID,MasterName)");
            strSql.Append(" values (");
            strSql.Append("@MemID,@CardID,@MemName,@GaveMemID,@GaveCardID,@GaveMemName,@Money,@CreateTime,@MasterID,@MasterName)");
            // OleDb binds these parameters by position, not by name, so the array order must match
            // the placeholder order in the values list above.
            OleDbParameter[] parameters = {
					new OleDbParameter("@MemID", OleDbType.Integer,4),
					new OleDbParameter("@CardID", OleDbType.VarChar,50),
					new OleDbParameter("@MemName", OleDbType.VarChar,20),
					new OleDbParameter("@GaveMemID", OleDbType.Integer,4),
					new OleDbParameter("@GaveCardID", OleDbType.VarChar,50),
					new OleDbParameter("@GaveMemName", OleDbType.VarChar,20),
					new OleDbParameter("@Money", OleDbType.Decimal),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,20)};
            parameters[0].Value = model.MemID;
            parameters[1].Value = model.CardID;
            // Only MemName falls back to an empty string; the other text values are passed as they
            // are.
            parameters[2].Value = model.MemName ?? string.Empty;
            parameters[3].Value = model.GaveMemID;
            parameters[4].Value = model.GaveCardID;
            parameters[5].Value = model.GaveMemName;
            parameters[6].Value = model.Money;
            parameters[7].Value = model.CreateTime;
            parameters[8].Value = model.MasterID;
            parameters[9].Value = model.MasterName;
            //会员扣款
            string minusSql = "update MemCard set [Money]=[Money]-{0} where ID={1}";
            // Money and MemID are written straight into the SQL text, e.g. Money 12.5 and MemID 7
            // give "[Money]=[Money]-12.5 where ID=7".
            minusSql = string.Format(minusSql, model.Money, model.MemID);

            //被赠送金额
            string addSql = "update MemCard set [Money]=[Money]+{0} where ID={1}";
            addSql = string.Format(addSql, model.Money, model.GaveMemID);
            // Each entry pairs a statement with its parameter array; the two updates carry null
            // because their values are already in the text.
            return OleDbHelper.ExecuteSqlTranPara(new ArrayList() { new DictionaryEntry(strSql.ToString(), parameters), 
            new DictionaryEntry(minusSql,null), new DictionaryEntry(addSql,null)});
        }
    }
}
