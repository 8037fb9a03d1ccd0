/*
 * Declares a contract bound by Impl to ExchangLog that adds a whole list of ModelExchangLog
 * entries in one call and returns report data as a DataSet.
 */
using System.Collections.Generic;
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 兑换记录接口
    /// </summary>
    [Impl("ExchangLog")]
    public interface IExchangLog
    {
        bool Add(List<ModelExchangLog> exchangList);

        DataSet GetReportList(string condition);
    }
}
