/*
 * Manages member levels through an IMemberLevel data access object and keeps level lists in the
 * shared Cache under fixed key names. GetCardLevelList and GetModelListByCache each load on the
 * first read and store the list. Add, Update and Delete clear the keys afterwards, so the next
 * read reloads. Because the key names are fixed strings, every instance reads and clears the same
 * entries.
 */
using System.Collections.Generic;
using DataAccess.Factory;
using DataAccess.Core;
using System.Data;
using Data.Entity;
using Fx.Common;

namespace iMS.AppCore
{
    public class MemberLevelService
    {
        private readonly IMemberLevel dal = DataFactory.CreateObject<IMemberLevel>();
        private readonly string cacheKey_dataSet = "CardLevelDataSetCache";
        private readonly string cacheKey_modelList = "CardLevelModelListCache";

        public bool Exists(string name)
        {
            return this.dal.Exists(name);
        }

        public bool ExistPoint(int Point)
        {
            return dal.ExistPoint(Point);
        }

        public void Add(ModelMemberLevel model)
        {
            this.dal.Add(model);
            this.ClearCache();
        }

        public void Update(ModelMemberLevel model)
        {
            this.dal.Update(model);
            this.ClearCache();
        }

        public void Delete(int ID)
        {
            this.dal.Delete(ID);
            this.ClearCache();
        }

        public ModelMemberLevel GetModel(int id)
        {
            return this.dal.Find(id);
        }

        /// <summary>
        /// Returns null, and caches nothing, when the store gives a null DataSet or no rows, so
        /// each later call queries again. MemberService.GetModel replaces that null with an empty
        /// list.
        /// </summary>
        public List<ModelMemberLevel> GetCardLevelList()
        {
            List<ModelMemberLevel> list = null;
            var dv = Cache.Instance[cacheKey_MemberLevelList];
            if (dv == null)
            {
                DataSet ds = this.dal.GetCardLevelList();
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    list = ds.Tables[0].Rows.ConvertAll<ModelMemberLevel>();
                    Cache.Instance.Add(cacheKey_MemberLevelList, list);
                }
            }
            else
            {
                list = (List<ModelMemberLevel>)dv;
            }
            return list;
        }

        /// <summary>
        /// The list is built from every row that GetList returns, converted with ConvertAll.
        /// </summary>
        public List<ModelMemberLevel> GetModelList(string strWhere)
        {
            DataSet ds = this.dal.GetList();
            return ds.Tables[0].Rows.ConvertAll<ModelMemberLevel>();
        }

        public List<ModelMemberLevel> GetModelListByCache()
        {
            // On a miss the converted list is stored under cacheKey_modelList; a hit returns the
            // stored object cast back to the list type.
            object objModel = Cache.Instance[cacheKey_modelList];
            if (objModel == null)
            {
                var list = GetModelList("");
                Cache.Instance.Add(cacheKey_modelList, list);
                return list;
            }
            else
            {
                return (List<ModelMemberLevel>)objModel;
            }
        }

        /// <summary>
        /// Removes all three keys, including the memberLevelList key declared at the end of the
        /// class, so a change to any level refreshes every cached list.
        /// </summary>
        public void ClearCache()
        {
            Cache.Instance.Remove(cacheKey_dataSet);
            Cache.Instance.Remove(cacheKey_modelList);
            Cache.Instance.Remove(cacheKey_MemberLevelList);
        }

        public DataSet GetList()
        {
            return this.dal.GetList();
        }
        public DataSet CheckCardLevelExistInCard(int Id)
        {
            return dal.CheckCardLevelExistInCard(Id);
        }
        private readonly string cacheKey_MemberLevelList = "memberLevelList";
    }
}
