/*
 * Stores operator accounts in the Master table and overrides the base class's Add, Update and
 * Delete with parameterized SQL. It also adds account-existence checks, a password change and a
 * filtered listing. Exists(account) tests whether an account name is taken, while Exists(account,
 * ID) ignores the caller's own row so an edit can keep its name. Update picks one of two
 * statements depending on whether a password was supplied. Add, Update and Delete return the count
 * that OleDbHelper.ExecuteSql reports.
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
    /// 数据访问类:用户信息
    /// </summary>
    public class User : OleDbAccess<Data.Entity.ModelUser>, DataAccess.Core.IUser, DataAccess.Core.IDbAccess<Data.Entity.ModelUser>
    {
        #region IUser 成员
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string account)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT count(1) FROM Master");
            strSql.Append(" WHERE Account = @Account ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@Account", OleDbType.VarChar,20)			};
            parameters[0].Value = account;
            return OleDbHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="account">账号</param>
        /// <param name="ID">账号ID</param>
        /// <returns>存在返回true</returns>
        public bool Exists(string account,int ID)
        {
            // Excludes the row with this ID, so renaming user 7 conflicts only with other users'
            // accounts, not with user 7's current one.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Master");
            strSql.Append(" where Account = @Account and ID<>@ID");
            OleDbParameter[] parameters = {
					new OleDbParameter("@Account", OleDbType.VarChar,20),
                    new OleDbParameter("@ID", OleDbType.Integer)};
            parameters[0].Value = account;
            parameters[1].Value = ID;
            return OleDbHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public override int Add(ModelUser model)
        {
            // Returns the count that ExecuteSql reports, not the new row's ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO Master(");
            strSql.Append("[Account],[Password],[Name],[Sex],[Telephone],[ClassID],[Authority])");
            strSql.Append(" VALUES (");
            strSql.Append("@Account,@Password,@Name,@Sex,@Telephone,@ClassID,@Authority)");
            // Authority is a VarChar with no size, so its length is taken from the value being
            // sent.
            OleDbParameter[] parameters = {
					new OleDbParameter("@Account", OleDbType.VarChar,20),
					new OleDbParameter("@Password", OleDbType.VarChar,50),
					new OleDbParameter("@Name", OleDbType.VarChar,20),
					new OleDbParameter("@Sex", OleDbType.VarChar,10),
					new OleDbParameter("@Telephone", OleDbType.VarChar,20),
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
                    new OleDbParameter("@Authority", OleDbType.VarChar)};
            parameters[0].Value = model.Account;
            parameters[1].Value = model.Password;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.Sex;
            parameters[4].Value = model.Telephone;
            parameters[5].Value = model.ClassID;
            parameters[6].Value = model.Authority;

            return OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model">模型</param>
        /// <returns>受影响的行数</returns>
        public override int Update(ModelUser model)
        {
            string sql;
            OleDbParameter[] parameters;

            // A null Password means keep the stored one, since the first statement has no Password
            // column. An empty string is not null, so it takes the second branch and stores an
            // empty password.
            if (model.Password == null)
            {
                sql = "UPDATE Master SET Account=@Account,[Name]=@Name,Sex=@Sex,Telephone=@Telephone,ClassID=@ClassID,Authority=@Authority WHERE ID=@ID";
                parameters = new OleDbParameter[] {
					new OleDbParameter("@Account", OleDbType.VarChar,20),
					new OleDbParameter("@Name", OleDbType.VarChar,20),
					new OleDbParameter("@Sex", OleDbType.VarChar,10),
					new OleDbParameter("@Telephone", OleDbType.VarChar,20),
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
                    new OleDbParameter("@Authority", OleDbType.VarChar),
                    new OleDbParameter("@ID", OleDbType.Integer,4)};
                // Null text fields are written as empty strings; ClassID and ID are value fields
                // and are passed directly.
                parameters[0].Value = model.Account ?? "";
                parameters[1].Value = model.Name ?? "";
                parameters[2].Value = model.Sex ?? "";
                parameters[3].Value = model.Telephone ?? "";
                parameters[4].Value = model.ClassID;
                parameters[5].Value = model.Authority ?? "";
                parameters[6].Value = model.ID;
            }
            else
            {

                sql = "UPDATE Master SET [Account]=@Account,[Password]=@Password,[Name]=@Name,[Sex]=@Sex,[Telephone]=@Telephone,[ClassID]=@ClassID,[Authority]=@Authority WHERE ID=@ID";
                parameters = new OleDbParameter[] {
					new OleDbParameter("@Account", OleDbType.VarChar,20),
					new OleDbParameter("@Password", OleDbType.VarChar,50),
					new OleDbParameter("@Name", OleDbType.VarChar,20),
					new OleDbParameter("@Sex", OleDbType.VarChar,10),
					new OleDbParameter("@Telephone", OleDbType.VarChar,20),
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
                    new OleDbParameter("@Authority", OleDbType.VarChar),
                    new OleDbParameter("@ID", OleDbType.Integer,4)};
                parameters[0].Value = model.Account ?? "";
                // Password is known to be non-null in this branch, so it is passed without
                // coalescing.
                parameters[1].Value = model.Password;
                parameters[2].Value = model.Name ?? "";
                parameters[3].Value = model.Sex ?? "";
                parameters[4].Value = model.Telephone ?? "";
                parameters[5].Value = model.ClassID;
                parameters[6].Value = model.Authority ?? "";
                parameters[7].Value = model.ID;
            }

            return OleDbHelper.ExecuteSql(sql, parameters);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns>受影响的行数</returns>
        public override int Delete(int ID)
        {
            // Removes the account with this ID and returns ExecuteSql's count, which is 0 when no
            // row has that ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Master ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
            parameters[0].Value = ID;
            return OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更改用户密码
        /// </summary>
        /// <param name="ID">用户ID</param>
        /// <param name="newPwd">新密码</param>
        /// <returns>更改成功返回true</returns>
        public bool ChangePwd(int ID, string newPwd)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Master set [Password]=@Password where ID=@ID");
            OleDbParameter[] parameters = {
					new OleDbParameter("@Password", OleDbType.VarChar,50),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            // A null newPwd is stored as an empty string.
            parameters[0].Value = newPwd ?? "";
            parameters[1].Value = ID;
            // True only when exactly one row changed; an unknown ID gives 0 and therefore false.
            if (OleDbHelper.ExecuteSql(strSql.ToString(), parameters) == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <returns>数据列表</returns>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The listing includes the Password column. strWhere must be non-null and is appended
            // verbatim, and a blank value returns all accounts.
            strSql.Append("select ID,Account,[Password],[Name],Sex,Telephone,ClassID,Authority ");
            strSql.Append(" FROM Master ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return OleDbHelper.Query(strSql.ToString());
        }

        #endregion IUser 成员
    }
}
