/*
 * Declares a contract, bound by Impl to the name ExchangGift, for adding, updating, deleting,
 * checking and listing ModelGift records.
 */
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 兑换券接口
    /// </summary>
    [Impl("ExchangGift")]
    public interface IExchangGift
    {
        bool Exists(string giftCode);

        bool Add(ModelGift model);

        bool Delete(int id);

        bool Update(ModelGift model);

        DataSet GetList();
    }
}
