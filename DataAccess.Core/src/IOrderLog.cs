/*
 * Declares the order log contract bound by Impl to OrderLog. Each Add overload takes the order
 * header with its ModelOrderDetail list; the widest one also takes card payment, activity gift
 * money and points, reduction money, referrer points and the referrer card id. Cancellations go
 * through AddCancel and AddCash, payment splits through two Update overloads, and every read
 * returns a DataSet.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Data.Entity;
using Data.Entity.Enum;

namespace DataAccess.Core
{
    /// <summary>
    /// 订单表接口
    /// </summary>
    [Impl("OrderLog")]
    public interface IOrderLog
    {
        #region -- Add --
        /// <summary>
        /// Unlike the other Add overloads, this one carries the activity and referrer amounts as
        /// separate arguments next to the order entity.
        /// </summary>
        bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail, decimal payCard, decimal actGaveMoney, int actGavePoint, decimal actReductMoney, int refererPoint, string refererCardID);

        /// <summary>
        /// 现金兑换商品插入销售记录
        /// </summary>
        /// <param name="order">订单信息</param>
        /// <param name="listDetail">明细信息</param>
        /// <returns>是否成功</returns>
        bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail);


        /// <summary>
        /// 销售订单
        /// </summary>
        /// <param name="order">订单信息</param>
        /// <param name="listDetail">明细信息</param>
        /// <param name="hashCount">计次信息</param>
        /// <returns>是否成功</returns>
        bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail, Hashtable hashCount);

        bool AddCancel(ModelOrderLog cancelInfo, List<ModelOrderDetail> cancelDetail);

        /// <summary>
        /// 现金兑换取消插入订单
        /// </summary>
        /// <param name="cancelInfo">订单信息</param>
        /// <returns>是否成功</returns>
        bool AddCash(ModelOrderLog cancelInfo);
        #endregion

        bool Update(ModelOrderLog order, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher);

        /// <summary>
        /// Takes no order entity: it names the card by cardID and carries the totals, the
        /// OrderPayType and four payment amounts as separate values.
        /// </summary>
        bool Update(string cardID, int guaNumber, string orderCodeAll, decimal priceAll, int pointAll,
            OrderPayType expType, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher);

        bool Delete(int ID);

        DataSet GetItem(int ID);

        DataSet GetItem(string oderCode);

        DataSet GetList(string strWhere);

        DataSet GetListC(string strWhere);

        DataSet GetGoodsList(string condition);

        /// <summary>
        /// Because resCount is passed by ref, the caller must assign it before the call.
        /// </summary>
        DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount);

        DataSet GetListCollect(string sql);

        DataSet GetSaleNumber(string goodsCode, string orderCode, string cardId, string orderType);


        DataSet GetBackNumber(string goodsCode, string ActId, string cardId);

    }

}
