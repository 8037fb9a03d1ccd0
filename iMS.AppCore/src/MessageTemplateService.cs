/*
 * Adds, updates, deletes and lists message templates; every method hands its argument straight to
 * one IMessageTemplate object that DataFactory makes for each service instance, and GetList takes
 * no filter.
 */
using System.Data;
using Data.Entity;
using DataAccess.Core;
using DataAccess.Factory;

namespace iMS.AppCore
{
    public class MessageTemplateService
    {
        private readonly IMessageTemplate dal = DataFactory.CreateObject<IMessageTemplate>();

        public void Add(ModelMessageTemplate model)
        {
            dal.Add(model);
        }

        public void Update(ModelMessageTemplate model)
        {
            dal.Update(model);
        }

        public void Delete(int id)
        {
            dal.Delete(id);
        }

        public DataSet GetList()
        {
            return dal.GetList();
        }
    }
}
