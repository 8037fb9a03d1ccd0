/*
 * Order log operations, each forwarded to one IOrderLog object that DataFactory creates for each
 * service instance, with no checks made here. The Add overloads differ in what travels with the
 * order and its detail lines: payment, gift and referer values, nothing extra, or a Hashtable. The
 * Update overloads take either an order model or loose fields, each with the same four payment
 * amounts. The only logic of its own is in the two GetModel methods, which turn a returned DataSet
 * into one ModelOrderLog or null.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Entity;
using Data.Entity.Enum;
using DataAccess.Core;
using DataAccess.Factory;
using System.Data;

namespace iMS.AppCore
{
    public class OrderLogService
    {
        private readonly IOrderLog dal = DataFactory.CreateObject<IOrderLog>();
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="listOrder"></param>
        public bool Add(ModelOrderLog model, List<ModelOrderDetail> listOrder, decimal payCard, decimal actGaveMoney, int actGavePoint, decimal actReductMoney,int refererPoint,string refererCardID)
        {
            // All eight arguments go through in the data layer's order, and the bool result is
            // returned as the data layer gives it, with no retry or rollback here.
            return dal.Add(model, listOrder, payCard, actGaveMoney, actGavePoint,actReductMoney,refererPoint,refererCardID);
            //actGaveMoney 实际赠送总金额 actGavePoint 实际赠送总积分
        }
        public bool Add(ModelOrderLog model, List<ModelOrderDetail> listOrder)
        {
            return dal.Add(model, listOrder);
        }

        public bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail, Hashtable hashCount)
        {
            // hashCount is forwarded untouched; nothing in this method reads or checks its
            // contents.
            return dal.Add(order, listDetail, hashCount);
        }

        public bool Update(ModelOrderLog order, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher)
        {
            return dal.Update(order, payCard, payCash, payCredit, payVoucher);
        }

        public bool Update(string cardID, int guaNumber, string orderCodeAll, decimal priceAll, int pointAll, OrderPayType expType, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher)
        {
            // Several arguments are decimals or ints next to each other, so a swapped pair would
            // still compile; the order must match the data layer's signature exactly.
            return dal.Update(cardID, guaNumber, orderCodeAll, priceAll, pointAll, expType, payCard, payCash, payCredit, payVoucher);
        }

        public bool AddCancel(ModelOrderLog order, List<ModelOrderDetail> detailList)
        {
            return dal.AddCancel(order, detailList);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        /// <summary>
        /// 浏览实体
        /// </summary>
        /// <param name="ID">编号</param>
        /// <returns></returns>
        public ModelOrderLog GetModel(int ID)
        {
            // The DataSet must hold at least one table; an empty table gives null instead of an
            // exception, and only row 0 is converted even when more rows come back.
            DataSet ds = dal.GetItem(ID);

            return ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0].Convert<ModelOrderLog>() : null;
        }

        /// <summary>
        /// 浏览实体
        /// </summary>
        /// <param name="orderCode">订单号</param>
        /// <returns></returns>
        public ModelOrderLog GetModel(string orderCode)
        {
            // Same lookup by order code, so a code with no row also gives null and callers must
            // check before use.
            DataSet ds = dal.GetItem(orderCode);

            return ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0].Convert<ModelOrderLog>() : null;
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="strWhere">条件语句</param>
        /// <returns></returns>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public DataSet GetListC(string strWhere)
        {
            return dal.GetListC(strWhere);
        }
        public DataSet GetGoodsList(string condition)
        {
            return dal.GetGoodsList(condition);
        }

        public DataSet GetListCollect(string sql)
        {
            // The sql text is passed on as is; this service adds nothing to it.
            return dal.GetListCollect(sql);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        /// <param name="PageSize">个数</param>
        /// <param name="PageIndex">页码</param>
        /// <param name="strWhere">查询条件数组</param>
        /// <returns>订单数据</returns>
        public DataSet GetList(int PageSize,int PageIndex,string[] strWhere, ref int resCount)
        {
            // resCount is passed by ref, so whatever the data layer writes into it reaches the
            // caller; PageSize and PageIndex are not range-checked here.
            return dal.GetList(PageSize, PageIndex, strWhere, ref resCount);
        }

        /// <summary>
        /// 订单添加退货现金处理
        /// </summary>
        /// <param name="cancelInfo"></param>
        /// <returns></returns>
        public bool AddCash(ModelOrderLog cancelInfo)
        {
            return dal.AddCash(cancelInfo);
        }

        /// <summary>
        /// 模糊查询 所有单据的商品 ,订单单号 ,orderType==默认为 null 
        /// </summary>
        /// <param name="goodsCode">商品编码</param>
        /// <param name="orderCode">订单号</param>
        /// <param name="cardId">卡号</param>
        /// <param name="orderType">订单类型</param>
        public DataSet GetSaleNumber(string goodsCode, string orderCode, string cardId, string orderType)
        {
            return dal.GetSaleNumber(goodsCode, orderCode, cardId, orderType);
        }

        /// <summary>
        /// 充值退货商品数量
        /// </summary>
        /// <param name="goodsCode"></param>
        /// <param name="ActId"></param>
        /// <param name="cardId"></param>
        public DataSet GetBackNumber(string goodsCode, string ActId, string cardId)
        {
            return dal.GetBackNumber(goodsCode, ActId, cardId);
        }
    }
}
