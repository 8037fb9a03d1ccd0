/*
 * Reads and writes the ExchangGift table. Text values go in as OleDb parameters, with null
 * replaced by "", while numeric values are formatted straight into the SQL. The write methods
 * return true only when exactly one row was affected.
 */
using System.Data.OleDb;
using Fx.DbHelper;
using System.Data;
using DataAccess.Core;
using Data.Entity;
namespace DataAccess.OleDb
{
	/// <summary>
	/// 数据访问类:ExchangGift
	/// </summary>
	public class ExchangGift:IExchangGift
	{
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string giftCode)
		{
			string sql="select 1 from ExchangGift where GiftCode=@GiftCode";
			OleDbParameter[] parameters = {
					new OleDbParameter("@GiftCode", giftCode ?? "")};
			DataSet ds = OleDbHelper.Query(sql, parameters);
			// A match yields a row whose single column is 1, and no match yields an empty table.
			return ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0].ToString()=="1";
		}
				
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Data.Entity.ModelGift model)
		{
			// Point and Number are bracketed so Jet reads them as column names. ExchangNum is
			// taken from the model when the gift is created.
			string sql=string.Format("insert into ExchangGift(GiftCode,GiftName,Photo,[Point],[Number],ExchangNum) values(@GiftCode,@GiftName,@Photo,{0},{1},{2})",model.Point,model.Number,model.ExchangNum);
			OleDbParameter[] parameters = {
					new OleDbParameter("@GiftCode", model.GiftCode ?? ""),
					new OleDbParameter("@GiftName", model.GiftName ?? ""),
					new OleDbParameter("@Photo", model.Photo ?? "")};
			return OleDbHelper.ExecuteSql(sql, parameters)==1;
		}		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id)
		{			
			string sql="delete from ExchangGift where ID = "+id;
			return OleDbHelper.ExecuteSql(sql)==1;
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Data.Entity.ModelGift model)
		{			
			// The row is found by model.GiftID. ExchangNum is not changed by an update.
			string sql=string.Format("update ExchangGift set GiftName=@GiftName,Photo=@Photo,[Point]={0},[Number]={1} where ID={2}",model.Point,model.Number,model.GiftID);
			OleDbParameter[] parameters = {
					new OleDbParameter("@GiftName", model.GiftName ?? ""),
					new OleDbParameter("@Photo", model.Photo ?? "")};
			return OleDbHelper.ExecuteSql(sql, parameters)==1;
		}

        public DataSet GetList()
        {
            // Returns the newest gifts first.
            string strSql = "select * from ExchangGift order by id desc";
            return OleDbHelper.Query(strSql);
        }
	}
}
