/*
 * Reads and writes discount records keyed by goods and member level through an IDiscount data
 * access object, which is created with the instance.
 */
using System;
using System.Text;
using DataAccess.Factory;
using DataAccess.Core;
using System.Data;
using Data.Entity;

namespace iMS.AppCore
{
    public class DiscountService
    {
        private readonly IDiscount dal = DataFactory.CreateObject<IDiscount>();

        

        public ModelDiscount GetModel(int GoodsID, int LevelID)
        {
            var ds = this.dal.GetItem(GoodsID, LevelID);
            // Only the first row of the first table is converted. When there are no rows the
            // result is null, so callers check it before using the discount.
            return ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0].Convert<ModelDiscount>() : null;
        }

        public DataSet GetListC(int GoodsID)
        {
            return this.dal.GetListC(GoodsID);
        }

        public void Add(ModelDiscount model)
        {
            this.dal.Add(model);
        }

        public void Update(ModelDiscount model)
        {
            this.dal.Update(model);
        }

        public void Delete(int ID)
        {
            this.dal.Delete(ID);
        }
    }
}
