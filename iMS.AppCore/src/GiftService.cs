/*
 * Forwards gift create, update, delete, existence and list calls to an IExchangGift data access
 * object and returns its results unchanged. Exists looks a gift up by its code, and Add, Update
 * and Delete do not call it.
 */
using DataAccess.Factory;
using DataAccess.Core;
using System.Data;
using Data.Entity;

namespace iMS.AppCore
{
    public  class GiftService
    {
        private readonly IExchangGift dal = DataFactory.CreateObject<IExchangGift>();

        public bool Exists(string giftCode)
        {
            return this.dal.Exists(giftCode);
        }

        public bool Add(ModelGift model)
        {
            return this.dal.Add(model);
        }

        public bool Update(ModelGift model)
        {
            return dal.Update(model);
        }

        public bool Delete(int id)
        {
            return this.dal.Delete(id);
        }
        public DataSet GetList()
        {
            return this.dal.GetList();
        }
    }
}
