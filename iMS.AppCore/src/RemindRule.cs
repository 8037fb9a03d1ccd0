/*
 * Manages remind rules through an IRemindRule object from DataFactory and returns the reminders
 * for a given date.
 */
using System.Collections.Generic;
using System.Data;
using Data.Entity;
using DataAccess.Core;
using DataAccess.Factory;

namespace iMS.AppCore
{
    /// <summary>
    /// 提醒规则、信息发送业务
    /// </summary>
    public class RemindRule
    {
        private readonly IRemindRule dal = DataFactory.CreateObject<IRemindRule>();

        public void Add(ModelRemindRule model)
        {
            dal.Add(model);
        }
        public void Update(ModelRemindRule model)
        {
            dal.Update(model);
        }
        public void Delete(int ID)
        {
            dal.Delete(ID);
        }
        public ModelRemindRule GetModel(int ID)
        {
            return dal.Find(ID);
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }


        public List<ModelRemindLog> GetRemindModelList(System.DateTime Date)
        {
            // ProcessRemind runs first for the date, and only then is the log for that same date
            // read back through a new RemindLog; swapping the two calls would read the log before
            // processing.
            dal.ProcessRemind(Date);
            RemindLog info = new RemindLog();
            return info.GetModelList(Date);
        }

    }
}
