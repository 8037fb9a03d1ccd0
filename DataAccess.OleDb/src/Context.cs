/*
 * Builds report data and runs bulk maintenance that spans many tables, all through OleDbHelper.
 * GetTotalReportData applies one filter to three queries: member counts per level, recharge sums
 * per type, and order rows. It returns copies of their tables in a single DataSet named dtMemCard,
 * dtRecharge and dtOrder. The clear methods collect statements into a list and pass it as one
 * batch to ExecuteSqlTran. ClearLogData runs a single delete.
 */
using System;
using System.Data;
using Fx.DbHelper;
using System.Collections;
using DataAccess.Core;
using System.Text.RegularExpressions;


namespace DataAccess.OleDb
{
  /// <summary>
  /// 数据访问上下文，用于本系统的业务，不可用于其他项目。
  /// </summary>
  public class Context : IContext
  {
    /// <summary>
    /// 获得会员卡统计金额数据（统计页面中的报表）
    /// </summary>
    /// <returns>data</returns>
    public DataSet GetTotalReportData(string condition)
    {
      // With an empty condition all three queries run unfiltered; otherwise the condition gets a
      // where prefix.
      if (condition != "")
      {
        condition = " where " + condition;
      }

      // The MemCard query already has a where clause, so every "where" in the condition becomes
      // "and", and any "and MasterID=<digits>" part is removed. Member counts are therefore never
      // filtered by MasterID. For example, "MasterID=3 and X" becomes " where MasterID=3 and X",
      // then " and MasterID=3 and X", and finally "  and X".
      var strSql1 = @"select LevelID,count(CardID) as MemNumber from MemCard where LevelID is not null " +
                              Regex.Replace(condition.Replace("where", "and"), @"and(\s)+MasterID=\d+", "") +
                              @" group by LevelID ";

      // The RechargeLog and OrderLog queries take the condition with its where prefix exactly as
      // built.
      var strSql2 = @"SELECT [type],Sum([Money]),Sum(moneyinfo) FROM RechargeLog " + condition + @" group by [type]";

      var strSql3 = @"select CardID,TotalNumber,TotalMoney,DiscountMoney,PayInfo,PayType,OrderType from OrderLog " + condition;

      // Each query is expected to return at least one table.
      var table1 = OleDbHelper.Query(strSql1).Tables[0];
      var table2 = OleDbHelper.Query(strSql2).Tables[0];
      var table3 = OleDbHelper.Query(strSql3).Tables[0];

      table1.TableName = "dtMemCard";
      table2.TableName = "dtRecharge";
      table3.TableName = "dtOrder";

      // A DataTable that already belongs to one DataSet cannot be added to another, so copies are
      // added instead.
      var dsTotalReport = new DataSet
      {
        Tables = { table1.Copy(), table2.Copy(), table3.Copy() }
      };

      return dsTotalReport;
    }

    /// <summary>
    /// 批量插入sql语句
    /// </summary>
    /// <param name="sqlArray"></param>
    /// <param name="action"></param>
    /// <returns></returns>
    public bool ExecBatchImport(ArrayList sqlArray, Action<int> action)
    {
      // The statement list and callback go straight to OleDbHelper.ExecuteSqlTran, and its boolean
      // result is returned.
      return OleDbHelper.ExecuteSqlTran(sqlArray, action);
    }

    /// <summary>
    /// 清空所有数据，只保留admin账号，并设置admin账号密码为空字符串
    /// </summary>
    /// <returns>true成功</returns>
    public bool ClearAllData()
    {
      // Master keeps only the admin account, and its password is set to an empty string.
      // SmsTemplate is emptied earlier in the list and then refilled with eight default templates
      // with IDs 1 to 8, so those deletes must stay ahead of the inserts.
      var sqlList = new ArrayList
            {
                "delete from ActivityRule",
                "delete from CardByCount",
                "delete from CardLevel",
                "delete from CardStaffMoney",
                "delete from CustomField",
                "delete from ExchangGift",
                "delete from ExchangLog",
                "delete from Goods",
                "delete from GoodsClass",
                "delete from GoodsDiscount",
                "delete from Master where Account<>'admin'",
                "update Master set [Password]='' where [account]='admin'",
                "delete from MasterClass",
                "delete from MemCard",
                "delete from OrderDetail",
                "delete from OrderGoods",
                "delete from OrderLog",
                "delete from OrderTime",
                "delete from PointLog",
                "delete from RechargeLog",
                "delete from RemindLog",
                "delete from RemindRule",
                "delete from Rule",
                "delete from RuleInfo",
                "delete from SmsTemplate",
                "insert into SmsTemplate([ID],TempName,TempContent) values(1,'消费短信','您尾号为{LCardID}的会员卡，于{Time}在本店消费{TempMoney}元，余额{Money}元，积分{Point}，感谢您的光临！')",
                "insert into SmsTemplate([ID],TempName,TempContent) values(2,'充值短信','您尾号为{LCardID}的会员卡，于{Time}在本店充值{TempMoney}元，余额{Money}元，感谢您的光临！')",
                "insert into SmsTemplate([ID],TempName,TempContent) values(3,'充次短信','您尾号为{LCardID}的计次卡，于{Time}在本店充次{TempMoney}元，剩余{Count}次，感谢您的光临！')",
                "insert into SmsTemplate([ID],TempName,TempContent) values(4,'积分返现','您尾号为{LCardID}的会员卡，于{Time}在本店积分兑换返现{TempMoney}元，剩余{Point}分，感谢您的光临!')",
                "insert into SmsTemplate([ID],TempName,TempContent) values(5,'积分兑换','您尾号为{LCardID}的会员卡，于{Time}在本店花费{TempPoint}分兑换礼品，剩余{Point}分，感谢您的光临！')",
                "insert into SmsTemplate([ID],TempName,TempContent) values(6,'计次消费','您尾号为{LCardID}的会员卡，于{Time}在本店计次消费{TempCount}次，剩余{Count}次，感谢您的光临！')",
                "insert into SmsTemplate([ID],TempName,TempContent) values(7,'会员登记','恭喜您！您于{Time}成为本店会员，会员卡号为{CardID}，感谢您的光临！')",
                "insert into SmsTemplate([ID],TempName,TempContent) values(8,'生日短信','您好，今天是您的生日，祝您生日快乐，心想事成！')",
                "delete from Staff",
                "delete from StaffClass",
                "delete from StaffMoney",
                "delete from SysLog",
                "delete from TimingRule",
                "delete from TimingService",
                "delete from TransferLog",
            };

      return OleDbHelper.ExecuteSqlTran(sqlList);
    }
    /// <summary>
    /// 清空交易数据
    /// </summary>
    /// <returns></returns>
    public bool ClearTransactionData()
    {
      // This removes only order records, point logs and exchange logs; cards, goods and recharge
      // logs stay.
      var sqlList = new ArrayList
            {
               "Delete From OrderLog",
                 "Delete From OrderDetail",
                 "Delete From OrderTime",
                 "Delete From PointLog",
                 "Delete From ExchangLog",
            };

      return OleDbHelper.ExecuteSqlTran(sqlList);
    }
    /// <summary>
    /// 清空库存数据
    /// </summary>
    /// <returns></returns>
    public bool ClearStockData()
    {
      // Order records are removed and every Goods row keeps its data except Number and SaleNumber,
      // which are reset to 0.
      var sqlList = new ArrayList
            {
               "Delete From OrderGoods",
                 "Delete From OrderLog",
                 "Delete From OrderDetail",
                 "Delete From OrderTime",
                 "Update Goods Set [Number]=0, [SaleNumber]=0"
            };

      return OleDbHelper.ExecuteSqlTran(sqlList);
    }
    /// <summary>
    /// 清空日志数据
    /// </summary>
    /// <returns></returns>
    public bool ClearLogData()
    {
      // The result is true only when at least one row was deleted, so an already empty SysLog
      // gives false.
      return OleDbHelper.ExecuteSql("Delete From SysLog") > 0;
    }
  }
}
