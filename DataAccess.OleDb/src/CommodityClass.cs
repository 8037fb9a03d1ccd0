/*
 * Serves goods-category lookups. Exist tells whether any goods row still refers to a category, and
 * GetList reads ID, ClassName and ParentID from GoodsClass with an optional raw WHERE fragment.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Fx.DbHelper;
using Data.Entity;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:商品类别
    /// </summary>
    public class CommodityClass : OleDbAccess<ModelCommodityClass>, DataAccess.Core.ICommodityClass, DataAccess.Core.IDbAccess<ModelCommodityClass>
    {
        #region ICommodityClass 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="ID">类型ID</param>
        /// <returns>存在返回true</returns>
        public bool Exist(int ID)
        {
            // Queries the Goods table, not GoodsClass. True therefore means at least one goods row
            // has this ClassID, not that the category row exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Goods");
            strSql.Append(" where ClassID=@ID ");
            OleDbParameter[] parameters = new OleDbParameter[]{
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = ID;

            return OleDbHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <returns>数据列表</returns>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,ClassName,ParentID ");
            strSql.Append(" FROM GoodsClass ");
            // strWhere must be non-null because Trim is called on it. A blank value returns all
            // categories.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return OleDbHelper.Query(strSql.ToString());
        }

        #endregion ICommodityClass 成员
    }
}
