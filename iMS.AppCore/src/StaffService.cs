/*
 * Maintains staff records under a rule that names stay unique: Add and Update return -1 without
 * writing when the name is already present, and 0 after the write.
 */
using System.Data;
using Data.Entity;
using DataAccess.Core;
using DataAccess.Factory;

namespace iMS.AppCore
{
    public class StaffService
    {
        private readonly IStaff dal = DataFactory.CreateObject<IStaff>();
        /// <summary>
        /// 添加一个新的员工
        /// </summary>
        /// <param name="staffInfo"></param>
        /// <returns></returns>
        public int Add(ModelStaff staffInfo)
        {
            // No extra condition is given here, unlike Update, which narrows the check with an ID
            // clause.
            if (dal.Exists(staffInfo.Name,""))
            {
                return -1;
            }

            dal.Add(staffInfo);

            return 0;
        }

        /// <summary>
        /// 根据员工ID 删除一个员工
        /// </summary>
        /// <param name="id"></param>
        public void Delete(int id)
        {
            dal.Delete(id);
        }

        /// <summary>
        /// 更新员工信息
        /// </summary>
        /// <param name="staffInfo"></param>
        /// <returns></returns>
        public int Update(ModelStaff staffInfo)
        {
            // The clause leaves out the staff member's own row, for example ID 12 gives "ID<>12",
            // so saving an unchanged name is not counted as a duplicate.
            if (dal.Exists(staffInfo.Name,"ID<>"+staffInfo.ID))
            {
                return -1;
            }

            dal.Update(staffInfo);

            return 0;
        }

        /// <summary>
        /// 根据员工Id 获取一个员工的信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ModelStaff GetModel(int id)
        {
            return dal.Find(id);
        }

        public DataTable GetList(string where)
        {
            return dal.GetList(where).Tables[0];
        }

        public DataTable GetList()
        {
            // Same as GetList with an empty condition.
            return dal.GetList("").Tables[0];
        }
    }
}
