/*
 * Reads remind log entries, either as typed models for one date or as a paged DataSet, through an
 * IRemindLog object from DataFactory.
 */
using System.Collections.Generic;
using System.Data;
using Data.Entity;
using DataAccess.Core;
using DataAccess.Factory;

namespace iMS.AppCore
{
   public class RemindLog
    {
        private readonly IRemindLog dal = DataFactory.CreateObject<IRemindLog>();

        public List<ModelRemindLog> GetModelList(System.DateTime dateTime)
        {
            DataSet ds = dal.GetList(dateTime);
            // Only the first table of the DataSet is converted.
            return ds.Tables[0].Rows.ConvertAll<ModelRemindLog>();
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere,out int resCount)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, out resCount);
        }
    }
}
