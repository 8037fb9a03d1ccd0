/*
 * Returns every row and column of the SmsTemplate table as a DataSet through the shared
 * OleDbHelper query call.
 */
using System.Linq;
using System.Data;
using System.Data.OleDb;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;
namespace DataAccess.OleDb
{
   public class MessageTemplate:OleDbAccess<ModelMessageTemplate>,IMessageTemplate
    {
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList()
		{
		    var strSql="select * from SmsTemplate";
			return OleDbHelper.Query(strSql);
		}
    }
}
