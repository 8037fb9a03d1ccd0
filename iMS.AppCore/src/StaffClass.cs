/*
 * Maintains staff positions with a check that names are unique, and caches the unfiltered list
 * under one key. Add, Update and Delete each drop that cache entry, so the next unfiltered GetList
 * reloads from the data layer. Add and Update return -1 when the name is taken and 0 after
 * writing.
 */
using System.Data;
using Data.Entity;
using DataAccess.Core;
using DataAccess.Factory;
using Fx.Common;

namespace iMS.AppCore
{
    public class StaffClass
    {
        private readonly IStaffClass dal = DataFactory.CreateObject<IStaffClass>();

        /// <summary>
        /// 添加岗位
        /// </summary>
        /// <param name="classInfo"></param>
        /// <returns></returns>
        public int Add(ModelStaffClass classInfo)
        {
            if (dal.Exists(classInfo.ClassName))
            {
                return -1;
            }

            dal.Add(classInfo);
            // The cache is cleared only on the path that writes, so a rejected duplicate leaves
            // the cached list in place.
            Cache.Instance.Remove("StaffClassListCache");

            return 0;
        }

        /// <summary>
        /// 根据岗位ID获取岗位信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ModelStaffClass GetModel(int id)
        {
            return dal.Find(id);
        }

        /// <summary>
        /// 更新岗位信息
        /// </summary>
        /// <param name="classInfo"></param>
        /// <returns></returns>
        public int Update(ModelStaffClass classInfo)
        {
            // The check skips the row being edited; single quotes in the name are doubled for the
            // SQL literal, for example a'b becomes a''b, and a null name is compared as an empty
            // string.
            var dtbl = GetList("ClassName='" + (classInfo.ClassName ?? "").Replace("'", "''") + "' and ID<>" + classInfo.ID);
            if (dtbl.Rows.Count != 0)
            {
                return -1;
            }

            dal.Update(classInfo);
            Cache.Instance.Remove("StaffClassListCache");

            return 0;
        }

        /// <summary>
        /// 根据岗位ID删除岗位
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(int id)
        {
            // The cache entry is removed before the delete runs, whether or not a row goes; true
            // means exactly one row was affected.
            Cache.Instance.Remove("StaffClassListCache");
            return dal.Delete(id) == 1;
        }

        /// <summary>
        /// 获取岗位列表（where为空时缓存）
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable GetList(string where)
        {
            // Only the exact empty string uses the cache; a null where is not equal to "" and
            // takes the uncached branch.
            if (where == "")
            {
                const string cacheKey = "StaffClassListCache";
                var list = Cache.Instance[cacheKey] != null ? (DataTable)Cache.Instance[cacheKey] : null;

                if (list == null)
                {
                    list = dal.GetList(where).Tables[0];
                    Cache.Instance.Add(cacheKey, list);
                }

                return list;
            }
            else
            {
                return dal.GetList(where).Tables[0];
            }
        }
    }

}
