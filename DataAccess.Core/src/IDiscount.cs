using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 商品折扣表
    /// </summary>
    [Impl("Discount")]
    public interface IDiscount
    {
        /// <summary>
        /// 获得对应商品的折扣表
        /// </summary>
        /// <param name="GoodID">商品ID</param>
        /// <param name="LevelID">会员等级ID</param>
        DataSet GetItem(int GoodID, int LevelID);

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="GoodsID">商品Id</param>
        /// <returns>数据集</returns>
        DataSet GetListC(int GoodsID);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">实体</param>
        void Add(ModelDiscount model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">实体</param>
        void Update(ModelDiscount model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        void Delete(int ID);
    }
}
