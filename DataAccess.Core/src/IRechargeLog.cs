/*
 * Extends IDbAccess for ModelRechargeLog and is bound by Impl to the name Recharge. It adds two
 * cancel methods that take the member with the recharge entry, and an Add that also takes a
 * ModelCardByCount.
 */
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 会员充值记录接口 
    /// </summary>
    [Impl("Recharge")]
    public interface IRechargeLog : IDbAccess<ModelRechargeLog>
    {
        bool AddSubtract(ModelRechargeLog model);

        bool CancelRecMoneyOrder(ModelMember memInfo, ModelRechargeLog RecInfo);

        bool CancelRecCountOrder(ModelMember memInfo, ModelRechargeLog RecInfo);
        #region -- 会员充值form --
        bool Add(ModelRechargeLog model, ModelCardByCount countModel);
        #endregion
        DataSet GetList(string strWhere);

        DataSet GetReportList(string condition);
    }
}
