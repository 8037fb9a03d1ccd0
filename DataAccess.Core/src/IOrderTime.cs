using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 售后登记数据访问操作
    /// </summary>
    [Impl("OrderTime")]
    public interface IOrderTime
    {
        /// <summary>
        /// 增加一条售后登记数据并进行事务处理
        /// </summary>
        /// <param name="model">售后登记数据实体</param>
        void Add(ModelOrderTime model);

        /// <summary>
        /// 根据会员Id判断是否已经存在记录
        /// </summary>
        /// <param name="cardId">会员Id</param>
        /// <returns>是否存在</returns>
        int Exists(string cardId);

        /// <summary>
        /// 更新售后登记信息
        /// </summary>
        /// <param name="model">带更新信息的售后登记数据实体</param>
        /// <returns>是否成功</returns>
        bool Update(ModelOrderTime model);

        /// <summary>
        /// 根据Id删除一条售后登记记录数据
        /// </summary>
        /// <param name="ID">指定Id</param>
        /// <returns>是否成功</returns>
        bool Delete(int ID);

        /// <summary>
        /// 根据Id获取一个售后登记实体
        /// </summary>
        /// <param name="ID">售后登记记录Id</param>
        /// <returns>返回的售后登记实体</returns>
        ModelOrderTime GetModel(int ID);

        /// <summary>
        /// resCount gets the total number of matches across all pages.
        /// </summary>
        DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount);       
    }
}
