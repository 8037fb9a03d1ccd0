/*
 * Looks up user accounts over the IUser object inherited from ServiceBase: existence by account or
 * by account and id, password change, lookup by account, and a where-clause list.
 */
using System;
using System.Data;
using DataAccess.Factory;
using DataAccess.Core;
using Data.Entity;
using System.Linq;

namespace iMS.AppCore
{
    public class UserService : ServiceBase<ModelUser, IUser>
    {

        public bool Exists(string account)
        {
            return this.dal.Exists(account);
        }

        public bool Exists(string account, int ID)
        {
            return dal.Exists(account, ID);
        }

        public bool ChangePwd(int ID, string newPwd)
        {
            return dal.ChangePwd(ID, newPwd);
        }

        public ModelUser GetModel(string account)
        {
            // The account name is quoted into the filter, with null made empty and single quotes
            // doubled. The first matching user is returned, or null when there is none.
            return dal.Find(string.Format("account='{0}'",(account ?? "").Replace("'", "''"))).FirstOrDefault();
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }
    }
}
