using System;
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 活动数据访问接口
    /// </summary>
    [Impl("ActivityRule")]
    public interface IActivityRule : IDbAccess<ModelActivityRule>
    {
        /// <summary>
        /// 获取某一天的活动列表
        /// </summary>
        /// <param name="date">活动日期</param>
        /// <param name="type">活动类型</param>
        /// <returns>活动列表记录集</returns>
        DataSet GetDayActivityList(int[] type, DateTime date);

        /// <summary>
        /// 获取活动记录列表
        /// </summary>
        /// <returns>活动记录集</returns>
        DataSet GetList();

        /// <summary>
        /// 获取指定类型的所有活动规则列表
        /// </summary>
        /// <param name="type"> 活动类型</param>
        /// <param name="dt">日期</param>
        /// <returns>活动列表数据集</returns>
        DataSet GetList(int type, DateTime dt);
    }
}
