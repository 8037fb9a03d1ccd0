/*
 * Handles goods reservation orders: add, update, delete, a check by card ID, a single lookup and a
 * paged list, each a direct call to one IOrderTime object that DataFactory makes for each service
 * instance.
 */
using System.Data;
using Data.Entity;
using DataAccess.Core;
using DataAccess.Factory;

namespace iMS.AppCore
{
    /// <summary>
    /// 商品预约订单业务
    /// </summary>
    public class OrderTimingService
    {
        private readonly IOrderTime dal = DataFactory.CreateObject<IOrderTime>();
        /// <summary>
        /// 新增订单
        /// </summary>
        /// <param name="model"></param>
        public void Add(ModelOrderTime model)
        {
            dal.Add(model);
        }
        /// <summary>
        /// 更新订单
        /// </summary>
        public bool Update(ModelOrderTime model)
        {
            return dal.Update(model);
        }

        public int Exists(string cardId)
        {
            return dal.Exists(cardId);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }


        public ModelOrderTime GetModel(int ID)
        {
            return dal.GetModel(ID);
        }


        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        public DataSet GetList(int PageSize, int PageIndex, ref int resCount, params string[] strWhere)
        {
            // strWhere is a params array so callers can list conditions inline, which forces it to
            // the end of this signature; it is moved back in front of ref resCount to match the
            // data layer's order.
            return dal.GetList(PageSize, PageIndex, strWhere, ref resCount);
        }


    }
}
