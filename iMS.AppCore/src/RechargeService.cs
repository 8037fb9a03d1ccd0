using System.Data;
using Data.Entity;
using DataAccess.Core;
using DataAccess.Factory;

namespace iMS.AppCore
{
    /// <summary>
    /// Top-ups of balance and visit-card counts, and their cancellations.
    /// </summary>
    public class RechargeService
    {
        private readonly IRechargeLog dal = DataFactory.CreateObject<IRechargeLog>();

        /// <summary>
        /// 添加一条充值数据
        /// </summary>
        /// <param name="model"></param>
        public bool Add(ModelRechargeLog model)
        {
            return dal.Add(model) == 1;
        }

        /// <summary>
        /// 取消一笔充值操作
        /// </summary>
        /// <param name="memInfo"></param>
        /// <param name="RecInfo"></param>
        /// <returns></returns>
        public bool CancelRecMoneyOrder(ModelMember memInfo, ModelRechargeLog RecInfo)
        {
            return dal.CancelRecMoneyOrder(memInfo, RecInfo);
        }
        /// <summary>
        /// 取消一笔次卡充值操作
        /// </summary>
        /// <param name="memInfo"></param>
        /// <param name="RecInfo"></param>
        /// <returns></returns>
        public bool CancelRecCountOrder(ModelMember memInfo, ModelRechargeLog RecInfo)
        {
            return dal.CancelRecCountOrder(memInfo, RecInfo);
        }

        /// <summary>
        ///增减积分、金额、公司账户
        /// </summary>
        /// <param name="model"></param>
        public bool AddSubtract(ModelRechargeLog model)
        {
            return dal.AddSubtract(model);
        }

        /// <summary>
        /// 添加充值数据及计次信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Add(ModelRechargeLog model, ModelCardByCount countModel)
        {
            return dal.Add(model, countModel);
        }


        /// <summary>
        /// 浏览实体
        /// </summary>
        /// <param name="ID">编号</param>
        /// <returns></returns>
        public ModelRechargeLog GetModel(int ID)
        {
            return dal.Find(ID);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere">strWhere参数</param>
        /// <returns></returns>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// The condition text is passed through unchanged.
        /// </summary>
        public DataSet GetReportList(string condition)
        {
            return dal.GetReportList(condition);
        }



    }
}
