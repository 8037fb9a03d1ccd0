/*
 * Manages custom field definitions through an ICustomField data access object and keeps the full
 * field list as one DataSet in the shared Cache. GetAllList fills the cache on the first read, and
 * each write clears it so the next read reloads from the store. GetList(string) filters that
 * cached table in memory.
 */
using System;
using System.Collections.Generic;
using DataAccess.Factory;
using DataAccess.Core;
using System.Data;
using Data.Entity;
using Fx.Common;

namespace iMS.AppCore
{
    public class CustomFieldService
    {
        private readonly string cacheKey_dataSet = "CustomFieldDataSetCache";
        private readonly ICustomField dal = DataFactory.CreateObject<ICustomField>();

        public bool Exists(string fieldName, int fieldType)
        {
            return this.dal.Exists(fieldName, fieldType);
        }

        /// <summary>
        /// Returns -1 for a duplicate name and type, and the cache is then left as it is. Otherwise
        /// it clears the cache and returns 1 or 0 from the insert.
        /// </summary>
        public int Add(ModelCustomField model)
        {
            if (this.Exists(model.Field, (int)model.Type))
            {
                return -1;
            }
            this.ClearCache();
            return (this.dal.Add(model) ? 1 : 0);
        }

        public void Update(ModelCustomField model)
        {
            this.dal.Update(model);
            this.ClearCache();
        }

        public bool Delete(ModelCustomField model)
        {
            // The cache is cleared before the delete runs, whatever the delete's outcome.
            this.ClearCache();
            return this.dal.Delete(model);
        }

        public DataRow[] GetList(string strWhere)
        {
            DataSet ds = this.GetAllList();
            // strWhere uses DataTable.Select expression syntax and is applied to the cached table,
            // not sent to the database. An empty string returns every row.
            return ds.Tables[0].Select(strWhere);
        }

        public DataSet GetList(int type)
        {
            return this.dal.GetList(type);
        }

        public List<ModelCustomField> GetModelList(int type)
        {
            DataSet ds = this.GetList(type);
            return ds.Tables[0].Rows.ConvertAll<ModelCustomField>();
        }

        public DataSet GetAllList()
        {
            // On a cache miss the whole list is read with an empty filter and stored under
            // cacheKey_dataSet, and later calls return that stored DataSet.
            var obj = Cache.Instance[cacheKey_dataSet];
            if (obj != null)
            {
                return (DataSet)obj;
            }
            var ds = this.dal.GetList("");
            Cache.Instance.Add(cacheKey_dataSet, ds);
            return ds;
        }

        public void ClearCache()
        {
            Cache.Instance.Remove(cacheKey_dataSet);
        }
    }
}
