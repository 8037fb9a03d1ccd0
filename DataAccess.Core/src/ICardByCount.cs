using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// newDB_CardByCount的通用接口
    /// </summary>
    [Impl("CardByCount")]
    public interface ICardByCount : IDbAccess<ModelCardByCount>
    {
        /// <summary>
        /// 根据商品及会员卡查询
        /// </summary>
        DataSet GetList(int goodsId, string cardId);

        /// <summary>
        /// 根据商品查询
        /// </summary>
        DataSet GetList(int goodsId);

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="classId">计次卡分类ID</param>
        /// <param name="cardId">会员卡ID</param>
        /// <param name="mark">状态0未审核</param>
        DataSet GetList(int classId, string cardId, int mark);
    }
}
