/*
 * Queries the CardLevel table: existence checks by ID, name or needed points, level listings, and
 * a lookup of the MemCard rows that use a level. The existence checks run parameterized count
 * queries through OleDbHelper.Exists. The listings return DataSets from OleDbHelper.Query. Generic
 * add, update, delete and find come from OleDbAccess<ModelMemberLevel>.
 */
using System.Data;
using System.Linq;
using System.Text;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问Dal:CardLevel
    /// </summary>
    public class MemberLevel : OleDbAccess<ModelMemberLevel>, IMemberLevel
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ID)
        {
            var strSql = new StringBuilder();
            strSql.Append("select count(1) from CardLevel");
            strSql.Append(" where ID=@ID ");
            var parameters = new[]{
					new System.Data.OleDb.OleDbParameter("@ID", System.Data.OleDb.OleDbType.Integer,4)};
            parameters[0].Value = ID;

            return OleDbHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string name)
        {
            var strSql = new StringBuilder();
            strSql.Append("select count(1) from CardLevel");
            strSql.Append(" where LevelName=@LevelName ");
            var parameters = new[]{
					new System.Data.OleDb.OleDbParameter("@LevelName", System.Data.OleDb.OleDbType.VarChar,50)};
            parameters[0].Value = name;

            return OleDbHelper.Exists(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 是否存在该积分级别
        /// </summary>
        public bool ExistPoint(int Point)
        {
            var strSql = new StringBuilder();
            strSql.Append("select count(1) from CardLevel");
            // This checks the NeedPoint column, not the Point column.
            strSql.Append(" where [NeedPoint]=@Point ");
            var parameters = new[]{
					new System.Data.OleDb.OleDbParameter("@Point", System.Data.OleDb.OleDbType.Integer,4)};
            parameters[0].Value = Point;
            return OleDbHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// This issues the same query as GetList and returns the same columns and rows.
        /// </summary>
        public DataSet GetCardLevelList()
        {
            var strSql = new StringBuilder();
            strSql.Append(
                "SELECT [ID],[LevelName],[NeedPoint],[Point],[Percent] ");
            strSql.Append(" FROM CardLevel ");
            return OleDbHelper.Query(strSql.ToString());
        }
        /// <summary>
        /// 获取会员级别列表 返回DataSet类型
        /// </summary>
        public DataSet GetList()
        {
            var strSql = new StringBuilder();
            strSql.Append(
                @"SELECT [ID],[LevelName],[NeedPoint],[Point],[Percent] ");
            strSql.Append(" FROM CardLevel ");
            return OleDbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// An empty result table means no member card uses the level. Because cardLevelId is an
        /// int, the concatenated condition holds only digits.
        /// </summary>
        public DataSet CheckCardLevelExistInCard(int cardLevelId)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT [ID] FROM MemCard WHERE  LevelID =" + cardLevelId);
            return OleDbHelper.Query(strSql.ToString());
        }
    }
}
