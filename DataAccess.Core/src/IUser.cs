using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 用户数据访问接口
    /// </summary>
    [Impl("User")]
    public interface IUser : IDbAccess<ModelUser>
    {
        /// <summary>
        /// 判断账户是否存在
        /// </summary>
        /// <param name="account">账户名</param>
        /// <returns>是否存在</returns>
        bool Exists(string account);

        /// <summary>
        /// 判断账户是否存在
        /// </summary>
        /// <param name="account">账户名</param>
        /// <param name="ID">用户Id</param>
        /// <returns>是否存在</returns>
        bool Exists(string account, int ID);

        /// <summary>
        /// 修改用户密码
        /// </summary>
        /// <param name="ID">用户Id</param>
        /// <param name="newPwd">新密码</param>
        /// <returns>是否修改成功</returns>
        bool ChangePwd(int ID, string newPwd);

        /// <summary>
        /// 得到用户列表
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        DataSet GetList(string strWhere);
    }
}
