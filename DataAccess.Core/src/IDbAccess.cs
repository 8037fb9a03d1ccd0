using System;
using System.Collections.Generic;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 数据库操作通用接口
    /// </summary>
    /// <typeparam name="M">实体类型</typeparam>
    public interface IDbAccess<M> where M : BaseModel
    {
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="t">插入的实体</param>
        /// <returns>0执行成功；~0为SqlCode</returns>
        int Add(M t);

        /// <summary>
        /// 删除指定Id的记录
        /// </summary>
        /// <param name="id">指定的Id</param>
        /// <returns>0执行成功；~0为SqlCode</returns>
        int Delete(int id);

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="t">要更新的数据实体</param>
        /// <returns>0执行成功；~0为SqlCode</returns>
        int Update(M t);

        /// <summary>
        /// 查询指定主键的记录
        /// </summary>
        /// <param name="id">指定主键</param>
        /// <returns>对于的数据实体，不存在时为null</returns>
        M Find(int id);

        /// <summary>
        /// 查询符合指定条件的实体
        /// </summary>
        /// <param name="criteria">查询条件</param>
        /// <returns>查询后的数据实体集合</returns>
        List<M> Find(String criteria);
    }
}
