/*
 * Writes sales orders, count-card sales, refunds and order deletions to an OLE DB database, and
 * reads order rows back as DataSets. Each write method builds its statements in the order they
 * must run. Most of them collect DictionaryEntry pairs in an ArrayList, where the key is the SQL
 * text and the value is a parameter array or null. The list goes to OleDbHelper.ExecuteSqlTranPara
 * in one call, and that call's bool becomes the method's result. Delete collects plain strings for
 * OleDbHelper.ExecuteSqlTran instead. AddCancel and Delete first read current OrderDetail,
 * OrderLog, CardByCount and Goods rows, then adjust member balances, points, stock, sale counts
 * and staff commission from those rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Data.Entity;
using Data.Entity.Enum;
using Fx.DbHelper;
using DataAccess.Core;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 销售单数据库访问
    /// </summary>
    public class OrderLog : IOrderLog
    {
        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(object value)
        {
            // Doubles every single quote so that a value can sit inside a '...' SQL literal; for
            // example O'Neil becomes O''Neil. A null value becomes an empty string, so a null name
            // is written as ''. Only values that the statements wrap in quotes pass through here;
            // numbers are placed in the SQL as they are.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 销售单插入 更新积分中间回调
        /// </summary>
        /// <param name="order"></param>
        /// <param name="listDetail"></param>
        /// <param name="payCard"></param>
        /// <returns></returns>
        public bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail, decimal payCard, decimal actGaveMoney, int actGavePoint, decimal actReductMoney, int refererPoint, string refererCardID)
        {
            // Statements are added in the order they run: the three deletes, the order header, the
            // per-line inserts and stock updates, the member and point changes, commission, the
            // referrer credit, and last the LastTime update.
            ArrayList listSql = new ArrayList();
            //插入前删除原来的销售记录
            string delOrderLog = "delete from OrderLog where OrderCode='" + SqlText(order.OrderCode) + "'";
            string delOrderDetail = "delete from OrderDetail where OrderCode='" + SqlText(order.OrderCode) + "'";
            string delOrderStaff = "delete from StaffMoney where OrderCode='" + SqlText(order.OrderCode) + "'";

            StringBuilder sbOrderLog = new StringBuilder();
            sbOrderLog.Append("insert into OrderLog(");
            sbOrderLog.Append("OrderCode,OrderType,MemID,CardID,MemName,TotalNumber,TotalMoney,DiscountMoney,PayInfo,GavePoint,CreateTime,MasterID,MasterName,PayType,ActIDs,Remark)");
            sbOrderLog.Append(" values (");
            sbOrderLog.Append("@OrderCode,@OrderType,@MemID,@CardID,@MemName,@TotalNumber,@TotalMoney,@DiscountMoney,@PayInfo,@GavePoint,@CreateTime,@MasterID,@MasterName,@PayType,@ActIDs,@Remark)");
            // The OLE DB provider binds these parameters by position, not by name, so the array
            // order must match the placeholder order in the VALUES list above.
            OleDbParameter[] parameters = {
                 new OleDbParameter("@OrderCode", OleDbType.VarChar,20),
                    new OleDbParameter("@OrderType", OleDbType.TinyInt),
                    new OleDbParameter("@MemID", OleDbType.Integer,4),
                    new OleDbParameter("@CardID", OleDbType.VarChar,50),
                    new OleDbParameter("@MemName", OleDbType.VarChar,20),
                    new OleDbParameter("@TotalNumber", OleDbType.Decimal),
                    new OleDbParameter("@TotalMoney", OleDbType.Decimal),
                    new OleDbParameter("@DiscountMoney", OleDbType.Decimal),
                    new OleDbParameter("@PayInfo", OleDbType.VarChar,50),
                    new OleDbParameter("@GavePoint", OleDbType.Integer,4),
                    new OleDbParameter("@CreateTime", OleDbType.Date),
                    new OleDbParameter("@MasterID", OleDbType.Integer,4),
                    new OleDbParameter("@MasterName", OleDbType.VarChar,20),
                    new OleDbParameter("@PayType", OleDbType.Integer,4),
                    new OleDbParameter("@ActIDs", OleDbType.VarChar,50),
                    new OleDbParameter("@Remark", OleDbType.VarChar)};
            parameters[0].Value = order.OrderCode;
            parameters[1].Value = order.OrderType;
            parameters[2].Value = order.MemID;
            parameters[3].Value = order.CardID;
            // Only MemName is given a fallback; a null in any other field goes to the parameter as
            // it is.
            parameters[4].Value = order.MemName ?? string.Empty;
            parameters[5].Value = order.TotalNumber;
            parameters[6].Value = order.TotalMoney;
            parameters[7].Value = order.DiscountMoney;
            parameters[8].Value = order.PayInfo;
            parameters[9].Value = order.GavePoint;
            parameters[10].Value = order.CreateTime;
            parameters[11].Value = order.MasterID;
            parameters[12].Value = order.MasterName;
            parameters[13].Value = order.PayType;
            parameters[14].Value = order.ActIDs;
            parameters[15].Value = order.Remark;
            listSql.Add(new DictionaryEntry(delOrderLog, null));
            listSql.Add(new DictionaryEntry(delOrderDetail, null));
            listSql.Add(new DictionaryEntry(delOrderStaff, null));
            // The header insert is the only parameterised entry; every other entry carries null
            // and has its values placed in the SQL text.
            listSql.Add(new DictionaryEntry(sbOrderLog.ToString(), parameters));
            // Each detail line adds two adjacent statements: its OrderDetail row and its Goods
            // update.
            foreach (ModelOrderDetail m in listDetail)
            {
                string sbOrderDetail = "insert into OrderDetail(OrderCode,GoodsID,GoodsCode,GoodsName,Price,[Percent],DiscountPrice,[Number]) values('{0}',{1},'{2}','{3}',{4},{5},{6},{7})";
                // Percent and Number are bracketed in the column list, and the decimal values are
                // formatted straight into the SQL text.
                sbOrderDetail = string.Format(sbOrderDetail, SqlText(m.OrderCode), m.GoodsID, SqlText(m.GoodsCode), SqlText(m.GoodsName), m.Price,m.Percent, m.DiscountPrice, m.Number);
                listSql.Add(new DictionaryEntry(sbOrderDetail, null));
                //更新商品库存和总销售量
                string sbGoods = "update Goods set [Number]=[Number]-" + m.Number + ",SaleNumber=SaleNumber+" + m.Number + " where ID=" + m.GoodsID;
                //判断是否为服务商品
                if (m.IsServiceGoods)
                {
                    // Service goods have no stock to draw down, so only SaleNumber rises. For
                    // example, Number 3 on a normal item gives [Number]-3 and SaleNumber+3, while
                    // a service item gets only SaleNumber+3.
                    sbGoods = "update Goods set SaleNumber=SaleNumber+" + m.Number + " where ID=" + m.GoodsID;
                }
                listSql.Add(new DictionaryEntry(sbGoods, null));
            }



            //更新会员
            decimal payMoney = 0;
            // For OrderPayType.微信支付 and OrderPayType.支付宝支付 the member card is not touched, and
            // payMoney stays 0, so no consumption PointLog row is written either.
            if (order.PayType != OrderPayType.微信支付 && order.PayType != OrderPayType.支付宝支付)
            {
                // Every other pay type adds GavePoint to Point and DiscountMoney to TotalMoney on
                // the member row found by MemID.
                string sbMem = "update MemCard set Point=Point+" + order.GavePoint + ",TotalMoney=TotalMoney+" + order.DiscountMoney;
                // OrderPayType.储值卡 deducts the whole DiscountMoney from Money, while
                // OrderPayType.会员账户 deducts only the payCard argument, which is the card-paid
                // share of a mixed payment. Other types leave Money alone. For example,
                // DiscountMoney 100 with payCard 60 under 会员账户 takes 60 from Money.
                if (order.PayType == OrderPayType.储值卡) sbMem += ",[Money]=[Money]-" + order.DiscountMoney;
                else if (order.PayType == OrderPayType.会员账户) sbMem += ",[Money]=[Money]-" + payCard;
                sbMem += " where ID=" + order.MemID;

                listSql.Add(new DictionaryEntry(sbMem, null));
                // Despite its type and name, payMoney holds the point count awarded by the order.
                // It is used only to decide on and fill the PointLog row below.
                payMoney += order.GavePoint;
            }





            string sbPointLog;
            // A PointLog row is written only for a positive point count. A zero or negative
            // GavePoint is still applied to MemCard above, but is not logged.
            if (payMoney > 0)
            {
                sbPointLog = "insert into PointLog(CardID,MemName,Point,[Type],Info,CreateTime,MasterID,MasterName) values('{0}','{1}',{2},{3},'{4}','{5}',{6},'{7}')";
                // The log's CreateTime is the current clock formatted with literal separators, not
                // the order's CreateTime.
                sbPointLog = string.Format(sbPointLog,
                    SqlText(order.CardID),
                    SqlText(order.MemName),
                    payMoney,
                    (int)InPointType.消费累计积分,
                    SqlText("消费累计积分,订单号:" + order.OrderCode),
                    DateTime.Now.ToString("yyyy'/'MM'/'dd HH':'mm':'ss"),
                    order.MasterID,
                    SqlText(order.MasterName));

                listSql.Add(new DictionaryEntry(sbPointLog, null));
            }


            #region 优惠活动领用礼品
            ///优惠活动领取积分
            if (actGavePoint > 0)
            {
                // Activity points are logged as a separate PointLog row with the same InPointType
                // value and a different Info text, so a member can get two rows for one order.
                sbPointLog = "insert into PointLog(CardID,MemName,Point,[Type],Info,CreateTime,MasterID,MasterName) values('{0}','{1}',{2},{3},'{4}','{5}',{6},'{7}')";
                sbPointLog = string.Format(sbPointLog,
                    SqlText(order.CardID),
                    SqlText(order.MemName),
                    actGavePoint,
                    (int)InPointType.消费累计积分,
                    SqlText("优惠活动累计积分,订单号:" + order.OrderCode),
                    DateTime.Now.ToString("yyyy'/'MM'/'dd HH':'mm':'ss"),
                    order.MasterID,
                    SqlText(order.MasterName));

                listSql.Add(new DictionaryEntry(sbPointLog, null));
            }

            // All activity gifts go into one MemCard update keyed by MemID. The SET clause is put
            // together from whichever amounts are positive.
            if (actGaveMoney > 0 || actGavePoint > 0 || actReductMoney > 0)
            {
                string updateMem = "update MemCard set ";
                if (actGaveMoney > 0)
                {
                    // The leading space keeps "set  [Money]" valid when this is the first clause.
                    updateMem += " [Money]=[Money]+" + actGaveMoney;
                }
                if (actGavePoint > 0)
                {
                    // A comma is needed only when the Money clause came first. For example,
                    // actGaveMoney 10 and actGavePoint 5 give "[Money]=[Money]+10,Point=Point+5".
                    updateMem += (actGaveMoney > 0 ? "," : "") + "Point=Point+" + actGavePoint;
                }
                else if (actGaveMoney <= 0 && actReductMoney > 0)
                {
                    // When only actReductMoney is positive, this no-op assignment keeps the UPDATE
                    // from having an empty SET clause. The reduction amount itself is not written
                    // anywhere.
                    updateMem += "[Money]=[Money]+0";
                }
                updateMem += " where ID=" + order.MemID;
                listSql.Add(new DictionaryEntry(updateMem, null));
            }

            #endregion

            #region 提成信息
            // This is a second pass over the details, so commission rows are queued after all
            // goods updates. A null StaffMoneyList on any line throws here, before anything is
            // executed.
            foreach (ModelOrderDetail m in listDetail)
            {
                foreach (Data.Entity.ModelStaffMoney s in m.StaffMoneyList)
                {
                    string staffSql = "insert into StaffMoney([StaffID],[StaffName],[ClassID],[ClassName],[MoneyLimit],[Money],[OrderCode],[GoodsID],[GoodsName],[CreateTime]) ";
                    staffSql += " values({0},'{1}',{2},'{3}',{4},{5},'{6}',{7},'{8}','{9}')";
                    staffSql = string.Format(staffSql,
                        s.StaffID,
                        SqlText(s.StaffName),
                        s.ClassID,
                        SqlText(s.ClassName),
                        s.MoneyLimit,
                        s.Money,
                        SqlText(order.OrderCode),
                        m.GoodsID,
                        SqlText(m.GoodsName),
                        order.CreateTime.ToString("yyyy'/'MM'/'dd HH':'mm':'ss"));
                    listSql.Add(new DictionaryEntry(staffSql, null));
                }
            }
            #endregion

            // The referrer is credited by CardID, not by ID. A null refererCardID is not equal to
            // "", so it passes this check and SqlText turns it into CardID=''.
            if (refererCardID != "" && refererPoint != 0)
            {
                string sqlRefererCard = "update MemCard set Point=Point+{0} where CardID='{1}'";
                sqlRefererCard = string.Format(sqlRefererCard, refererPoint, SqlText(refererCardID));
                listSql.Add(new DictionaryEntry(sqlRefererCard, null));
            }

            // LastTime is set from the order's CreateTime on the card found by CardID, and it is
            // the last statement in the list.
            string sbMemCard = "update MemCard set LastTime='" + order.CreateTime.ToString("yyyy'/'MM'/'dd HH':'mm':'ss") + "' where CardID='" + SqlText(order.CardID) + "'";//每次消费要更新最近消费时间
            listSql.Add(new DictionaryEntry(sbMemCard, null));

            // The result is the helper's bool for the whole list.
            return OleDbHelper.ExecuteSqlTranPara(listSql);
        }



        /// <summary>
        /// 销售单插入
        /// </summary>
        /// <param name="order"></param>
        /// <param name="listDetail"></param>
        public bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail)
        {
            // This overload does the replace-by-OrderCode save of the header, details, stock and
            // commission only. It leaves member balances, points, PointLog and LastTime alone.
            ArrayList listSql = new ArrayList();
            //插入前删除原来的销售记录
            string delOrderLog = "delete from OrderLog where OrderCode='" + SqlText(order.OrderCode) + "'";
            // OrderDetail and StaffMoney rows for the code are cleared along with the header, so a
            // re-save does not keep old lines.
            string delOrderDetail = "delete from OrderDetail where OrderCode='" + SqlText(order.OrderCode) + "'";
            string delOrderStaff = "delete from StaffMoney where OrderCode='" + SqlText(order.OrderCode) + "'";
            listSql.Add(new DictionaryEntry(delOrderLog, null));
            listSql.Add(new DictionaryEntry(delOrderDetail, null));
            listSql.Add(new DictionaryEntry(delOrderStaff, null));
            StringBuilder sbOrderLog = new StringBuilder();
            sbOrderLog.Append("insert into OrderLog(");
            sbOrderLog.Append("OrderCode,OrderType,MemID,CardID,MemName,TotalNumber,TotalMoney,DiscountMoney,PayInfo,GavePoint,CreateTime,MasterID,MasterName,PayType,ActIDs,Remark)");
            sbOrderLog.Append(" values (");
            sbOrderLog.Append("@OrderCode,@OrderType,@MemID,@CardID,@MemName,@TotalNumber,@TotalMoney,@DiscountMoney,@PayInfo,@GavePoint,@CreateTime,@MasterID,@MasterName,@PayType,@ActIDs,@Remark)");
            // The placeholder order and array order match the first overload. Here Remark has a
            // size of 50, while the first overload gives no size.
            OleDbParameter[] parameters = {
                    new OleDbParameter("@OrderCode", OleDbType.VarChar,20),
                    new OleDbParameter("@OrderType", OleDbType.TinyInt),
                    new OleDbParameter("@MemID", OleDbType.Integer,4),
                    new OleDbParameter("@CardID", OleDbType.VarChar,50),
                    new OleDbParameter("@MemName", OleDbType.VarChar,20),
                    new OleDbParameter("@TotalNumber", OleDbType.Decimal),
                    new OleDbParameter("@TotalMoney", OleDbType.Decimal),
                    new OleDbParameter("@DiscountMoney", OleDbType.Decimal),
                    new OleDbParameter("@PayInfo", OleDbType.VarChar,50),
                    new OleDbParameter("@GavePoint", OleDbType.Integer,4),
                    new OleDbParameter("@CreateTime", OleDbType.Date),
                    new OleDbParameter("@MasterID", OleDbType.Integer,4),
                    new OleDbParameter("@MasterName", OleDbType.VarChar,20),
                    new OleDbParameter("@PayType", OleDbType.Integer,4),
                    new OleDbParameter("@ActIDs", OleDbType.VarChar,50),
                    new OleDbParameter("@Remark", OleDbType.VarChar,50)};
            parameters[0].Value = order.OrderCode;
            parameters[1].Value = order.OrderType;
            parameters[2].Value = order.MemID;
            parameters[3].Value = order.CardID;
            parameters[4].Value = order.MemName ?? string.Empty;
            parameters[5].Value = order.TotalNumber;
            parameters[6].Value = order.TotalMoney;
            parameters[7].Value = order.DiscountMoney;
            parameters[8].Value = order.PayInfo;
            parameters[9].Value = order.GavePoint;
            parameters[10].Value = order.CreateTime;
            parameters[11].Value = order.MasterID;
            parameters[12].Value = order.MasterName;
            parameters[13].Value = order.PayType;
            parameters[14].Value = order.ActIDs;
            parameters[15].Value = order.Remark;
            listSql.Add(new DictionaryEntry(sbOrderLog.ToString(), parameters));
            // Stock and sale counting here follow the same service-goods rule as the first
            // overload.
            foreach (ModelOrderDetail m in listDetail)
            {
                string sbOrderDetail = "insert into OrderDetail(OrderCode,GoodsID,GoodsCode,GoodsName,Price,[Percent],DiscountPrice,[Number]) values('{0}',{1},'{2}','{3}',{4},{5},{6},{7})";
                sbOrderDetail = string.Format(sbOrderDetail, SqlText(m.OrderCode), m.GoodsID, SqlText(m.GoodsCode), SqlText(m.GoodsName), m.Price, m.Percent, m.DiscountPrice, m.Number);
                listSql.Add(new DictionaryEntry(sbOrderDetail, null));

                //更新商品库存和总销售量
                string sbGoods = "update Goods set [Number]=[Number]-" + m.Number;
                // Number is both taken from stock and added to SaleNumber.
                sbGoods += ",SaleNumber=SaleNumber+" + m.Number;
                sbGoods += " where ID=" + m.GoodsID;

                //判断是否为服务商品
                if (m.IsServiceGoods)
                {
                    // For service goods the statement is rebuilt so that only SaleNumber changes.
                    sbGoods = "update Goods set SaleNumber=SaleNumber+" + m.Number;
                    sbGoods += " where ID=" + m.GoodsID;
                }

                listSql.Add(new DictionaryEntry(sbGoods, null));
            }

            #region 提成信息
            // Commission rows are queued after all goods updates, and each one carries the order's
            // own code and time rather than the detail's.
            foreach (ModelOrderDetail m in listDetail)
            {
                foreach (Data.Entity.ModelStaffMoney s in m.StaffMoneyList)
                {
                    string staffSql = "insert into StaffMoney([StaffID],[StaffName],[ClassID],[ClassName],[MoneyLimit],[Money],[OrderCode],[GoodsID],[GoodsName],[CreateTime]) ";
                    staffSql += " values({0},'{1}',{2},'{3}',{4},{5},'{6}',{7},'{8}','{9}')";
                    staffSql = string.Format(staffSql,
                        s.StaffID,
                        SqlText(s.StaffName),
                        s.ClassID,
                        SqlText(s.ClassName),
                        s.MoneyLimit,
                        s.Money,
                        SqlText(order.OrderCode),
                        m.GoodsID,
                        SqlText(m.GoodsName),
                        order.CreateTime.ToString("yyyy'/'MM'/'dd HH':'mm':'ss"));
                    listSql.Add(new DictionaryEntry(staffSql, null));
                }
            }
            #endregion

            // Unlike the first overload, this list ends without any MemCard update.
            return OleDbHelper.ExecuteSqlTranPara(listSql);
        }
        /// <summary>
        /// 插入退货
        /// </summary>
        /// <param name="cancelInfo"></param>
        /// <returns></returns>
        public bool AddCash(ModelOrderLog cancelInfo)
        {
            // This refund path has no detail lines. It writes a header with OrderType fixed at 8,
            // adjusts the member's points and, for OrderPayType.储值卡, the Money balance, then
            // clamps negative totals.
            ArrayList listSql = new ArrayList();
            StringBuilder sbCasn = new StringBuilder();
            sbCasn.Append("Insert into OrderLog([OrderCode],[OrderType],[MemID],[CardID],[MemName],[TotalNumber],[TotalMoney],[DiscountMoney],[GavePoint],[Recash],[MasterID],[MasterName],[PayType],[Remark],[CreateTime])");
            sbCasn.Append(" Values(@OrderCode,8,@MemID,@CardID,@MemName,@TotalNumber,@TotalMoney,@DiscountMoney,@GavePoint,@Recash,@MasterID,@MasterName,@PayType,@Remark,@CreateTime)");
            // OrderType is a literal in the SQL and has no parameter. The 14 entries here
            // therefore line up by position with the 14 placeholders in the VALUES list.
            OleDbParameter[] parameters = {
                    new OleDbParameter("@OrderCode", OleDbType.VarChar, 50),
                    new OleDbParameter("@MemID", OleDbType.Integer, 4),
                    new OleDbParameter("@CardID", OleDbType.VarChar, 50),
                    new OleDbParameter("@MemName", OleDbType.VarChar,50),
                    new OleDbParameter("@TotalNumber", OleDbType.Decimal),
                    new OleDbParameter("@TotalMoney", OleDbType.Decimal),
                    new OleDbParameter("@DiscountMoney", OleDbType.Decimal),
                    new OleDbParameter("@GavePoint", OleDbType.Integer,4),
                    new OleDbParameter("@Recash", OleDbType.Decimal),
                    new OleDbParameter("@MasterID", OleDbType.Integer,4),
                    new OleDbParameter("@MasterName", OleDbType.VarChar,50),
                    new OleDbParameter("@PayType", OleDbType.Integer,4),
                    new OleDbParameter("@Remark", OleDbType.VarChar,255),
                    new OleDbParameter("@CreateTime", OleDbType.Date)};
            parameters[0].Value = cancelInfo.OrderCode;
            parameters[1].Value = cancelInfo.MemID;
            parameters[2].Value = cancelInfo.CardID;
            parameters[3].Value = cancelInfo.MemName??string.Empty;
            parameters[4].Value = cancelInfo.TotalNumber;
            // TotalMoney, DiscountMoney and GavePoint are stored negated, so that reversing this
            // row with Delete's subtraction adds them back. For example, DiscountMoney 80 is
            // stored as -80.
            parameters[5].Value = cancelInfo.TotalMoney * -1;
            parameters[6].Value = cancelInfo.DiscountMoney * -1;
            parameters[7].Value = cancelInfo.GavePoint * -1;
            // Recash is stored as given, without negation.
            parameters[8].Value = cancelInfo.Recash;
            parameters[9].Value = cancelInfo.MasterID;
            parameters[10].Value = cancelInfo.MasterName;
            // PayType is cast to int here, unlike the Add overloads, which pass the enum value
            // itself.
            parameters[11].Value = (int)cancelInfo.PayType;
            parameters[12].Value = cancelInfo.Remark;
            parameters[13].Value = cancelInfo.CreateTime;
            listSql.Add(new DictionaryEntry(sbCasn.ToString(), parameters));
            //扣除相应积分
            string subPointSql = string.Format("update MemCard set [Point]=[Point]-({0}) where ID={1} ", cancelInfo.GavePoint, cancelInfo.MemID);
            listSql.Add(new DictionaryEntry(subPointSql, null));
            // Only OrderPayType.储值卡 refunds to the card, and it adds Recash, not DiscountMoney.
            if (cancelInfo.PayType == OrderPayType.储值卡)
            {
                string sbCardSql = string.Format("update MemCard set [money]=[money]+({0}) where ID={1} ", cancelInfo.Recash, cancelInfo.MemID);
                listSql.Add(new DictionaryEntry(sbCardSql, null));
            }
            //防止负数，将负数更新为0	
            string sbUpdateTotal1 = "update MemCard set [TotalMoney]=0 where [TotalMoney]<0";
            listSql.Add(new DictionaryEntry(sbUpdateTotal1, null));
            string sbUpdateTotal2 = "update MemCard set [Point]=0 where [Point]<0";
            listSql.Add(new DictionaryEntry(sbUpdateTotal2, null));
            return OleDbHelper.ExecuteSqlTranPara(listSql);
        }

        /// <summary>
        /// This overload is for sales drawn from count cards. It does no pre-delete and writes no
        /// PayInfo or Percent. hashCount maps a CardByCount ID to the number of uses to subtract.
        /// </summary>
        public bool Add(ModelOrderLog order, List<ModelOrderDetail> listDetail, Hashtable hashCount)
        {
            ArrayList listSql = new ArrayList();
            StringBuilder sbOrderLog = new StringBuilder();
            sbOrderLog.Append("insert into OrderLog(");
            sbOrderLog.Append("OrderCode,OrderType,MemID,CardID,MemName,TotalNumber,TotalMoney,DiscountMoney,GavePoint,CreateTime,MasterID,MasterName,PayType,ActIDs,Remark)");
            sbOrderLog.Append(" values (");
            sbOrderLog.Append("@OrderCode,@OrderType,@MemID,@CardID,@MemName,@TotalNumber,@TotalMoney,@DiscountMoney,@GavePoint,@CreateTime,@MasterID,@MasterName,@PayType,@ActIDs,@Remark)");
            // Here there are 15 parameters in the same order as the 15 placeholders, with no
            // PayInfo entry.
            OleDbParameter[] parameters = {
                    new OleDbParameter("@OrderCode", OleDbType.VarChar,20),
                    new OleDbParameter("@OrderType", OleDbType.TinyInt),
                    new OleDbParameter("@MemID", OleDbType.Integer,4),
                    new OleDbParameter("@CardID", OleDbType.VarChar,50),
                    new OleDbParameter("@MemName", OleDbType.VarChar,20),
                    new OleDbParameter("@TotalNumber", OleDbType.Decimal),
                    new OleDbParameter("@TotalMoney", OleDbType.Decimal),
                    new OleDbParameter("@DiscountMoney", OleDbType.Decimal),
                    new OleDbParameter("@GavePoint", OleDbType.Integer,4),
                    new OleDbParameter("@CreateTime", OleDbType.Date),
                    new OleDbParameter("@MasterID", OleDbType.Integer,4),
                    new OleDbParameter("@MasterName", OleDbType.VarChar,20),
                    new OleDbParameter("@PayType", OleDbType.Integer,4),
                    new OleDbParameter("@ActIDs", OleDbType.VarChar,50),
                    new OleDbParameter("@Remark", OleDbType.VarChar,50)};
            parameters[0].Value = order.OrderCode;
            parameters[1].Value = order.OrderType;
            parameters[2].Value = order.MemID;
            parameters[3].Value = order.CardID;
            parameters[4].Value = order.MemName ?? string.Empty;
            parameters[5].Value = order.TotalNumber;
            parameters[6].Value = order.TotalMoney;
            parameters[7].Value = order.DiscountMoney;
            parameters[8].Value = order.GavePoint;
            parameters[9].Value = order.CreateTime;
            parameters[10].Value = order.MasterID;
            parameters[11].Value = order.MasterName;
            parameters[12].Value = order.PayType;
            parameters[13].Value = order.ActIDs;
            parameters[14].Value = order.Remark;

            listSql.Add(new DictionaryEntry(sbOrderLog.ToString(), parameters));
            foreach (ModelOrderDetail m in listDetail)
            {
                // This detail insert has no Percent column, unlike the two other Add overloads.
                string sbOrderDetail = "insert into OrderDetail(OrderCode,GoodsID,GoodsCode,GoodsName,Price,DiscountPrice,[Number]) values('{0}',{1},'{2}','{3}',{4},{5},{6})";
                sbOrderDetail = string.Format(sbOrderDetail, SqlText(m.OrderCode), m.GoodsID, SqlText(m.GoodsCode), SqlText(m.GoodsName), m.Price, m.DiscountPrice, m.Number);
                listSql.Add(new DictionaryEntry(sbOrderDetail, null));

                //更新商品库存和总销售量
                string sbGoods = "update Goods set [Number]=[Number]-" + m.Number;
                sbGoods += ",SaleNumber=SaleNumber+" + m.Number;
                sbGoods += " where ID=" + m.GoodsID;

                //判断是否为服务商品
                if (m.IsServiceGoods)
                {
                    sbGoods = "update Goods set SaleNumber=SaleNumber+" + m.Number;
                    sbGoods += " where ID=" + m.GoodsID;
                }

                listSql.Add(new DictionaryEntry(sbGoods, null));
            }

            //更新
            int allCount = 0;
            // Each entry becomes one CardByCount update, and its value, parsed as int, is added to
            // allCount. For example, {12:2, 15:1} gives two updates and allCount 3. A value that
            // does not parse as int throws FormatException while the list is being built.
            foreach (DictionaryEntry m in hashCount)
            {
                string updateCount = string.Format("update CardByCount set OverCount=OverCount-{0} where ID={1}",
                                                   m.Value,
                                                   m.Key);
                listSql.Add(new DictionaryEntry(updateCount, null));
                allCount += int.Parse(m.Value.ToString());

            }

            // The card's total OverCount drops by the sum of all per-item counts, and GavePoint is
            // added in the same statement, whatever the pay type.
            string sbMem = "update MemCard set Point=Point+" + order.GavePoint + ",OverCount=OverCount-" + allCount;
            sbMem += " where ID=" + order.MemID;
            listSql.Add(new DictionaryEntry(sbMem, null));

            #region 提成信息
            // Commission is recorded exactly as in the other Add overloads.
            foreach (ModelOrderDetail m in listDetail)
            {
                foreach (Data.Entity.ModelStaffMoney s in m.StaffMoneyList)
                {
                    string staffSql = "insert into StaffMoney([StaffID],[StaffName],[ClassID],[ClassName],[MoneyLimit],[Money],[OrderCode],[GoodsID],[GoodsName],[CreateTime]) ";
                    staffSql += " values({0},'{1}',{2},'{3}',{4},{5},'{6}',{7},'{8}','{9}')";
                    staffSql = string.Format(staffSql,
                        s.StaffID,
                        SqlText(s.StaffName),
                        s.ClassID,
                        SqlText(s.ClassName),
                        s.MoneyLimit,
                        s.Money,
                        SqlText(order.OrderCode),
                        m.GoodsID,
                        SqlText(m.GoodsName),
                        order.CreateTime.ToString("yyyy'/'MM'/'dd HH':'mm':'ss"));
                    listSql.Add(new DictionaryEntry(staffSql, null));
                }
            }
            #endregion

            // LastTime is updated by CardID last, as in the first overload.
            string sbMemCard = "update MemCard set [LastTime]='" + order.CreateTime.ToString("yyyy'/'MM'/'dd HH':'mm':'ss") + "' where CardID='" + SqlText(order.CardID) + "'";//每次消费要更新最近消费时间
            listSql.Add(new DictionaryEntry(sbMemCard, null));
            return OleDbHelper.ExecuteSqlTranPara(listSql);
        }

        /// <summary>
        /// 插入退货
        /// </summary>
        /// <param name="cancelInfo"></param>
        /// <param name="cancelDetail"></param>
        /// <returns></returns>
        public bool AddCancel(ModelOrderLog cancelInfo, List<ModelOrderDetail> cancelDetail)
        {
            // A return is recorded as an OrderType 2 header with negated totals. Its ActIDs is
            // stored as given and carries the link used below to find earlier returns. Then the
            // method adds detail lines, scales or removes commission, refunds the member, logs the
            // points and puts stock back.
            ArrayList sqlList = new ArrayList();
            StringBuilder sbCancel = new StringBuilder();
            sbCancel.Append("Insert into OrderLog([OrderCode],[OrderType],[MemID],PayInfo,[CardID],[MemName],[TotalNumber],[TotalMoney],[DiscountMoney],[GavePoint],[MasterID],[MasterName],[PayType],[Remark],[CreateTime],[ActIDs])");
            sbCancel.Append(" Values(@OrderCode,2,@MemID,@PayInfo,@CardID,@MemName,@TotalNumber,@TotalMoney,@DiscountMoney,@GavePoint,@MasterID,@MasterName,@PayType,@Remark,@CreateTime,@ActIDs)");
            // There are 15 positional parameters for the 15 placeholders. The literal 2 in the
            // VALUES list has no parameter.
            OleDbParameter[] parameters = {
                    new OleDbParameter("@OrderCode", OleDbType.VarChar,50),
                    new OleDbParameter("@MemID", OleDbType.Integer,4),
                    new OleDbParameter("@PayInfo", OleDbType.VarChar,50),
                    new OleDbParameter("@CardID", OleDbType.VarChar,50),
                    new OleDbParameter("@MemName", OleDbType.VarChar,50),
                    new OleDbParameter("@TotalNumber", OleDbType.Decimal),
                    new OleDbParameter("@TotalMoney", OleDbType.Decimal),
                    new OleDbParameter("@DiscountMoney", OleDbType.Decimal),
                    new OleDbParameter("@GavePoint", OleDbType.Integer,4),
                    new OleDbParameter("@MasterID", OleDbType.Integer,4),
                    new OleDbParameter("@MasterName", OleDbType.VarChar,50),
                    new OleDbParameter("@PayType", OleDbType.Integer,4),
                    new OleDbParameter("@Remark", OleDbType.VarChar,255),
                    new OleDbParameter("@CreateTime", OleDbType.Date),
                    new OleDbParameter("@ActIDs", OleDbType.VarChar,50)};
            parameters[0].Value = cancelInfo.OrderCode;
            parameters[1].Value = cancelInfo.MemID;
            parameters[2].Value = cancelInfo.PayInfo;
            parameters[3].Value = cancelInfo.CardID;
            parameters[4].Value = cancelInfo.MemName ?? string.Empty;
            parameters[5].Value = cancelInfo.TotalNumber;
            // Amounts are negated so that Delete's subtraction later reverses them. Number is
            // stored as given.
            parameters[6].Value = cancelInfo.TotalMoney * -1;
            parameters[7].Value = cancelInfo.DiscountMoney * -1;
            parameters[8].Value = cancelInfo.GavePoint * -1;
            parameters[9].Value = cancelInfo.MasterID;
            parameters[10].Value = cancelInfo.MasterName;
            parameters[11].Value = (int)cancelInfo.PayType;
            parameters[12].Value = cancelInfo.Remark;
            parameters[13].Value = cancelInfo.CreateTime;
            parameters[14].Value = cancelInfo.ActIDs;

            sqlList.Add(new DictionaryEntry(sbCancel.ToString(), parameters));
            // Detail rows carry the return's own quantities and the OrderCode from each detail
            // object.
            foreach (ModelOrderDetail m in cancelDetail)
            {
                string sbDetail = "insert into OrderDetail(OrderCode,GoodsID,GoodsCode,GoodsName,Price,DiscountPrice,[Number]) values('{0}',{1},'{2}','{3}',{4},{5},{6})";
                sbDetail = string.Format(sbDetail, SqlText(m.OrderCode), m.GoodsID, SqlText(m.GoodsCode), SqlText(m.GoodsName), m.Price, m.DiscountPrice, m.Number);
                sqlList.Add(new DictionaryEntry(sbDetail, null));
            }

            // Commission is adjusted per returned line. Lines with no staff entries, or whose
            // goods no longer appear on the source order, are skipped.
            foreach (ModelOrderDetail m in cancelDetail)
            {
                if (m.StaffMoneyList.Count == 0)
                {
                    continue;
                }
                // The source order's code is taken from the first staff entry, not from the return
                // header.
                string orderCode = m.StaffMoneyList[0].OrderCode;
                DataSet dsCancelDetail = new OrderDetail().GetList("OrderCode='" + SqlText(orderCode) + "' and goodsid=" + m.GoodsID);
                if (dsCancelDetail.Tables[0].Rows.Count == 0)
                {
                    continue;
                }
                //原订单里该商品的记录数目
                int originHaveNum = int.Parse(new OrderDetail().GetList("OrderCode='" + SqlText(orderCode) + "' and goodsid=" + m.GoodsID).Tables[0].Rows[0]["Number"].ToString());

                // This sums the quantities already returned for this goods and card on earlier
                // type 2 orders whose ActIDs equals the source code. The return being built has
                // not run yet, so it is not counted.
                DataTable dtOld = new OrderLog().GetListCollect("select  sum(number) as tuinum from OrderDetail as o inner join OrderLog as r  on o.ordercode=r.ordercode  where GoodsID=" + m.GoodsID.ToString() + " and cardid='" + SqlText(cancelInfo.CardID) + "' and  ordertype=2 and r.ActIDs='" + SqlText(orderCode) + "'").Tables[0];//退货记录
                // SUM gives an empty value when no earlier return exists. Only a non-empty value
                // reduces originHaveNum.
                if (dtOld.Rows.Count != 0 && dtOld.Rows[0][0].ToString() != "")
                {
                    originHaveNum -= int.Parse(dtOld.Rows[0][0].ToString());
                }

                foreach (ModelStaffMoney s in m.StaffMoneyList)
                {
                    // If the line returns everything still held, all commission rows for the goods
                    // on the source order are deleted. The same delete is queued once per staff
                    // entry.
                    if (m.Number == originHaveNum)
                    {
                        string staffSql = "delete from StaffMoney where OrderCode='" + SqlText(orderCode) + "' and goodsid=" + m.GoodsID;
                        sqlList.Add(new DictionaryEntry(staffSql, null));
                    }
                    else
                    {
                        // Otherwise each staff member's commission drops by a share of s.Money.
                        // For example, Money 30, returning 1 of 3 remaining, removes 10.
                        string staffSql = "update StaffMoney set [Money]=[Money]-" + (s.Money * m.Number / originHaveNum) + " where OrderCode='" + SqlText(orderCode) + "' and goodsid=" + m.GoodsID + " and StaffID=" + s.StaffID;
                        sqlList.Add(new DictionaryEntry(staffSql, null));
                    }
                }
            }



            // For OrderPayType.储值卡 the card gets DiscountMoney back, the un-negated value from
            // cancelInfo.
            if (cancelInfo.PayType == OrderPayType.储值卡)
            {
                string cardSql = string.Format("update MemCard set [Money]=[Money]+{0} where ID={1}", cancelInfo.DiscountMoney, cancelInfo.MemID);
                sqlList.Add(new DictionaryEntry(cardSql, null));
            }
            // Spending and points are reduced by the given values. The clamps below then raise any
            // negative result on every card to 0.
            string sbSql = string.Format("update MemCard set [TotalMoney]=[TotalMoney]-{0},[Point]=[Point]-{1} where ID={2} ",
                cancelInfo.DiscountMoney, cancelInfo.GavePoint, cancelInfo.MemID);

            sqlList.Add(new DictionaryEntry(sbSql, null));
            //防止负数，将负数更新为0	
            string sbUpdateTotal1 = "update MemCard set [TotalMoney]=0 where [TotalMoney]<0";
            sqlList.Add(new DictionaryEntry(sbUpdateTotal1, null));
            string sbUpdateTotal2 = "update MemCard set [Point]=0 where [Point]<0";
            sqlList.Add(new DictionaryEntry(sbUpdateTotal2, null));

            #region 会员消费积分记录
            // A PointLog row is written only when points were involved. It records the negated
            // count under InPointType.退货扣除积分.
            if (cancelInfo.GavePoint != 0)
            {
                string sbPointLog = "insert into PointLog(CardID,MemName,Point,[Type],Info,CreateTime,MasterID,MasterName) values('{0}','{1}',{2},{3},'{4}','{5}',{6},'{7}')";
                sbPointLog = string.Format(sbPointLog,
                    SqlText(cancelInfo.CardID),
                    SqlText(cancelInfo.MemName),
                    cancelInfo.GavePoint * -1,
                    (int)InPointType.退货扣除积分,
                    SqlText("消费退货,扣除积分,订单号:" + cancelInfo.OrderCode),
                    DateTime.Now,
                    cancelInfo.MasterID,
                    SqlText(cancelInfo.MasterName));
                sqlList.Add(new DictionaryEntry(sbPointLog, null));
            }

            #endregion

            // Stock is restored only for rows with GoodsType=0. SaleNumber is reduced for every
            // returned line.
            foreach (ModelOrderDetail m in cancelDetail)
            {
                string addNum = "update Goods set [Number]=[Number]+{0} where ID={1} and GoodsType=0";
                string subNum = "update Goods set [SaleNumber] = [SaleNumber]-{0} where ID={1}";
                addNum = string.Format(addNum, m.Number, m.GoodsID);
                subNum = string.Format(subNum, m.Number, m.GoodsID);
                sqlList.Add(new DictionaryEntry(addNum, null));
                sqlList.Add(new DictionaryEntry(subNum, null));
            }

            return OleDbHelper.ExecuteSqlTranPara(sqlList);
        }

        /// <summary>
        /// 更新销售单(PayInfo,PayType,DiscountMoney)
        /// </summary>
        /// <param name="order"></param>
        /// <param name="payCard"></param>
        /// <param name="payCash"></param>
        /// <param name="payCredit"></param>
        /// <param name="payVoucher"></param>
        /// <returns></returns>
        public bool Update(ModelOrderLog order, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher)
        {
            // PayInfo is stored as card|cash|credit|voucher. Delete later reads the first part as
            // the card amount to refund; for example, 50|20|0|0 refunds 50.
            string payinfo = payCard + "|" + payCash + "|" + payCredit + "|" + payVoucher;
            ArrayList sqlList = new ArrayList();
            // The order is found by ID, and its PayType, DiscountMoney, GavePoint and PayInfo are
            // replaced.
            string sbLog = "update OrderLog set PayType=" + (int)order.PayType + ",DiscountMoney=" + order.DiscountMoney;
            sbLog += ",GavePoint=" + order.GavePoint + ",PayInfo='" + payinfo + "' where ID=" + order.ID;
            sqlList.Add(new DictionaryEntry(sbLog, null));


            // The member update follows the same pay-type rule as the first Add overload: points
            // and TotalMoney are always added, 储值卡 deducts DiscountMoney and 会员账户 deducts payCard.
            string sbCard = "update MemCard set Point=Point+" + order.GavePoint + ",TotalMoney=TotalMoney+" + order.DiscountMoney;
            if (order.PayType == OrderPayType.储值卡) sbCard += ",[Money]=[Money]-" + order.DiscountMoney;
            else if (order.PayType == OrderPayType.会员账户) sbCard += ",[Money]=[Money]-" + payCard;
            sbCard += " where ID=" + order.MemID;
            sqlList.Add(new DictionaryEntry(sbCard, null));

            return OleDbHelper.ExecuteSqlTranPara(sqlList);
        }

        /// <summary>
        /// 挂单销售的积分和储值更新
        /// </summary>
        /// <param name="cardID"></param>
        /// <param name="guaNumber"></param>
        /// <param name="orderCodeAll"></param>
        /// <param name="priceAll"></param>
        /// <param name="pointAll"></param>
        /// <param name="expType"></param>
        /// <param name="payCard"></param>
        /// <param name="payCash"></param>
        /// <param name="payCredit"></param>
        /// <param name="payVoucher"></param>
        /// <returns></returns>
        public bool Update(string cardID, int guaNumber, string orderCodeAll, decimal priceAll, int pointAll, OrderPayType expType, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher)
        {
            // Each payment is divided evenly across the guaNumber orders being settled, so each
            // order's PayInfo shows its own share. For example, payCard 90 over 3 orders stores
            // 30. A guaNumber of 0 throws DivideByZeroException.
            string payinfo = payCard / guaNumber + "|" + payCash / guaNumber + "|" + payCredit / guaNumber + "|" + payVoucher / guaNumber;
            ArrayList sqlList = new ArrayList();
            // The codes are split on commas. A null list becomes one empty code.
            string[] orderCodes = (orderCodeAll ?? string.Empty).Split(',');
            string[] codeMarks = new string[orderCodes.Length];
            OleDbParameter[] codeParameters = new OleDbParameter[orderCodes.Length];
            for (int i = 0; i < orderCodes.Length; i++)
            {
                string code = orderCodes[i].Trim();
                // Codes given as quoted SQL literals such as 'A1' lose their outer quotes and have
                // doubled quotes undone, so both A1,A2 and 'A1','A2' bind the same values.
                if (code.Length >= 2 && code.StartsWith("'") && code.EndsWith("'"))
                {
                    code = code.Substring(1, code.Length - 2).Replace("''", "'");
                }
                // The markers are named @OrderCode0, @OrderCode1 and so on, but they bind by
                // position in the same order they appear in the IN list.
                codeMarks[i] = "@OrderCode" + i;
                codeParameters[i] = new OleDbParameter(codeMarks[i], OleDbType.VarChar);
                codeParameters[i].Value = code;
            }
            string orderLog = "update OrderLog set PayType=" + (int)expType + ",PayInfo='" + payinfo + "' where orderCode in (" + string.Join(",", codeMarks) + ")";
            sqlList.Add(new DictionaryEntry(orderLog, codeParameters));

            // The member is found by CardID and gets the combined totals once. 储值卡 deducts
            // priceAll, and 会员账户 deducts the full, undivided payCard.
            string memCard = "update MemCard set Point=Point+" + pointAll + ",TotalMoney=TotalMoney+" + priceAll;
            if (expType == OrderPayType.储值卡) memCard += ",[Money]=[Money]-" + priceAll;
            else if (expType == OrderPayType.会员账户) memCard += ",[Money]=[Money]-" + payCard;
            memCard += " where CardID='" + SqlText(cardID) + "'";
            sqlList.Add(new DictionaryEntry(memCard, null));
            return OleDbHelper.ExecuteSqlTranPara(sqlList);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool Delete(int ID)
        {
            // The method returns false unless exactly one OrderLog row has this ID. Nothing is
            // queued in that case.
            DataTable dtLog = GetItem(ID).Tables[0];
            if (dtLog.Rows.Count != 1)
                return false;
            // Detail lines are found by the order's code, so that stock and counts can be reversed
            // line by line.
            DataTable dtDetail = new OrderDetail().GetList("OrderCode='" + SqlText(dtLog.Rows[0]["OrderCode"]) + "'").Tables[0];
            ArrayList sqlList = new ArrayList();
            // Member balances are adjusted only when the order has a member. MemID 0 skips this
            // block.
            if (dtLog.Rows[0]["MemID"].ToString() != "0")
            {
                decimal payCash;
                // The amount returned to Money depends on the stored type values. OrderType 2 with
                // PayType 1 uses DiscountMoney, OrderType 1 or 8 uses 0, and any other order uses
                // the first PayInfo segment. For example, PayInfo 50|20|0|0 returns 50. An empty
                // or non-numeric value throws FormatException.
                if (dtLog.Rows[0]["OrderType"].ToString() == "2" && dtLog.Rows[0]["PayType"].ToString() == "1")
                    payCash = decimal.Parse(dtLog.Rows[0]["DiscountMoney"].ToString());
                else if (dtLog.Rows[0]["OrderType"].ToString() == "1" || dtLog.Rows[0]["OrderType"].ToString() == "8")
                    payCash = 0;
                else
                    payCash = decimal.Parse(dtLog.Rows[0]["PayInfo"].ToString().Split('|')[0]);
                // Stored DiscountMoney and GavePoint are subtracted. For the negated values
                // AddCash and AddCancel write, this adds them back; for example, DiscountMoney -80
                // gives TotalMoney-(-80)... written as TotalMoney--80 text only if the value is
                // negative.
                string sql = "update MemCard set [Money]=[Money]+{0},[TotalMoney]=[TotalMoney]-{1},[Point]=[Point]-{2} where ID={3}";
                sql = string.Format(sql, payCash, dtLog.Rows[0]["DiscountMoney"].ToString(), dtLog.Rows[0]["GavePoint"].ToString(), dtLog.Rows[0]["MemID"].ToString());
                // These entries are plain strings, not DictionaryEntry pairs, to match
                // ExecuteSqlTran.
                sqlList.Add(sql);

                // This clamps TotalMoney on every card. Point is not clamped on this path.
                string sqlUpdate = "update MemCard set [TotalMoney]=0 where [TotalMoney]<0";
                sqlList.Add(sqlUpdate);
            }

            foreach (DataRow dr in dtDetail.Rows)
            {
                int num = int.Parse(dr["Number"].ToString());
                // On an OrderType 2 order the quantity is negated. Deleting a return of 2
                // therefore takes 2 back out of stock and adds 2 back to SaleNumber.
                if (dtLog.Rows[0]["OrderType"].ToString() == "2")
                {
                    num = int.Parse(dr["Number"].ToString()) * -1;
                }
                // The parentheses keep the SQL valid when num is negative, and stock changes only
                // for GoodsType=0 rows.
                string sqlUpdate = string.Format("update Goods set [Number]=[Number]+({0}) where ID={1} and GoodsType=0", num, dr["GoodsID"]);
                //更新销售数目
                string sqlSaleNumber = string.Format("update Goods set [SaleNumber]=[SaleNumber]-({0}) where ID={1}", num, dr["GoodsID"]);
                sqlList.Add(sqlUpdate);
                sqlList.Add(sqlSaleNumber);


                // Only OrderType 1 orders restore count-card uses, by the detail's quantity.
                if (dtLog.Rows[0]["OrderType"].ToString() == "1")
                {

                    // If the card has a CardByCount row for this goods, that row gets the uses
                    // back. Otherwise the goods' class row does.
                    DataTable countList = new CardByCount().GetList(int.Parse(dr["GoodsID"].ToString()), dtLog.Rows[0]["CardID"].ToString()).Tables[0];
                    if (countList.Rows.Count > 0)
                    {
                        //释放次数数量
                        string sqlUpdateCount = string.Format("update CardByCount set OverCount=OverCount+{0}   where CardId='{1}' and GoodsId={2}",
                                                    (num),//剩余次数
                                                   SqlText(dtLog.Rows[0]["CardID"]),
                                                    dr["GoodsID"]);//商品次数所在卡类ID
                        // The per-goods count and the card's total OverCount are restored
                        // together, by the same num.
                        sqlList.Add(sqlUpdateCount);
                        //总剩余次数

                        string sqlCount = string.Format("update MemCard set OverCount=OverCount+{0}   where CardId='{1}'",
                                                    (num),//剩余次数

                                                   SqlText(dtLog.Rows[0]["CardID"]));
                        sqlList.Add(sqlCount);
                    }
                    else
                    {
                        //不属于次数卡类，属于次数卡类中的子类
                        Commodity cgoods = new Commodity();
                        DataTable goodsDataTable = cgoods.GetList("id=" + dr["Goodsid"]).Tables[0];
                        // The class comes from the first matching goods row. If the goods row no
                        // longer exists, Rows[0] throws and nothing runs.
                        string ClassID = goodsDataTable.Rows[0]["ClassId"].ToString();
                        // In this branch the CardByCount row is matched by classid, not by
                        // GoodsId.
                        string sqlUpdateCount = string.Format("update CardByCount set OverCount=OverCount+{0}   where CardId='{1}' and classid={2}",
                                                    (num),//剩余次数
                                                   SqlText(dtLog.Rows[0]["CardID"]),
                                                    ClassID);//商品次数所在大类ID
                        sqlList.Add(sqlUpdateCount);
                        string sqlCount = string.Format("update MemCard set OverCount=OverCount+{0}   where CardId='{1}'",
                                                    (num),//剩余次数

                                                   SqlText(dtLog.Rows[0]["CardID"]));
                        sqlList.Add(sqlCount);
                    }
                }
            }
            // The header and commission rows are removed. OrderDetail rows for the code stay in
            // place.
            string sqlDelete = "delete from orderLog where ID=" + ID;
            sqlList.Add(sqlDelete);
            string sqlStaffMoney = "delete from StaffMoney where OrderCode = '" + SqlText(dtLog.Rows[0]["OrderCode"]) + "'";
            sqlList.Add(sqlStaffMoney);
            // Unlike the other writers, this list is executed through ExecuteSqlTran.
            return OleDbHelper.ExecuteSqlTran(sqlList);
        }

        /// <summary>
        /// 得到销售记录
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataSet GetItem(int ID)
        {
            // PayInfo appears twice in the select list, so the resulting table carries it under
            // two column names.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,OrderCode,OrderType,MemID,CardID,MemName,TotalNumber,TotalMoney,DiscountMoney,GavePoint,CreateTime,MasterID,MasterName,PayType,PayInfo,ActIDs,Remark,PayInfo from OrderLog ");
            strSql.Append(" where ID=@ID ");
            // There is one positional parameter for the single @ID marker.
            OleDbParameter[] parameters = {
                    new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = ID;
            return OleDbHelper.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到List
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The result also carries member fields such as Mobile and CardmianID, taken from the
            // joined card.
            strSql.Append("select OrderLog.ID,OrderLog.OrderCode,OrderLog.OrderType,OrderLog.ActIDs,OrderLog.MemID,OrderLog.CardID,OrderLog.MemName,OrderLog.TotalNumber,OrderLog.TotalMoney,OrderLog.DiscountMoney,OrderLog.GavePoint,OrderLog.CreateTime,OrderLog.MasterID,OrderLog.MasterName,OrderLog.PayType,OrderLog.PayInfo,OrderLog.ActIDs,OrderLog.Remark,OrderLog.PayInfo,OrderLog.recash,MemCard.ID,MemCard.CardmianID,MemCard.ID,MemCard.Mobile");

            // The inner join on CardID drops orders whose CardID has no MemCard row.
            strSql.Append(" FROM OrderLog INNER JOIN MemCard on OrderLog.CardID=MemCard.CardID ");
            // strWhere is added as raw SQL, and a null strWhere throws on Trim. Results are newest
            // first, by ID.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" Order By OrderLog.ID desc");

            return OleDbHelper.Query(strSql.ToString());
        }

        public DataSet GetListC(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select OrderLog.ID,OrderLog.OrderCode,OrderLog.OrderType,OrderLog.MemID,OrderLog.CardID,OrderLog.MemName,OrderLog.TotalNumber,OrderLog.TotalMoney,OrderLog.DiscountMoney,OrderLog.GavePoint,OrderLog.CreateTime,OrderLog.MasterID,OrderLog.MasterName,OrderLog.PayType,OrderLog.PayInfo,OrderLog.ActIDs,OrderLog.Remark,OrderLog.PayInfo,OrderLog.recash,MemCard.ID,MemCard.CardmianID,MemCard.ID,MemCard.Mobile");

            // This is the same projection as GetList, but joined on MemID=MemCard.ID, so an order
            // is matched to its member by ID instead of by card number.
            strSql.Append(" FROM OrderLog    INNER JOIN MemCard on OrderLog.MemID=MemCard.ID ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" Order By OrderLog.ID desc");

            return OleDbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            // The clauses are joined with " and " and then prefixed with " where ". For example,
            // ["A=1","B=2"] gives " where A=1 and B=2", while null or an empty array gives no
            // filter.
            string where = "";
            if (strWhere != null)
            {
                for (int i = 0; i < strWhere.Length; i++)
                {
                    string wh = strWhere[i];
                    where += where == "" ? "" : " and ";
                    where += wh;
                }
            }
            where = (where == "" ? "" : " where ") + where;
            // The page count is filled by the helper and discarded. resCount is passed through by
            // reference.
            int pageCount = -1;
            return OleDbHelper.ExecutePager(PageIndex, PageSize, "*", "select * from OrderLog", where, "ID desc", ref pageCount, ref resCount);
        }

        /// <summary>
        /// 得到销售商品信息
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataSet GetGoodsList(string condition)
        {
            // The left join keeps headers without detail lines, and the filter fixes OrderType at
            // 0.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select OrderLog.OrderCode,OrderLog.CreateTime,OrderLog.PayType,OrderLog.OrderType,OrderDetail.GoodsID,OrderDetail.GoodsCode,OrderDetail.GoodsName,OrderDetail.Price,OrderDetail.DiscountPrice,OrderDetail.Number ");
            sbSql.Append("from OrderLog left join OrderDetail ");
            sbSql.Append("on OrderLog.OrderCode = OrderDetail.OrderCode ");
            sbSql.Append(" where OrderType=0 ");
            // A non-empty condition is appended with "and" as raw SQL.
            if (condition != "")
            {
                sbSql.Append(" and " + condition);
            }
            return OleDbHelper.Query(sbSql.ToString());
        }

        public DataSet GetListCollect(string sql)
        {
            // This runs the given SQL text as it is. AddCancel uses it for its sum of earlier
            // returns.
            return OleDbHelper.Query(sql);
        }
        /// <summary>
        /// 根据订单号查询
        /// </summary>
        /// <param name="orderCode"></param>
        /// <returns></returns>
        public DataSet GetItem(string orderCode)
        {
            // The order is matched by code with one positional parameter, and a null code is sent
            // as an empty string.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM OrderLog WHERE OrderCode=@OrderCode");
            OleDbParameter[] parameters = {
                    new OleDbParameter("@OrderCode", OleDbType.VarChar)};
            parameters[0].Value = orderCode ?? string.Empty;
            return OleDbHelper.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获取销售数量
        /// </summary>
        /// <param name="goodsCode"></param>
        /// <param name="orderCode"></param>
        /// <param name="cardId"></param>
        /// <param name="orderType"></param>
        /// <returns></returns>
        public DataSet GetSaleNumber(string goodsCode, string orderCode, string cardId, string orderType)
        {
            // The four parameters follow the placeholder order in the query below.
            OleDbParameter[] parameters = {
                    new OleDbParameter("@GoodsCode", OleDbType.VarChar),
                    new OleDbParameter("@OrderCode", OleDbType.VarChar),
                    new OleDbParameter("@CardID", OleDbType.VarChar),
                    new OleDbParameter("@OrderType", OleDbType.Integer)};
            parameters[0].Value = goodsCode ?? string.Empty;
            parameters[1].Value = orderCode ?? string.Empty;
            parameters[2].Value = cardId ?? string.Empty;
            // orderType must be numeric text. A null or non-numeric value throws before any query
            // runs.
            parameters[3].Value = int.Parse(orderType.Trim());
            // SUM over no matching rows yields a database null in saleNumber, not 0.
            return OleDbHelper.Query("SELECT  sum(number) as saleNumber FROM OrderDetail AS o inner JOIN OrderLog AS r  ON o.ordercode = r.ordercode  WHERE goodscode=@GoodsCode AND r.ordercode=@OrderCode AND cardid=@CardID AND ordertype = @OrderType", parameters);
        }

        /// <summary>
        /// 获取退货数量
        /// </summary>
        /// <param name="goodsCode"></param>
        /// <param name="ActId"></param>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public DataSet GetBackNumber(string goodsCode, string ActId, string cardId)
        {
            // There is one positional parameter per marker, in query order.
            OleDbParameter[] parameters = {
                    new OleDbParameter("@GoodsCode", OleDbType.VarChar),
                    new OleDbParameter("@ActIDs", OleDbType.VarChar),
                    new OleDbParameter("@CardID", OleDbType.VarChar)};
            parameters[0].Value = goodsCode ?? string.Empty;
            parameters[1].Value = ActId ?? string.Empty;
            parameters[2].Value = cardId ?? string.Empty;
            // This counts what type 2 orders have returned for a goods code, where ActIDs equals
            // the given value. That is the same link AddCancel writes to a return header and sums
            // before scaling commission.
            return OleDbHelper.Query("SELECT  sum(number) AS backNumber FROM OrderDetail AS o inner JOIN OrderLog AS r  ON o.ordercode = r.ordercode  WHERE goodscode=@GoodsCode AND r.ActIDs=@ActIDs AND cardid=@CardID AND ordertype=2", parameters);
        }


    }
}
