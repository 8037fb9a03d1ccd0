/*
 * Generic base for the services: it creates one data access object of type T per service instance
 * through DataFactory. It offers virtual by-id exists, get and delete, plus add and update, each
 * returning the data layer's result. Exists is true when Find by id returns a non-null model.
 */
using DataAccess.Core;
using Data.Entity;
using DataAccess.Factory;

namespace iMS.AppCore
{
    public abstract class ServiceBase<M, T>
        where M : BaseModel
        where T : class, IDbAccess<M>
    {
        protected readonly T dal = DataFactory.CreateObject<T>();

        public virtual bool Exists(int id)
        {
            return dal.Find(id) != null;
        }
        public virtual int Add(M m)
        {
            return dal.Add(m);
        }
        public virtual int Delete(int id)
        {
            return dal.Delete(id);
        }
        public virtual int Update(M m)
        {
            return dal.Update(m);
        }
        public virtual M GetModel(int id)
        {
            return this.dal.Find(id);
        }
    }
}
