/*
 * Data access for the MemCard member table over OLE DB. It checks card, mobile and card-face
 * numbers for duplicates, and inserts members one at a time or in bulk. It also updates members,
 * deletes them together with their order, recharge, transfer and count-card rows, adjusts points,
 * money, state and level, and runs filtered and paged queries. Most methods splice escaped values
 * into SQL text, while the single insert and the update bind positional OleDbParameter arrays.
 * Multi-statement writes are gathered into an ArrayList of SQL strings, or of DictionaryEntry
 * pairs of SQL and parameters, and passed to OleDbHelper in one call. Find, which GetModel uses,
 * first makes sure the walk-in card "0" exists, then marks expired active cards as invalid both in
 * the table and on the returned models.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Data.OleDb;
using Fx.DbHelper;
using Data.Entity;
using Data.Entity.Enum;
using DataAccess.Core;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据层-[MemCard]表
    /// </summary>
    public class Member : OleDbAccess<ModelMember>, IMember, IDbAccess<ModelMember>
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal: a'b becomes
            // a''b. A null value comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 检测会员卡号、手机、卡面号
        /// 1-通过
        /// -1-卡号存在
        /// -2-手机重复
        /// -3-卡面号重复
        /// </summary>
        public int Exists(string cardID, string mobile, string cardmianID)
        {
            //检测MEMCARD是否已存在卡号，手机，卡面号
            var sql = string.Format("select * from MemCard where  CardID = '{0}' OR Mobile = '{0}' OR cardmianID='{0}'", EscapeSql(cardID));
            // Each non-null extra value widens the query, so one round trip fetches every row
            // where that value appears in CardID, Mobile or CardmianID. An empty string still adds
            // clauses, which also pull in rows whose columns are empty.
            if (mobile != null) //此时检测新卡
            {
                var s = string.Format("or CardID = '{0}' OR Mobile = '{0}' OR cardmianID='{0}'", EscapeSql(mobile));
                sql += s;
            }
            if (cardmianID != null) //此时检测新卡
            {
                var s = string.Format("or CardID = '{0}' OR Mobile = '{0}' OR cardmianID='{0}'", EscapeSql(cardmianID));
                sql += s;
            }

            // The SQL only says that some column matched some input, so the loop below works out
            // which input it was.
            var query = OleDbHelper.Query(sql).Tables[0];
            if (query.Rows.Count > 0)
            {
                foreach (DataRow dr in query.Rows)
                {
                    // Each row is tested for the card number, then the mobile, then the card-face
                    // number, and the first hit returns. A row holding the card number reports -1
                    // even if it also holds the mobile. Example: cardID A1 against an existing row
                    // with Mobile=A1 gives -1, because a match in any of the three columns counts.
                    if (dr["CardID"].ToString() == cardID || dr["Mobile"].ToString() == cardID || dr["CardmianID"].ToString() == cardID)
                    {
                        return -1;
                    }
                    // An empty mobile skips this test, so rows fetched only by its empty-string
                    // clauses cannot yield -2. A null mobile reaches the comparisons but equals no
                    // ToString result.
                    if (mobile != "")
                    {
                        if (dr["CardID"].ToString() == mobile || dr["Mobile"].ToString() == mobile || dr["CardmianID"].ToString() == mobile)
                        {
                            return -2;
                        }
                    }
                    // Same test as for the mobile, applied to the card-face number, giving -3.
                    if (cardmianID != "")
                    {
                        if (dr["CardID"].ToString() == cardmianID || dr["Mobile"].ToString() == cardmianID || dr["CardmianID"].ToString() == cardmianID)
                        {
                            return -3;
                        }
                    }
                }
                // Reached when rows were fetched but none passes the exact string checks above,
                // for example rows pulled in only by empty-string clauses whose checks were
                // skipped.
                return 1;
            }
            return 1;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string cardID)
        {
            // Looks at CardID alone, unlike the three-value overload, which also checks Mobile and
            // CardmianID.
            var strSql = string.Format("SELECT ID FROM MemCard WHERE CardID = '{0}'", EscapeSql(cardID));
            return OleDbHelper.Exists(strSql);
        }
        /// <summary>
        /// 是否存在该手机
        /// -1-已存在
        ///  1-不存在
        /// </summary>
        public int Exists(int id, string mobile)
        {
            // [ID] <> id leaves out the member's own row. Re-saving member 7 with its current
            // mobile counts 0 and returns 1, while any other row holding that mobile gives -1.
            var strSql = string.Format("SELECT COUNT(1) FROM MemCard WHERE [Mobile] = '{0}' and [ID] <> {1}", EscapeSql(mobile), id);
            object obj = OleDbHelper.GetSingle(strSql);
            // A null scalar or a count of "0" means the mobile is free; any other count means a
            // duplicate.
            if (obj != null && obj.ToString() != "0")
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// 按会员卡号取登录密码
        /// </summary>
        public string GetMemberPwd(string cardID)
        {
            string sql = "SELECT [Password] FROM MemCard WHERE CardID='" + EscapeSql(cardID) + "'";
            object obj = OleDbHelper.GetSingle(sql);
            // No matching row gives null. A row whose Password is a database null yields ""
            // through DBNull.ToString.
            if (obj == null)
            {
                return null;
            }
            return obj.ToString();
        }
        /// <summary>
        /// 批量会员写入
        /// </summary>
        public bool Add(List<ModelMember> cardList, Action<int> action)
        {
            // Stays null when cardList is null or empty, and is passed on unchanged in that case.
            ArrayList pList = null;
            if (cardList != null && cardList.Count > 0)
            {
                pList = new ArrayList();
                foreach (ModelMember model in cardList)
                {
                    // One literal INSERT per member. Strings are escaped and quoted, numbers and
                    // the State enum (as int) are appended as text, dates are wrapped in # as
                    // Access date literals, and Name is always written as an empty string.
                    StringBuilder sb = new StringBuilder();
                    sb.Append("insert into MemCard(");
                    sb.Append("CardID,[Name],[Password],LevelID,EnableBirthday,Birthday,Point,[Money],State,IsPointAuto,CreateTime,PayMoney,IsPast,PastTime,TotalMoney,OverCount)");
                    sb.Append(" values (");
                    sb.Append("'" + EscapeSql(model.CardID) + "',");
                    sb.Append("'',");
                    sb.Append("'" + EscapeSql(model.Password) + "',");

                    sb.Append(model.LevelID + ",");
                    sb.Append(model.EnableBirthday + ",");
                    // Birthday is formatted as yyyy-MM-dd, whereas CreateTime and PastTime below
                    // use DateTime's default culture-dependent ToString.
                    sb.Append("#" + model.Birthday.ToString("yyyy-MM-dd") + "#,");
                    sb.Append(model.Point + ",");
                    sb.Append(model.Money + ",");
                    sb.Append((int)model.State + ",");
                    sb.Append(model.IsPointAuto + ",");

                    sb.Append("#" + model.CreateTime + "#,");
                    sb.Append(model.PayMoney + ",");
                    sb.Append(model.IsPast + ",");
                    sb.Append("#" + model.PastTime + "#,");
                    sb.Append(model.TotalMoney + ",");
                    sb.Append(model.OverCount + ")");
                    pList.Add(sb);
                }
            }
            // The progress action is handed to ExecuteSqlTran together with the statements.
            return OleDbHelper.ExecuteSqlTran(pList, action);
        }
        /// <summary>
        /// 会员办卡
        /// </summary>
        public bool Add(ModelMember model, Hashtable customHash, List<ModelCardByCount> countList, List<ModelRechargeLog> recList, List<ModelAdPointLog> pointList)
        {
            // Builds one batch: the parameterised member insert, an optional update of custom
            // columns, the count-card statements, recharge log rows and point log rows. The whole
            // batch is submitted with a single ExecuteSqlTranPara call. Several later entries
            // locate the member by card number, so they rely on the insert coming first.
            StringBuilder strSql = new StringBuilder();
            //会员表执行
            strSql.Append("insert into MemCard(");
            strSql.Append("CardID,[Password],[Name],[Mobile],Photo,LevelID,Birthday_Month,Birthday_Day,BirthdayType,IsPast,PastTime,Point,[Money],TotalMoney,TotalCount,OverCount,State,Sex,IsPointAuto,RefererID,RefererCard,RefererName,CreateTime,PayMoney,Remark,Email,CardmianID,Birthday,EnableBirthday)");
            strSql.Append(" values (");
            strSql.Append("@CardID,@Password,@Name,@Mobile,@Photo,@LevelID,@Birthday_Month,@Birthday_Day,@BirthdayType,@IsPast,@PastTime,@Point,@Money,@TotalMoney,@TotalCount,@OverCount,@State,@Sex,@IsPointAuto,@RefererID,@RefererCard,@RefererName,@CreateTime,@PayMoney,@Remark,@Email,@CardmianID,@Birthday,@EnableBirthday)");
            // OLE DB binds these parameters by position, not by name. The array order must match
            // the placeholder order in the VALUES list above; reordering either side shifts values
            // into other columns.
            OleDbParameter[] pList = new OleDbParameter[29];
            pList[0] = new OleDbParameter("@CardID", OleDbType.VarChar, 50);
            pList[1] = new OleDbParameter("@Password", OleDbType.VarChar, 20);
            pList[2] = new OleDbParameter("@Name", OleDbType.VarChar, 20);
            pList[3] = new OleDbParameter("@Mobile", OleDbType.VarChar, 50);
            pList[4] = new OleDbParameter("@Photo", OleDbType.VarChar, 200);
            pList[5] = new OleDbParameter("@LevelID", OleDbType.Integer, 4);
            pList[6] = new OleDbParameter("@Birthday_Month", OleDbType.Integer, 4);
            pList[7] = new OleDbParameter("@Birthday_Day", OleDbType.Integer, 4);
            pList[8] = new OleDbParameter("@BirthdayType", OleDbType.TinyInt);
            pList[9] = new OleDbParameter("@IsPast", OleDbType.TinyInt);
            pList[10] = new OleDbParameter("@PastTime", OleDbType.Date);
            pList[11] = new OleDbParameter("@Point", OleDbType.Integer, 4);
            pList[12] = new OleDbParameter("@Money", OleDbType.Decimal);
            pList[13] = new OleDbParameter("@TotalMoney", OleDbType.Decimal);
            pList[14] = new OleDbParameter("@TotalCount", OleDbType.Integer, 4);
            pList[15] = new OleDbParameter("@OverCount", OleDbType.Integer, 4);
            pList[16] = new OleDbParameter("@State", OleDbType.Integer, 4);
            pList[17] = new OleDbParameter("@Sex", OleDbType.Integer, 4);
            pList[18] = new OleDbParameter("@IsPointAuto", OleDbType.TinyInt);
            pList[19] = new OleDbParameter("@RefererID", OleDbType.Integer, 4);
            pList[20] = new OleDbParameter("@RefererCard", OleDbType.VarChar, 20);
            pList[21] = new OleDbParameter("@RefererName", OleDbType.VarChar, 20);
            pList[22] = new OleDbParameter("@CreateTime", OleDbType.Date);
            pList[23] = new OleDbParameter("@PayMoney", OleDbType.Decimal);
            pList[24] = new OleDbParameter("@Remark", OleDbType.VarChar, 1000);
            pList[25] = new OleDbParameter("@Emails", OleDbType.VarChar, 50);
            pList[26] = new OleDbParameter("@CardmianID", OleDbType.VarChar, 50);
            pList[27] = new OleDbParameter("@Birthday", OleDbType.Date);
            pList[28] = new OleDbParameter("@EnableBirthday", OleDbType.TinyInt);
            pList[0].Value = model.CardID;
            pList[1].Value = model.Password;
            pList[2].Value = model.Name;
            pList[3].Value = model.Mobile;
            pList[4].Value = model.Photo;
            pList[5].Value = model.LevelID;
            pList[6].Value = model.Birthday_Month;
            pList[7].Value = model.Birthday_Day;
            pList[8].Value = model.BirthdayType;
            pList[9].Value = model.IsPast;
            pList[10].Value = model.PastTime;
            pList[11].Value = model.Point;
            pList[12].Value = model.Money;
            pList[13].Value = model.TotalMoney;
            pList[14].Value = model.TotalCount;
            pList[15].Value = model.OverCount;
            // The cast stores the enum's numeric value rather than the enum object.
            pList[16].Value = (int)model.State;
            pList[17].Value = model.Sex;
            pList[18].Value = model.IsPointAuto;
            pList[19].Value = model.RefererID;
            pList[20].Value = model.RefererCard;
            pList[21].Value = model.RefererName;
            pList[22].Value = model.CreateTime;
            pList[23].Value = model.PayMoney;
            pList[24].Value = model.Remark;
            pList[25].Value = model.Email;
            pList[26].Value = model.CardmianID;
            pList[27].Value = model.Birthday;
            pList[28].Value = model.EnableBirthday;
            // Each DictionaryEntry pairs the SQL text (Key) with its parameter array (Value).
            // Value is null where the SQL is fully literal.
            ArrayList arrayList = new ArrayList { new DictionaryEntry(strSql.ToString(), pList) };
            //自定义字段执行
            var customField = new CustomField();
            // Each Type=1 row's Field value is used directly as a MemCard column name in the
            // update built below.
            DataSet customDs = customField.GetList("Type=1");//获取自定义字段

            if (customDs.Tables[0].Rows.Count > 0)
            {
                var sb = new StringBuilder();
                sb.Append("update MemCard set ");
                int y = 1;
                foreach (DataRow dr in customDs.Tables[0].Rows)
                {
                    // Values come from customHash by field name. A missing key gives null, which
                    // Convert.ToString turns into "", so that column is written as ''. Field names
                    // are inserted without quoting.
                    sb.AppendFormat("{0}='{1}'", dr["Field"], EscapeSql(Convert.ToString(customHash[dr["Field"].ToString()])));
                    // y counts from 1 so that a comma goes between assignments but not after the
                    // last one: fields A and B give A='x',B='y'.
                    if (y != customDs.Tables[0].Rows.Count)
                    {
                        sb.Append(",");
                    }
                    y++;
                }
                // Keyed by CardID because the new row's ID is unknown while the batch is built, so
                // this entry must follow the insert.
                sb.Append(" where CardID=@CardID");
                OleDbParameter[] pList1 ={
                                        new OleDbParameter("@CardID",OleDbType.VarChar,50)};
                pList1[0].Value = model.CardID;
                arrayList.Add(new DictionaryEntry(sb.ToString(), pList1));
            }
            //添加充次记录
            foreach (ModelCardByCount countItem in countList)
            {
                // Whatever Recharge.Add returns for each count item is appended to this same
                // batch.
                arrayList.AddRange(new Recharge().Add(countItem));
            }
            //添加充值记录
            foreach (ModelRechargeLog item in recList)
            {
                // INSERT ... SELECT takes MemID from the MemCard row with this card number, which
                // is why these entries come after the member insert. {0} fills both the CardID
                // value and the WHERE. Card and name come from the model, and CreateTime is
                // DateTime.Now in default text form.
                var sql = "insert into RechargeLog(CardID,MemName,[Type],[Money],CountInfo,MasterID,MasterName,Remark,CreateTime,MemID) select '{0}','{1}',{2},{3},'{4}',{5},'{6}','{7}','" + DateTime.Now + "',ID from MemCard where CardID='{0}'";
                sql = string.Format(sql, EscapeSql(model.CardID), EscapeSql(model.Name), (int)item.Type, item.Money, EscapeSql(item.CountInfo), item.MasterID, EscapeSql(item.MasterName), EscapeSql(item.Remark));
                arrayList.Add(new DictionaryEntry(sql, null));
            }
            //积分操作
            foreach (ModelAdPointLog item in pointList)
            {
                var sql = "insert into PointLog(CardID,MemName,Point,Type,Info,CreateTime,MasterID,MasterName) values('{0}','{1}',{2},{3},'{4}','{5}',{6},'{7}')";
                // Uses each log item's own CardID and MemName rather than the model's.
                sql = string.Format(sql, EscapeSql(item.CardID), EscapeSql(item.MemName), item.Point, (int)item.Type, EscapeSql(item.Info), DateTime.Now, item.MasterID, EscapeSql(item.MasterName));
                arrayList.Add(new DictionaryEntry(sql, null));
                // Only the 申请入会 type also adds the points to the member's Point balance; other
                // types are logged without changing Point.
                if (item.Type == PointLogType.申请入会)
                {
                    var upStrSql = "update MemCard set Point=Point+{0} where CardID='{1}'";
                    upStrSql = string.Format(upStrSql, item.Point, EscapeSql(item.CardID));
                    arrayList.Add(new DictionaryEntry(upStrSql, null));
                }
            }
            return OleDbHelper.ExecuteSqlTranPara(arrayList);
        }
        /// <summary>
        /// 创建前台接口卡
        /// </summary>
        private void CreateFIT()
        {
            // Inserts the walk-in card with CardID "0" only when no row holds "0" in CardID,
            // Mobile or CardmianID. The empty mobile and card-face arguments skip the -2 and -3
            // checks.
            if (Exists("0", "", "") == 1)
            {
                string sql = @"insert into MemCard(CardID,[Name],[IsPast],[EnableBirthday],[State],[Point],[Money]) values('0', '散客消费', 0, 0, 0, 0, 0 )";
                OleDbHelper.ExecuteSql(sql);
            }
        }
        /// <summary>
        /// 更新会员信息
        /// </summary>
        public bool Update(ModelMember model, Hashtable customHash)
        {
            // Overwrites the listed columns of the row with this ID. CardID, Password, TotalCount,
            // OverCount and PayMoney are not in the SET list and keep their stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update MemCard set ");
            strSql.Append("[Name]=@Name,");
            strSql.Append("[Mobile]=@Mobile,");
            strSql.Append("Photo=@Photo,");
            strSql.Append("LevelID=@LevelID,");
            strSql.Append("Birthday_Month=@Birthday_Month,");
            strSql.Append("Birthday_Day=@Birthday_Day,");
            strSql.Append("BirthdayType=@BirthdayType,");
            strSql.Append("IsPast=@IsPast,");
            strSql.Append("PastTime=@PastTime,");
            strSql.Append("Point=@Point,");
            strSql.Append("[Money]=@Money,");
            strSql.Append("TotalMoney=@TotalMoney,");
            strSql.Append("State=@State,");
            strSql.Append("Sex=@Sex,");
            strSql.Append("IsPointAuto=@IsPointAuto,");
            strSql.Append("RefererID=@RefererID,");
            strSql.Append("RefererCard=@RefererCard,");
            strSql.Append("RefererName=@RefererName,");
            strSql.Append("Remark=@Remark,");
            strSql.Append("CreateTime=@CreateTime,");
            strSql.Append("Email=@Email,");
            strSql.Append("CardmianID=@CardmianID,");
            strSql.Append("Birthday=@Birthday,");
            strSql.Append("EnableBirthday=@EnableBirthday");
            strSql.Append(" where ID=@ID ");
            // Positional binding again: the array order must follow the SET order, with @ID last
            // to match the trailing WHERE.
            OleDbParameter[] pList =
                {
                    new OleDbParameter("@Name", OleDbType.VarChar,20),
                    new OleDbParameter("@Mobile", OleDbType.VarChar,50),
                    new OleDbParameter("@Photo", OleDbType.VarChar,200),
                    new OleDbParameter("@LevelID", OleDbType.Integer,4),
                    new OleDbParameter("@Birthday_Month", OleDbType.Integer,4),
                    new OleDbParameter("@Birthday_Day", OleDbType.Integer,4),
                    new OleDbParameter("@BirthdayType", OleDbType.TinyInt),
                    new OleDbParameter("@IsPast", OleDbType.TinyInt),
                    new OleDbParameter("@PastTime", OleDbType.Date),
                    new OleDbParameter("@Point", OleDbType.Integer,4),
                    new OleDbParameter("@Money", OleDbType.Decimal),
                    new OleDbParameter("@TotalMoney", OleDbType.Decimal),
                    new OleDbParameter("@State", OleDbType.Integer,4),
                    new OleDbParameter("@Sex", OleDbType.Integer,4),
                    new OleDbParameter("@IsPointAuto", OleDbType.TinyInt),
                    new OleDbParameter("@RefererID", OleDbType.Integer,4),
                    new OleDbParameter("@RefererCard", OleDbType.VarChar,20),
                    new OleDbParameter("@RefererName", OleDbType.VarChar,20),
                    new OleDbParameter("@Remark", OleDbType.VarChar,1000),
                    new OleDbParameter("@CreateTime", OleDbType.Date),
                    new OleDbParameter("@Email", OleDbType.VarChar,50),
                    new OleDbParameter("@CardmianID", OleDbType.VarChar,50),
                    new OleDbParameter("@Birthday", OleDbType.Date),
                    new OleDbParameter("@EnableBirthday", OleDbType.TinyInt),
                    new OleDbParameter("@ID", OleDbType.Integer,4)
                };
            pList[0].Value = model.Name;
            pList[1].Value = model.Mobile;
            pList[2].Value = model.Photo;
            pList[3].Value = model.LevelID;
            pList[4].Value = model.Birthday_Month;
            pList[5].Value = model.Birthday_Day;
            pList[6].Value = model.BirthdayType;
            pList[7].Value = model.IsPast;
            pList[8].Value = model.PastTime;
            pList[9].Value = model.Point;
            pList[10].Value = model.Money;
            pList[11].Value = model.TotalMoney;
            pList[12].Value = model.State;
            pList[13].Value = model.Sex;
            pList[14].Value = model.IsPointAuto;
            pList[15].Value = model.RefererID;
            pList[16].Value = model.RefererCard;
            pList[17].Value = model.RefererName;
            pList[18].Value = model.Remark;
            pList[19].Value = model.CreateTime;
            pList[20].Value = model.Email;
            pList[21].Value = model.CardmianID;
            pList[22].Value = model.Birthday;
            pList[23].Value = model.EnableBirthday;
            pList[24].Value = model.ID;
            ArrayList arrayList = new ArrayList();
            arrayList.Add(new DictionaryEntry(strSql.ToString(), pList));
            var customField = new CustomField();
            DataSet customDs = customField.GetList("Type=1");//获取自定义字段
            // Same custom-field update as in Add, but keyed by ID, since the row already exists
            // here.
            if (customDs.Tables[0].Rows.Count > 0)
            {
                var sb = new StringBuilder();
                sb.Append("update MemCard set ");
                int y = 1;
                foreach (DataRow dr in customDs.Tables[0].Rows)
                {
                    sb.AppendFormat("{0}='{1}'", dr["Field"], EscapeSql(Convert.ToString(customHash[dr["Field"].ToString()])));
                    if (y != customDs.Tables[0].Rows.Count)
                    {
                        sb.Append(",");
                    }
                    y++;
                }
                sb.Append(" where ID=@ID");
                OleDbParameter[] pList1 ={
                                        new OleDbParameter("@ID",OleDbType.Integer,4)};
                pList1[0].Value = model.ID;
                arrayList.Add(new DictionaryEntry(sb.ToString(), pList1));
            }
            return OleDbHelper.ExecuteSqlTranPara(arrayList);
        }
        /// <summary>
        /// 删除会员卡
        /// </summary>
        public bool Delete(int ID, string cardID)
        {
            // Member rows, orders, transfers and similar records are matched by ID; recharge and
            // count-card rows are matched by card number. All statements go to ExecuteSqlTran in
            // one list.
            string sql0 = "DELETE FROM MemCard WHERE ID=" + ID;
            // This delete finds order codes through OrderLog, so it is listed before the OrderLog
            // delete that would remove them.
            string sql2 = "DELETE FROM OrderDetail WHERE OrderCode IN(SELECT OrderCode FROM OrderLog WHERE MemID=" + ID + ")";
            string sql3 = "DELETE FROM OrderLog WHERE MemID=" + ID;
            string sql5 = "DELETE FROM RechargeLog WHERE CardID='" + EscapeSql(cardID) + "'";
            string sql6 = "DELETE FROM TransferLog WHERE MemID=" + ID + " or GaveMemID=" + ID;
            string sql7 = "DELETE FROM CardByCount WHERE CardID='" + EscapeSql(cardID) + "'";
            return OleDbHelper.ExecuteSqlTran(new ArrayList { sql0, sql2, sql3, sql5, sql6, sql7 });
        }
        /// <summary>
        /// 批量删除会员卡号
        /// </summary>
        public bool Delete(string deleteLog, string cardLog)
        {
            // deleteLog is a comma-separated ID list such as GetMemIDs returns (3,7,12). cardLog
            // must already be in SQL literal form with its quotes, because both strings are
            // inserted into IN (...) verbatim.
            string sql0 = "DELETE FROM MemCard WHERE ID IN (" + deleteLog + ")";
            string sql2 = "DELETE FROM OrderDetail WHERE OrderCode IN (SELECT OrderCode FROM OrderLog WHERE MemID IN (" + deleteLog + "))";
            string sql3 = "DELETE FROM OrderLog WHERE MemID IN (" + deleteLog + ")";
            string sql5 = "DELETE FROM RechargeLog WHERE CardID IN (" + cardLog + ")";
            string sql6 = "DELETE FROM TransferLog WHERE MemID IN (" + deleteLog + ") OR GaveMemID IN (" + deleteLog + ")";
            string sql7 = "DELETE FROM CardByCount WHERE CardID IN (" + cardLog + ")";
            return OleDbHelper.ExecuteSqlTran(new ArrayList { sql0, sql2, sql3, sql5, sql6, sql7 });
        }
        /// <summary>
        /// 批量积分归零
        /// </summary>
        public void UpdateZeroAll(string deleteLog)
        {
            // Uses the same comma-separated ID list format as the batch delete.
            string sql0 = " update MemCard set  Point=0  where ID in(" + deleteLog + ")";
            OleDbHelper.ExecuteSql(sql0);
        }
        /// <summary>
        /// 全部积分归零
        /// </summary>
        public void UpdateZeroAll()
        {
            // Has no WHERE, so every row is reset, the walk-in card included.
            string sql0 = " update MemCard set  Point=0";
            OleDbHelper.ExecuteSql(sql0);
        }
        /// <summary>
        /// 更改会员状态
        /// </summary>
        public void UpdateState(int ID, int state)
        {
            var strSql = string.Format("update MemCard set State={0} where ID={1}", state, ID);
            OleDbHelper.ExecuteSql(strSql);
        }
        /// <summary>
        /// 会员积分变动
        /// </summary>
        public bool PointChange(ModelMember model, int type, decimal point)
        {
            // type 0 adds points and any other value subtracts them. Example: type 1 with point 5
            // gives Point=Point-5 for that card number. The decimal is appended as text.
            var arrayList = new ArrayList();
            string sql0 = "";
            //加积分
            if (type == 0)
            {
                sql0 = " update MemCard set Point=Point+" + point + " where CardID='" + EscapeSql(model.CardID) + "'";
            }
            //减积分
            else
            {
                sql0 = " update MemCard set Point=Point-" + point + " where CardID='" + EscapeSql(model.CardID) + "'";
            }
            arrayList.Add(new DictionaryEntry(sql0, null));
            return OleDbHelper.ExecuteSqlTranPara(arrayList);
        }
        /// <summary>
        /// 会员金额变动
        /// </summary>
        public bool MemMoneyChnage(ModelMember model, decimal money)
        {
            var arrayList = new ArrayList();
            // Always subtracts: money 30 for member 7 gives [Money]=[Money]-30 where ID=7.
            string memStrSql = "update MemCard set [Money]=[Money]-" + money + " where ID=" + model.ID;
            arrayList.Add(new DictionaryEntry(memStrSql, null));
            return OleDbHelper.ExecuteSqlTranPara(arrayList);
        }
        /// <summary>
        /// 会员升级
        /// </summary>
        public void UpdateLevel(int ID, int levelID)
        {
            var strSql = string.Format("update MemCard set LevelID={0} where ID={1}", levelID, ID);
            OleDbHelper.ExecuteSql(strSql);
        }
        /// <summary>
        /// 修改登录密码
        /// </summary>
        public int UpdateMemPwd(int id, string newPwd)
        {
            var strSql = string.Format("update MemCard set [Password]='{0}' where [ID]={1}", EscapeSql(newPwd), id);
            // Returns whatever ExecuteSql returns for the update.
            return OleDbHelper.ExecuteSql(strSql);
        }
        /// <summary>
        /// ID取会员卡信息表
        /// </summary>
        public DataSet GetItemAll(int ID)
        {
            var strSql = "select * from MemCard where ID = " + ID;
            return OleDbHelper.Query(strSql);
        }
        /// <summary>
        /// 会员编辑资料列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT MemCard.*,CardLevel.LevelName ");
            // The LEFT JOIN keeps members whose LevelID has no CardLevel row (their LevelName is
            // null). CardID <> '0' hides the walk-in card from every result of this method.
            strSql.Append(" FROM MemCard LEFT JOIN CardLevel On MemCard.LevelID = CardLevel.ID WHERE CardID <> '0'");
            // strWhere must not be null. Blank or whitespace adds no filter; anything else is
            // appended as-is after AND.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" AND " + strWhere);
            }
            return OleDbHelper.Query(strSql.ToString());
        }
        /// <summary>
        /// 获取会员基本信息(供前台查询快捷的方法)
        /// </summary>
        public DataSet GetList(string cardId, string memName, string mobile)
        {
            // A row matches if any of the three fragments occurs in its column. An empty or null
            // argument becomes '%%', which matches every non-null value in that column. Unlike
            // GetList(string), the walk-in card is not excluded.
            return OleDbHelper.Query("SELECT ID,CardID,[Name],LevelID,Point,[Money],TotalMoney from MemCard where CardID like '%" + EscapeSql(cardId) + "%' or [Name] like '%" + EscapeSql(memName) + "%' or Mobile like '%" + EscapeSql(mobile) + "%'");
        }
        /// <summary>
        /// 获取会员卡列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            // Joins the conditions with and: {"State=1","LevelID=2"} gives where State=1 and
            // LevelID=2. A null or empty array gives no WHERE, and this paged list does not
            // exclude card "0".
            string P_Where = "";
            if (strWhere != null)
            {
                for (int i = 0; i < strWhere.Length; i++)
                {
                    string item = strWhere[i];
                    P_Where += P_Where == "" ? "" : " and ";
                    P_Where += item;
                }
            }
            string where = P_Where == "" ? "" : " where " + P_Where;

            // pageCount is filled by ExecutePager but not returned. resCount is passed through by
            // reference, and rows come newest ID first.
            int pageCount = -1;
            return OleDbHelper.ExecutePager(PageIndex, PageSize, "*", "select MemCard.*, l.LevelName from MemCard left join CardLevel l on MemCard.LevelID = l.ID " + where, "", "ID desc", ref pageCount, ref resCount);
        }
        /// <summary>
        /// 获取某等级的会员id
        /// </summary>
        public string GetMemIDs(int levelID)
        {
            // Joins the IDs with commas and trims the trailing one, giving 3,7,12. With no members
            // at that level the result is empty.
            var query = OleDbHelper.Query("SELECT ID FROM MemCard WHERE LevelID=" + levelID).Tables[0];
            var sb = new StringBuilder();
            foreach (DataRow dr in query.Rows)
            {
                sb.Append(dr["ID"] + ",");
            }
            return sb.ToString().Trim(',');
        }
        /// <summary>
        /// 得到会员报表列表
        /// </summary>
        public DataSet GetReportList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT CardLevel.LevelName, MemCard.*");
            // The INNER JOIN drops members whose LevelID has no CardLevel row, unlike the LEFT
            // JOIN in GetList. Rows are ordered newest ID first.
            strSql.Append(" FROM (CardLevel INNER JOIN");
            strSql.Append(" MemCard ON CardLevel.ID = MemCard.LevelID)");
            if (condition != "")
            {
                strSql.Append(" WHERE " + condition);
            }
            strSql.Append(" ORDER BY MemCard.ID DESC");
            return OleDbHelper.Query(strSql.ToString());
        }
        /// <summary>
        /// 获取当天生日的集合
        /// </summary>
        public DataSet GetListWhereDate(DateTime dateTime)
        {
            // Matches month and day only, ignoring the year, and only where EnableBirthday is 1.
            // Month 3, day 5 builds month(Birthday)='3' and day(Birthday)='5'. Going through
            // GetList also excludes card "0" and adds LevelName.
            var criteria = string.Format("( EnableBirthday=1 and month(Birthday)='{0}' and day(Birthday)='{1}')", dateTime.Date.Month, dateTime.Date.Day);
            return GetList(criteria);
        }
        /// <summary>
        /// 按卡号、手机或卡面号取会员
        /// </summary>
        public ModelMember GetModel(string cardid)
        {
            // The one value is tried against card number, mobile and card-face number at once. The
            // first model returned wins, and no match gives null. Find's walk-in and expiry steps
            // run on every call.
            var model = Find(string.Format("[CardID]='{0}' or [Mobile]='{0}' or [CardmianID]='{0}'", EscapeSql(cardid))).FirstOrDefault();
            return model;
        }
        /// <summary>
        /// 查找模型
        /// </summary>
        /// <param name="criteria">查找条件</param>
        /// <returns></returns>
        public override List<ModelMember> Find(string criteria)
        {
            // Runs before every search, so any lookup may insert the walk-in card.
            CreateFIT();

            // A null from base.Find becomes an empty list, so the loop and callers can iterate
            // safely.
            var result = base.Find(criteria) ?? new List<ModelMember>();
            // Cards whose Expired is true and still in state 启用 are switched to 失效 in the table
            // and on the returned model, so callers see the new state without reading again. Null
            // entries are skipped.
            foreach (var m in result.Where(m => m != null && m.Expired).Where(m => m.State == CardState.启用))
            {
                UpdateState(m.ID, (int)CardState.失效);
                m.State = CardState.失效;
            }
            return result;
        }
    }
}
