/*
 * Reads and writes goods rows in the Goods table through OleDbHelper. The SQL is built either with
 * positional OleDb parameters or with values spliced into the text. Add and Update queue the
 * fixed-column statement and, when CustomField lists fields with Type=2, a second UPDATE for those
 * fields. Both statements run as one transaction through ExecuteSqlTranPara. Delete(int[]) checks
 * each ID against CardByCount and Find, then batches the deletes with log inserts built from
 * ModelSysLog in a single transaction. The GetList overloads, GetItemAll and GetReportList return
 * DataSets from Goods, and the last one is joined with GoodsClass.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using Data.Entity;
using Fx.Common;
using Fx.DbHelper;
using System.Data.OleDb;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:商品
    /// </summary>
    public class Commodity : OleDbAccess<Data.Entity.ModelCommodity>, DataAccess.Core.ICommodity, DataAccess.Core.IDbAccess<Data.Entity.ModelCommodity>
    {
        #region ICommodity 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="goodsCode">商品编号</param>
        /// <returns>存在返回true</returns>
        public bool Exists(string goodsCode)
        {
            // Counts Goods rows with this code, and OleDbHelper.Exists turns that count into the
            // boolean result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Goods");
            strSql.Append(" where GoodsCode=@GoodsCode ");
            // OleDb binds parameters by position, not by name, so the array order must follow the
            // order in which the placeholders appear in the SQL text.
            OleDbParameter[] parameters = new OleDbParameter[]{
					new OleDbParameter("@GoodsCode", OleDbType.VarChar,50)};
            parameters[0].Value = goodsCode;

            return OleDbHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ModelCommodity model, Hashtable customHash)
        {
            // The column list, the placeholder list and the parameter array below share one order.
            // Adding a column means inserting it at the same position in all three and shifting
            // the indexes in the Value assignments.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Goods(");
            strSql.Append("GoodsCode,ClassID,[Name],[NameCode],[Unit],[Number],SaleNumber,Price,Point,MinPercent,GoodsType,IsPoint,CreateTime,BuyPrice,BarginPrice,MoneyType,MoneyLimit)");
            strSql.Append(" values (");
            strSql.Append("@GoodsCode,@ClassID,@Name,@NameCode,@Unit,@Number,@SaleNumber,@Price,@Point,@MinPercent,@GoodsType,@IsPoint,@CreateTime,@BuyPrice,@BarginPrice,@MoneyType,@MoneyLimit)");
            OleDbParameter[] parameters = new OleDbParameter[]{
					new OleDbParameter("@GoodsCode",  OleDbType.VarChar,50),
					new OleDbParameter("@ClassID",  OleDbType.Integer,4),
					new OleDbParameter("@Name",  OleDbType.VarChar,50),
					new OleDbParameter("@NameCode",  OleDbType.VarChar,50),
					new OleDbParameter("@Unit",  OleDbType.VarChar,10),
					new OleDbParameter("@Number",  OleDbType.Decimal),
					new OleDbParameter("@SaleNumber",  OleDbType.Decimal),
					new OleDbParameter("@Price",  OleDbType.Decimal),
					new OleDbParameter("@Point",  OleDbType.Integer,4),
					new OleDbParameter("@MinPercent",  OleDbType.Decimal),
					new OleDbParameter("@GoodsType",  OleDbType.TinyInt),
					new OleDbParameter("@IsPoint", OleDbType.TinyInt),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@BuyPrice", OleDbType.Decimal),
					new OleDbParameter("@BarginPrice", OleDbType.Decimal),
					new OleDbParameter("@MoneyType", OleDbType.Integer,4),
					new OleDbParameter("@MoneyLimit", OleDbType.Decimal)};
            // Indexes 0 through 16 mirror the array above. A mismatch would bind a value to the
            // wrong column, because binding is positional.
            parameters[0].Value = model.GoodsCode;
            parameters[1].Value = model.ClassID;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.NameCode;
            parameters[4].Value = model.Unit;
            parameters[5].Value = model.Number;
            parameters[6].Value = model.SaleNumber;
            parameters[7].Value = model.Price;
            parameters[8].Value = model.Point;
            parameters[9].Value = model.MinPercent;
            parameters[10].Value = model.GoodsType;
            parameters[11].Value = model.IsPoint;
            parameters[12].Value = model.CreateTime;
            parameters[13].Value = model.BuyPrice;
            parameters[14].Value = model.BarginPrice;
            parameters[15].Value = model.MoneyType;
            parameters[16].Value = model.MoneyLimit;

            // Each list entry pairs SQL text with its parameter array. The insert is queued first
            // so that the custom-field update after it, keyed by GoodsCode, targets the row just
            // inserted.
            ArrayList al = new ArrayList();
            al.Add(new DictionaryEntry(strSql.ToString(), parameters));

            CustomField bll = new CustomField();

            //执行自定义字段的更新
            DataSet ds = bll.GetList("Type=2");
            // Custom fields are the CustomField rows with Type=2. When there are none, only the
            // insert is sent.
            if (ds.Tables[0].Rows.Count > 0)
            {
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append("update Goods set ");
                // j numbers the placeholders from 1 and also decides the separator: a comma
                // follows each assignment except the one where j equals the row count. With fields
                // Color and Size this yields update Goods set Color=@Custom1,Size=@Custom2 where
                // GoodsCode=@GoodsCode.
                int j = 1;
                ArrayList customParameters = new ArrayList();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    strSql2.AppendFormat("{0}=@Custom{1}", dr["Field"], j);
                    // The value is looked up in customHash by field name. A missing key gives
                    // null, which Convert.ToString turns into an empty string, so that column is
                    // set to empty. customHash itself must be non-null whenever at least one
                    // custom field exists.
                    customParameters.Add(new OleDbParameter("@Custom" + j, Convert.ToString(customHash[dr["Field"].ToString()])));
                    if (j != ds.Tables[0].Rows.Count)
                    {
                        strSql2.Append(",");
                    }
                    j++;
                }
                // The key parameter is added after all the custom ones because its placeholder
                // comes last in the text.
                strSql2.Append(" where GoodsCode=@GoodsCode");
                OleDbParameter[] parameters2 = new OleDbParameter[]{
					new OleDbParameter("@GoodsCode",  OleDbType.VarChar,50)};

                parameters2[0].Value = model.GoodsCode;
                customParameters.Add(parameters2[0]);
                al.Add(new DictionaryEntry(strSql2.ToString(), (OleDbParameter[])customParameters.ToArray(typeof(OleDbParameter))));

            }

            // Returns what ExecuteSqlTranPara reports for the batch of one or two statements.
            return OleDbHelper.ExecuteSqlTranPara(al);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ModelCommodity model, Hashtable customHash)
        {
            // The statement is keyed by ID, so GoodsCode itself may be changed here. SaleNumber is
            // not in the SET list, so this method leaves the stored sales count as it is; in this
            // class only Add and UpdateNum write it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Goods set ");
            strSql.Append("GoodsCode=@GoodsCode,");
            strSql.Append("ClassID=@ClassID,");
            strSql.Append("[Name]=@Name,");
            strSql.Append("NameCode=@NameCode,");
            strSql.Append("Unit=@Unit,");
            strSql.Append("[Number]=@Number,");
            strSql.Append("Price=@Price,");
            strSql.Append("Point=@Point,");
            strSql.Append("MinPercent=@MinPercent,");
            strSql.Append("GoodsType=@GoodsType,");
            strSql.Append("IsPoint=@IsPoint,");
            strSql.Append("CreateTime=@CreateTime,");
            strSql.Append("BuyPrice=@BuyPrice,");
            strSql.Append("BarginPrice=@BarginPrice,");
            strSql.Append("MoneyType=@MoneyType,");
            strSql.Append("MoneyLimit=@MoneyLimit");
            strSql.Append(" where ID=@ID");
            // Seventeen parameters: the sixteen SET values in the order they appear above, then
            // @ID last for the WHERE clause, as positional binding requires.
            OleDbParameter[] parameters = new OleDbParameter[]{
					new OleDbParameter("@GoodsCode",  OleDbType.VarChar,50),
					new OleDbParameter("@ClassID",  OleDbType.Integer,4),
					new OleDbParameter("@Name",  OleDbType.VarChar,50),
					new OleDbParameter("@NameCode",  OleDbType.VarChar,50),
					new OleDbParameter("@Unit",  OleDbType.VarChar,10),
					new OleDbParameter("@Number",  OleDbType.Decimal),
					new OleDbParameter("@Price",  OleDbType.Decimal),
					new OleDbParameter("@Point",  OleDbType.Integer,4),
					new OleDbParameter("@MinPercent",  OleDbType.Decimal),
					new OleDbParameter("@GoodsType",  OleDbType.TinyInt),
					new OleDbParameter("@IsPoint", OleDbType.TinyInt),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@BuyPrice", OleDbType.Decimal),
					new OleDbParameter("@BarginPrice", OleDbType.Decimal),
					new OleDbParameter("@MoneyType", OleDbType.Integer,4),
					new OleDbParameter("@MoneyLimit", OleDbType.Decimal),
					new OleDbParameter("@ID",  OleDbType.Integer,4)};
            parameters[0].Value = model.GoodsCode;
            parameters[1].Value = model.ClassID;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.NameCode;
            parameters[4].Value = model.Unit;
            parameters[5].Value = model.Number;
            parameters[6].Value = model.Price;
            parameters[7].Value = model.Point;
            parameters[8].Value = model.MinPercent;
            parameters[9].Value = model.GoodsType;
            parameters[10].Value = model.IsPoint;
            parameters[11].Value = model.CreateTime;
            parameters[12].Value = model.BuyPrice;
            parameters[13].Value = model.BarginPrice;
            parameters[14].Value = model.MoneyType;
            parameters[15].Value = model.MoneyLimit;
            parameters[16].Value = model.ID;

            ArrayList al = new ArrayList();
            al.Add(new DictionaryEntry(strSql.ToString(), parameters));

            CustomField bll = new CustomField();

            //执行自定义字段的更新
            DataSet ds = bll.GetList("Type=2");
            // This is the same custom-field statement as in Add, but keyed by row ID instead of
            // GoodsCode. It therefore still reaches the right row when the first statement changed
            // GoodsCode.
            if (ds.Tables[0].Rows.Count > 0)
            {
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append("update Goods set ");
                int j = 1;
                ArrayList customParameters = new ArrayList();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    strSql2.AppendFormat("{0}=@Custom{1}", dr["Field"], j);
                    customParameters.Add(new OleDbParameter("@Custom" + j, Convert.ToString(customHash[dr["Field"].ToString()])));
                    if (j != ds.Tables[0].Rows.Count)
                    {
                        strSql2.Append(",");
                    }
                    j++;
                }
                strSql2.Append(" where ID=@ID");
                OleDbParameter[] parameters2 = new OleDbParameter[]{
					new OleDbParameter("@ID",  OleDbType.Integer,4)};
                parameters2[0].Value = model.ID;
                customParameters.Add(parameters2[0]);

                al.Add(new DictionaryEntry(strSql2.ToString(), (OleDbParameter[])customParameters.ToArray(typeof(OleDbParameter))));
            }

            return OleDbHelper.ExecuteSqlTranPara(al);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="deleteLog">要删除的商品ID列表</param>
        public void Delete(string deleteLog)
        {
            // deleteLog is spliced into the IN list as it stands, so it must already be a
            // comma-separated list of numeric IDs, such as 3,5,8.
            string sql = "delete from Goods where ID in (" + deleteLog + ")";
            OleDbHelper.ExecuteSql(sql);
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="ids">商品ID</param>
        /// <returns>删除成功返回true</returns>
        public bool Delete(int[] ids)
        {
            // Collects plain SQL strings, two for each goods row that gets deleted: the DELETE and
            // a log insert.
            ArrayList sql = new ArrayList();
            // A null array is replaced by a one-element array, so the loop runs once with ID 0.
            foreach (var p in ids ?? new int[1])
            {
                var cardByCount = new CardByCount();
                // Goods for which CardByCount returns any rows are skipped and stay in the table.
                var dataTable = cardByCount.GetList(p).Tables[0];

                if (dataTable.Rows.Count > 0)
                {
                    continue;
                }

                // Find, inherited from the base class, loads the row so that its values can go
                // into the log text. An ID with no row is skipped.
                var model = this.Find(p);
                if (model == null)
                {
                    continue;
                }

                sql.Add(string.Format("delete from goods where id={0}", p));

                // The log entry records Principle.User, the module name and a snapshot of the
                // code, name, stock, sales count, price, points and minimum discount. It is
                // timestamped with DateTime.Now.
                var logModel = new ModelSysLog(Fx.Common.Fx.Common.Principle.User, "商品管理", DbOperation.Delete, string.Format("删除商品,ID:{0}编号:{1}名称:{2}库存:{3}销售量:{4}售价:{5}积分:{6}最低折扣:{7}", p, model.GoodsCode, model.Name, model.Number, model.SaleNumber, model.Price, model.Point, model.MinPercent), DateTime.Now);

                // EntityMapping.GenerateSql turns the log model into SQL text, so the log insert
                // joins the same transaction as the delete.
                sql.Add(EntityMapping.GenerateSql<ModelSysLog>(logModel));
            }

            // All queued deletes and log inserts run in one transaction. The list is empty when
            // every ID was skipped.
            return OleDbHelper.ExecuteSqlTran(sql);
        }

        /// <summary>
        /// 获取指定商品的全部信息
        /// </summary>
        /// <param name="ID">商品ID</param>
        /// <returns>数据列表</returns>
        public DataSet GetItemAll(int ID)
        {
            // The int is concatenated into the text; for example, ID 12 gives select * from Goods
            // where ID = 12.
            string sql = "select * from Goods where ID = " + ID;
            return OleDbHelper.Query(sql);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <returns>数据列表</returns>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select *");
            strSql.Append(" FROM Goods ");
            // strWhere must be non-null because Trim is called on it. An empty or blank string
            // returns every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return OleDbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        /// <param name="number">数量</param>
        /// <param name="sort">排序字段</param>
        /// <param name="isAsc">是否升序</param>
        /// <param name="strWhere">条件</param>
        /// <returns>数据列表</returns>
        public DataSet GetList(int number, string sort, bool isAsc, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // For number 5, sort Price, isAsc false and strWhere ClassID=3, the text becomes
            // select top 5 ... from Goods where ClassID=3 order by Price desc. Ascending adds
            // nothing and relies on the default direction. sort and strWhere are inserted
            // verbatim.
            strSql.Append("select top " + number + " ");
            strSql.Append("ID,GoodsCode,[Name],ClassID,[Number],Price,MinPercent,BuyPrice,BarginPrice ");
            strSql.Append("from Goods ");
            if (strWhere.Trim() != "")
            {
                strSql.Append("where " + strWhere + " ");
            }
            strSql.Append("order by " + sort + (isAsc ? "" : " desc "));
            return OleDbHelper.Query(strSql.ToString());
        }

        #region  BasicMethod

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageSize">条数</param>
        /// <param name="PageIndex">当前页</param>
        /// <param name="strWhere">条件</param>
        /// <param name="resCount">总条数</param>
        /// <returns>数据列表</returns>
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            // Joins the condition fragments with and; for example, {ClassID=3, Price>10} becomes
            // ClassID=3 and Price>10, which then gets a where prefix. A null or empty array gives
            // no WHERE clause.
            string strWhere1 = "";
            if (strWhere != null)
            {
                for (int i = 0; i < strWhere.Length; i++)
                {
                    string strWhere2 = strWhere[i];
                    strWhere1 += strWhere1 == "" ? "" : " and ";
                    strWhere1 += strWhere2;
                }
            }
            string strWhere3 = strWhere1 == "" ? "" : " where " + strWhere1;
            // pageCount is passed only to satisfy ExecutePager's ref argument, and its result is
            // discarded. resCount is filled by ExecutePager and flows back to the caller. Pages
            // are ordered by ID descending.
            int pageCount = -1;
            DataSet ds = OleDbHelper.ExecutePager(PageIndex, PageSize, "*", "select * from Goods", strWhere3, "ID desc", ref pageCount, ref resCount);
            return ds;
        }

        #endregion  BasicMethod

        /// <summary>
        /// 获取进销存报表
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns>数据列表</returns>
        public DataSet GetReportList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT   Goods.*, GoodsClass.ClassName");
            strSql.Append(" FROM      (Goods INNER JOIN");
            strSql.Append("    GoodsClass ON Goods.ClassID = GoodsClass.ID)");
            // Unlike GetList, this method accepts null. The inner join returns only goods whose
            // ClassID matches a GoodsClass row. Both tables have an ID column, so condition must
            // qualify such columns with the table name.
            if (!string.IsNullOrEmpty(condition))
            {
                strSql.Append(" Where " + condition);
            }
            strSql.Append(" Order By Goods.ID desc");
            return OleDbHelper.Query(strSql.ToString());
        }

        //在销售时，更新库存及销售量
        public void UpdateNum(ModelCommodity ginfo)
        {
            // Writes stock and sales as absolute values, not increments, so the caller computes
            // the new totals before calling. A null GoodsCode becomes an empty string, which
            // matches only goods stored with an empty code.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Goods set [Number]=@Number, SaleNumber=@SaleNumber where GoodsCode=@GoodsCode");
            OleDbParameter[] parameters = new OleDbParameter[]{
					new OleDbParameter("@Number",  OleDbType.Decimal),
					new OleDbParameter("@SaleNumber",  OleDbType.Decimal),
					new OleDbParameter("@GoodsCode",  OleDbType.VarChar,50)};
            parameters[0].Value = ginfo.Number;
            parameters[1].Value = ginfo.SaleNumber;
            parameters[2].Value = ginfo.GoodsCode ?? "";
            OleDbHelper.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Returns every goods row in one category; classId is concatenated into the SQL text.
        /// </summary>
        public DataSet GetList(int classId)
        {
            return OleDbHelper.Query("select * FROM Goods WHERE ClassId = " + classId);
        }
        #endregion  ICommodity 成员
    }
}
