/*
 * Forwards order goods writes and queries to an IOrderGoods data access object. Add takes a whole
 * list in one call, and both readers pass their SQL or where text through unchanged.
 */
using System.Collections.Generic;
using DataAccess.Factory;
using DataAccess.Core;
using System.Data;
using Data.Entity;

namespace iMS.AppCore
{
    public class OrderGoodsService
    {
        private readonly IOrderGoods dal = DataFactory.CreateObject<IOrderGoods>();

        public bool Add(List<ModelOrderGoods> list)
        {
            return this.dal.Add(list);
        }

        public DataSet GetListCollect(string sql)
        {
            return this.dal.GetListCollect(sql);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }
    }
}
