using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 会员信息表接口
    /// </summary>
    [Impl("Member")]
    public interface IMember : IDbAccess<ModelMember>
    {
        /// <summary>
        /// 是否已经存在data.entity.Member
        /// </summary>
        /// <param name="cardID">卡号</param>
        /// <param name="mobile">手机</param>
        /// <param name="cardmianID">新号</param>
        /// <returns>0未存在;1已存在</returns>
        int Exists(string cardID, string mobile, string cardmianID);

        /// <summary>
        /// 是否已经存在data.entity.Member
        /// </summary>
        /// <param name="id">主键</param>
        /// <param name="mobile">电话</param>
        /// <returns>0未存在;1已存在</returns>
        int Exists(int id, string mobile);

        /// <summary>
        /// 获得指定的卡号的密码
        /// </summary>
        /// <param name="cardID">卡号.</param>
        /// <returns>密码</returns>
        string GetMemberPwd(string cardID);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">会员实例</param>
        /// <param name="customHash">自定义字段哈希表<自定义字段名,输入值></param>
        /// <param name="countList">计次列表</param>
        /// <param name="recList">充值记录</param>
        /// <param name="pointList">积分记录</param>
        /// <returns>是否成功</returns>
        bool Add(ModelMember model, Hashtable customHash, List<ModelCardByCount> countList, List<ModelRechargeLog> recList, List<ModelAdPointLog> pointList);

        /// <summary>
        /// 批量插入会员
        /// </summary>
        /// <param name="cardList">会员列表</param>
        /// <param name="action">进度管理</param>
        /// <returns>是否成功</returns>
        bool Add(List<ModelMember> cardList, Action<int> action);

        /// <summary>
        /// 信息更新
        /// </summary>
        /// <param name="model">会员信息实体</param>
        /// <param name="customHash">自定义字段集</param>
        /// <returns>更新是否成功</returns>
        bool Update(ModelMember model, Hashtable customHash);

        /// <summary>
        /// 积分修改
        /// </summary>
        /// <param name="model">会员信息实体</param>
        /// <param name="type">修改类型：1->积分,2->储值,3->折扣</param>
        /// <param name="point">积分值</param>
        /// <returns>更新是否成功</returns>
        bool PointChange(ModelMember model, int type, decimal point);
        #region - MemMoneyChange --

        /// <summary>
        /// MemMoneyChnage
        /// </summary>
        /// <param name="model">会员信息实体</param>
        /// <param name="money">修改储值金额</param>
        /// <returns>是否成功</returns>
        bool MemMoneyChnage(ModelMember model, decimal money);
        #endregion

        /// <summary>
        /// 更新会员状态
        /// </summary>
        /// <param name="ID">会员ID</param>
        /// <param name="state">会员状态</param>
        void UpdateState(int ID, int state);

        /// <summary>
        /// 更新会员级别
        /// </summary>
        /// <param name="ID">账户ID</param>
        /// <param name="levelID">级别ID</param>
        void UpdateLevel(int ID, int levelID);

        /// <summary>
        /// Returns an int, unlike the bool result of IUser.ChangePwd.
        /// </summary>
        int UpdateMemPwd(int id, string newPwd);

        #region -- 清零 --
        /// <summary>
        /// 删除指定Id的会员，并记录删除日志
        /// </summary>
        /// <param name="ID">会员Id</param>
        /// <param name="cardID">会员卡号</param>
        /// <returns>是否删除成功</returns>
        bool Delete(int ID, string cardID);
        /// <summary>
        /// 删除所有会员,带日志参数
        /// </summary>
        /// <param name="deleteLog">删除记录的日志文本</param>
        /// <param name="cardLog">清除会员卡积分以及余额的日志</param>
        /// <returns>是否删除成功</returns>
        bool Delete(String deleteLog, String cardLog);
        /// <summary>
        /// 积分值帐面累计为0
        /// </summary>
        /// <param name="deleteLog">日志信息</param>
        void UpdateZeroAll(String deleteLog);

        /// <summary>
        /// 积分值帐面累计为0
        /// </summary>
        void UpdateZeroAll();
        #endregion

        /// <summary>
        /// Takes a member Id and returns a data set rather than a ModelMember.
        /// </summary>
        DataSet GetItemAll(int ID);

        /// <summary>
        /// The filter string is used as given, with no parameters.
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 获取所有启用的会员信息
        /// </summary>
        DataSet GetListWhereDate(DateTime dateTime);

        /// <summary>
        /// 获取分页列表信息
        /// </summary>
        /// <param name="PageSize">页面记录数量</param>
        /// <param name="PageIndex">页面索引</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="resCount">满足所有条件的总共的数量</param>
        /// <returns>数据集</returns>
        DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount);

        /// <summary>
        /// 获得指定等级的会员卡Id拼接的SQL语句
        /// </summary>
        /// <param name="levelID">等级Id</param>
        /// <returns>Sql</returns>
        string GetMemIDs(int levelID);

        /// <summary>
        /// 获取报表列表信息
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>数据集</returns>
        DataSet GetReportList(string condition);

        /// <summary>
        ///类似UsingUse
        /// </summary>
        /// <param name="cardId">会员卡.</param>
        /// <param name="memName">会员名称.</param>
        /// <param name="mobile">移动.</param>
        /// <returns>记录集</returns>
        DataSet GetList(string cardId, string memName, string mobile);

        /// <summary>
        /// 根据会员卡号获取会员信息
        /// </summary>
        /// <param name="cardid">会员卡号</param>
        /// <returns> 会员信息实体</returns>
        ModelMember GetModel(string cardid);

        /// <summary>
        /// Checks by card number only; the overloads above also compare mobile or Id and return 0
        /// or 1.
        /// </summary>
        bool Exists(string cardID);
    }
}
