/*
 * Forwards count-card lookups to an ICardByCount data access object created through DataFactory
 * along with the instance. Lookups are by record id, by card id, or by goods or class together
 * with a card id.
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
    public class CardByCount
    {
        private readonly ICardByCount dal = DataFactory.CreateObject<ICardByCount>();

        public ModelCardByCount GetModel(int id)
        {
            return this.dal.Find(id);
        }

        public List<ModelCardByCount> Find(string cardid)
        {
            // The card id is embedded in a SQL filter string, so null becomes an empty string and
            // each single quote is doubled. For example, O'K becomes cardid = 'O''K'.
            return this.dal.Find("cardid = '" + (cardid ?? "").Replace("'", "''") + "'");
        }

        public DataSet GetList(int goodsId, string cardId)
        {
            return this.dal.GetList(goodsId, cardId);
        }

        public DataSet GetList(int classId, string cardId, int mark)
        {
            return this.dal.GetList(classId, cardId, mark);
        }
        public DataSet GetList(int goodsId)
        {
            return dal.GetList(goodsId);
        }
    }
}
