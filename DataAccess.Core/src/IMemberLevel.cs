using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 会员资料表 接口
    /// </summary>
    [Impl("MemberLevel")]
    public interface IMemberLevel : IDbAccess<ModelMemberLevel>
    {
        /// <summary>
        /// Checks whether a level name is already in use.
        /// </summary>
        bool Exists(string name);

        /// <summary>
        /// Checks whether another level already has this point threshold.
        /// </summary>
        bool ExistPoint(int Point);

        /// <summary>
        /// 卡种等级列表
        /// </summary>
        DataSet GetCardLevelList();

        /// <summary>
        /// 得到会员资料
        /// </summary>
        /// <returns>会员资料</returns>
        DataSet GetList();

        /// <summary>
        /// Returns the cards on a level, so a caller can check that a level is still in use before
        /// deleting it.
        /// </summary>
        DataSet CheckCardLevelExistInCard(int cardLevelId);
    }
}
