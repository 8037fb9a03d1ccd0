/*
 * Records ad point log entries and lists them by a where condition, passing each call unchanged to
 * one IPointLog object that DataFactory builds for each service instance.
 */
using System.Data;
using Data.Entity;
using DataAccess.Core;
using DataAccess.Factory;

namespace iMS.AppCore
{
    public class AdPointLogService
    {
        private readonly IPointLog dal = DataFactory.CreateObject<IPointLog>();


        /// <summary>
        /// 添加一条数据
        /// </summary>
        public void Add(ModelAdPointLog model)
        {
            dal.Add(model);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere">条件语句</param>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
    }
}
