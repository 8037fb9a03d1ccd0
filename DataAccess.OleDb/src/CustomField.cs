/*
 * Manages the user-defined extra columns on the MemCard and Goods tables, keeping the real table
 * schema and the CustomField metadata table in step. Add and Delete(model) change the schema
 * first, through an ADOX catalog on an ADODB connection, and touch the CustomField row only when
 * that change succeeded. Delete(int) drops every column whose name starts with "C_" from one
 * table, while Update and the read methods work on CustomField rows alone through OleDbHelper.
 * Each schema method opens its own connection and closes it in a finally block.
 */
using System;
using System.Text;
using System.Data.OleDb;
using Fx.DbHelper;
using System.Data;
using DataAccess.Core;
using Data.Entity;
using Data.Entity.Enum;
using Fx.Common;
namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:自定义字段
    /// </summary>
    public class CustomField : ICustomField
    {
        #region  BasicMethod


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string field, int type)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from CustomField");
            // The same SQL and parameter array serve both helper calls below, and Exists reports
            // whether any CustomField row has this Field and Type.
            strSql.Append(" where Field =@Field and Type=@Type");
            OleDbParameter[] parameters = {
					 new OleDbParameter("@Field", OleDbType.VarChar,20),
					new OleDbParameter("@Type", OleDbType.TinyInt)
			};
            parameters[0].Value = field;
            // Type is narrowed to a byte to match the TinyInt parameter, so only values 0 to 255
            // fit.
            parameters[1].Value = (byte)type;

            OleDbHelper.Query(strSql.ToString(), parameters);
            return OleDbHelper.Exists(strSql.ToString(), parameters);
        }

        public bool Add(ModelCustomField model)
        {
            // MemberCard fields become columns of MemCard, and every other CustomFieldType becomes
            // a column of Goods.
            string table = model.Type == CustomFieldType.MemberCard ? "MemCard" : "Goods";
            string columnName = model.Field;
            bool IsTrue = true;
            ADOX.CatalogClass catalog = new ADOX.CatalogClass();
            ADODB.Connection cnn = new ADODB.Connection();
            // The catalog works through this connection, so the schema change below lands in the
            // database that DBConstConfig.ConnectionString names.
            cnn.Open(DBConstConfig.ConnectionString, null, null, (int)ADODB.ConnectOptionEnum.adConnectUnspecified);
            catalog.ActiveConnection = cnn;
            try
            {
                ADOX.Table monthTable = catalog.Tables[table];
                ADOX.Column col = new ADOX.ColumnClass();
                col.Name = columnName;
                col.ParentCatalog = catalog;
                // This Jet property lets the new column hold empty strings. It is set before
                // Append so the column is created with it.
                col.Properties["jet oledb:allow zero length"].Value = true;
                // The column is added as a Unicode variable-length text column whose maximum
                // length is model.Length.
                monthTable.Columns.Append(col, ADOX.DataTypeEnum.adVarWChar, model.Length);
            }
            catch (Exception e)
            {
                IsTrue = false;
                ErrorLog.Add("自定义字段管理", "添加自定义字段时,ADOX添加失败,表名:" + table + "字段名:" + columnName + "\n详细:" + e.Message, "BELDAVIK.FormUI.OleDbDAL.Add");
            }
            finally
            {
                // The connection closes whether or not the column was added, and the catalog is
                // then detached from it.
                cnn.Close();
                catalog.ActiveConnection = null;
                catalog = null;
            }
            // The metadata row is written only after the column exists.
            if (IsTrue)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into CustomField(");
                strSql.Append("Type,FieldName,Field,FieldType,Info,Length)");
                strSql.Append(" values (");
                strSql.Append("@Type,@FieldName,@Field,@FieldType,@Info,@Length)");
                // OleDb binds these parameters by their position, not by name, so the array order
                // has to match the order of the placeholders in the SQL.
                OleDbParameter[] parameters = {
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@FieldName", OleDbType.VarChar,20),
					new OleDbParameter("@Field", OleDbType.VarChar,20),
					new OleDbParameter("@FieldType", OleDbType.VarChar,20),
					new OleDbParameter("@Info", OleDbType.VarChar,100),
                    new OleDbParameter("@Length", OleDbType.Integer,4)};
                parameters[0].Value = (int)model.Type;
                parameters[1].Value = model.FieldName;
                parameters[2].Value = model.Field;
                parameters[3].Value = model.FieldType;
                parameters[4].Value = model.Info;
                parameters[5].Value = model.Length;

                OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
                // A true result means the column was added and the insert statement was run.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Rewrites the CustomField row selected by model.ID. The real table column keeps its name
        /// and length, because this method makes no ADOX call.
        /// </summary>
        public void Update(ModelCustomField model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CustomField set ");
            strSql.Append("Type=@Type,");
            strSql.Append("FieldName=@FieldName,");
            strSql.Append("Field=@Field,");
            strSql.Append("FieldType=@FieldType,");
            strSql.Append("Info=@Info,");
            strSql.Append("Length=@Length");
            strSql.Append(" where ID=@ID ");
            // @ID comes last because WHERE is the last clause and the parameters bind by position.
            OleDbParameter[] parameters = {
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@FieldName", OleDbType.VarChar,20),
					new OleDbParameter("@Field", OleDbType.VarChar,20),
					new OleDbParameter("@FieldType", OleDbType.VarChar,20),
					new OleDbParameter("@Info", OleDbType.VarChar,100),
                    new OleDbParameter("@Length", OleDbType.Integer,4),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = (int)model.Type;
            parameters[1].Value = model.FieldName;
            parameters[2].Value = model.Field;
            parameters[3].Value = model.FieldType;
            parameters[4].Value = model.Info;
            parameters[5].Value = model.Length;
            parameters[6].Value = model.ID;

            OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }
        public bool Delete(ModelCustomField model)
        {
            // The table is chosen the same way as in Add, so a field is dropped from the table it
            // was created in.
            string table = model.Type == CustomFieldType.MemberCard ? "MemCard" : "Goods";
            string columnName = model.Field;
            bool IsTrue = false;
            ADOX.CatalogClass catalog = new ADOX.CatalogClass();
            ADODB.Connection cnn = new ADODB.Connection();
            cnn.Open(DBConstConfig.ConnectionString, null, null, (int)ADODB.ConnectOptionEnum.adConnectUnspecified);
            catalog.ActiveConnection = cnn;
            try
            {
                ADOX.Table monthTable = catalog.Tables[table];
                // If the column is missing or cannot be dropped, the catch block runs and the
                // CustomField row is kept.
                monthTable.Columns.Delete(columnName);
                IsTrue = true;
            }
            catch
            {
                IsTrue = false;
                ErrorLog.Add("自定义字段管理", "删除自定义字段时,ADOX删除表中字段失败,表名:" + table + "字段名:" + columnName, "BELDAVIK.OledbDal.CustomField.Delete");
            }
            finally
            {
                cnn.Close();
                catalog.ActiveConnection = null;
                catalog = null;
            }
            // The metadata row is deleted by ID only after its column has been dropped.
            if (IsTrue)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete from CustomField ");
                strSql.Append(" where ID=@ID ");
                OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
                parameters[0].Value = model.ID;

                OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除所有自定义字段
        /// </summary>
        public bool Delete(int fieldType)
        {
            // Here the table comes from a plain int: 1 selects MemCard and any other value selects
            // Goods.
            string table = fieldType == 1 ? "MemCard" : "Goods";
            bool IsTrue = false;
            ADOX.CatalogClass catalog = new ADOX.CatalogClass();
            ADODB.Connection cnn = new ADODB.Connection();
            cnn.Open(DBConstConfig.ConnectionString, null, null, (int)ADODB.ConnectOptionEnum.adConnectUnspecified);
            catalog.ActiveConnection = cnn;
            try
            {
                ADOX.Table monthTable = catalog.Tables[table];
                string arr = "";
                // Matching names are gathered first and dropped in a second loop, so the Columns
                // collection is not changed while it is being enumerated. For example, columns
                // "Name", "C_Color" and "C_Size" give arr = "C_Color|C_Size|".
                foreach (ADOX.Column c in monthTable.Columns)
                {
                    if (c.Name.IndexOf("C_") == 0) { arr += c.Name + "|"; }
                }
                foreach (string s in arr.Split("|".ToCharArray()))
                {
                    // Splitting "C_Color|C_Size|" also yields a trailing empty string, and this
                    // check skips it.
                    if (s != "") { monthTable.Columns.Delete(s); }
                }
                IsTrue = true;
            }
            catch
            {
                IsTrue = false;
                ErrorLog.Add("自定义字段管理", "删除自定义字段时,ADOX删除表中字段失败,表名:" + table, "BELDAVIK.OledbDal.CustomField.Delete");
            }
            finally
            {
                cnn.Close();
                catalog.ActiveConnection = null;
                catalog = null;
            }
            // Only the columns are dropped. The CustomField rows for them are left in place.
            return IsTrue;
        }

        /// <summary>
        /// 获得数据 
        /// </summary>
        public DataSet GetItem(string field)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,Type,FieldName,Field,FieldType,Info,Length from CustomField ");
            strSql.Append(" where Field=@Field");
            OleDbParameter[] parameters = {
					new OleDbParameter("@Field", OleDbType.VarChar,20)
			};
            parameters[0].Value = field;

            return OleDbHelper.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,Type,FieldName,Field,FieldType,Info,Length ");
            strSql.Append(" FROM CustomField ");
            // An empty or whitespace-only filter returns all rows. Otherwise the text is appended
            // as-is after WHERE, and a null filter throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by ID");
            return OleDbHelper.Query(strSql.ToString());
        }
        /// <summary>
        /// 获取自定义列表，类型 1：会员 2：商品
        /// </summary>
        public DataSet GetList(int type)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ID,Type,FieldName,Field,FieldType,Info,Length ");
            strSql.Append(" FROM CustomField ");
            // The integer type is written straight into the SQL; the XML comment above gives 1 for
            // members and 2 for goods.
            strSql.Append(" WHERE Type=" + type);
            strSql.Append(" ORDER BY ID");

            return OleDbHelper.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
