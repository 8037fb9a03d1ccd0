/*
 * Serves commodity classes through the ICommodityClass object from ServiceBase, as raw DataSets or
 * as model lists built with ConvertAll. The ByCache methods read all rows through an empty filter.
 * ClearCache removes the two keys named in the fields from the shared Cache.
 */
using System.Collections.Generic;
using DataAccess.Factory;
using DataAccess.Core;
using System.Data;
using Data.Entity;
using Fx.Common;

namespace iMS.AppCore
{
    public class CommodityClassService : ServiceBase<ModelCommodityClass, ICommodityClass>
    {
        private readonly string cacheKey_dataSet = "GoodsClassDataSetCache";
        private readonly string cacheKey_modelList = "GoodsClassModelListCache";
        private string[] fields = new string[] { "ID", "ClassName", "ParentID" };

        public bool ExistGoods(int ID)
        {
            return this.dal.Exist(ID);
        }
        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        public DataSet GetListByCache()
        {
            return GetList("");
        }

        private List<ModelCommodityClass> GetModelList(string strWhere)
        {
            DataSet ds = this.dal.GetList(strWhere);
            // ConvertAll maps each row of the first table to a model and returns an empty list
            // when that table has no rows.
            return ds.Tables[0].Rows.ConvertAll<ModelCommodityClass>();
        }

        public List<ModelCommodityClass> GetModelListByCache()
        {
            return GetModelList("");
        }

        public void ClearCache()
        {
            Cache.Instance.Remove(cacheKey_dataSet);
            Cache.Instance.Remove(cacheKey_modelList);
        }
    }
}
