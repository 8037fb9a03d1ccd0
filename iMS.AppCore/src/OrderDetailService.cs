/*
 * Stores order detail lines through an IOrderDetail data access object and reads them back as
 * DataSets, as model lists, or as a single table for one order code.
 */
using System.Collections.Generic;
using DataAccess.Factory;
using DataAccess.Core;
using System.Data;
using Data.Entity;

namespace iMS.AppCore
{
    public class OrderDetailService
    {
        private readonly IOrderDetail dal = DataFactory.CreateObject<IOrderDetail>();

        public void Add(ModelOrderDetail model)
        {
            this.dal.Add(model);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        public List<ModelOrderDetail> GetModelList(string strWhere)
        {
            DataSet ds = this.dal.GetList(strWhere);
            // Rows of the first table become models through ConvertAll, and the list is empty when
            // there are no rows.
            return ds.Tables[0].Rows.ConvertAll<ModelOrderDetail>();
        }

        public DataSet GetListCollect(string sql)
        {
            return this.dal.GetListCollect(sql);
        }

        public DataTable GetListLendMoney(string orderCode)
        {
            // Only the first table of the data layer's result is returned.
            return this.dal.GetListLendMoney(orderCode).Tables[0];
        }

        /// <summary>
        /// 获得订单明细（根据OrderCode属性）
        /// </summary>自定一张表结构存储订单明细
        public DataTable GetOrderDetailByOrderCode(string orderCode)
        {
            DataTable dt = null;
            DataSet ds = dal.GetOrderDetailByOrderCode(orderCode);
            // Returns null when the data layer gives a null DataSet, and otherwise returns its
            // first table.
            if (ds != null && ds.Tables[0] != null)
            {
                dt = ds.Tables[0];
            }
            return dt;
        }

    }
}
