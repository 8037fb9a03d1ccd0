/*
 * Passes a batch of exchange log models to the IExchangLog data access object in a single Add call
 * and forwards report queries by a condition string.
 */
using System.Collections.Generic;
using DataAccess.Factory;
using DataAccess.Core;
using System.Data;
using Data.Entity;

namespace iMS.AppCore
{
    public class ExchangLogService
    {
        private readonly IExchangLog dal = DataFactory.CreateObject<IExchangLog>();

        public bool Add(List<ModelExchangLog> exchangList)
        {
            return dal.Add(exchangList);
        }

        public DataSet GetReportList(string condition)
        {
            return dal.GetReportList(condition);
        }
    }
}
