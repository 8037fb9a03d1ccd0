/*
 * Generic base for data access classes that each serve one table. The constructor takes the table
 * name and the property-to-column mapping from EntityMapping.GetMapping<T>. Add and Update build
 * parameterized SQL from the mapped properties not flagged Except, reading values by reflection.
 * Delete and both Find overloads address rows by id or by caller text. Find turns each result row
 * into a T through ConvertFrom. Subclasses add queries specific to their table.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;

namespace DataAccess.OleDb
{
  /// <summary>
  /// OLEDB数据访问抽象层
  /// </summary>
  /// <typeparam name="T">数据库实体的类型</typeparam>
  public abstract class OleDbAccess<T> : IDbAccess<T> where T : BaseModel
  {
    private readonly string table; // 数据库表名
    /// <summary>
    /// Each entry pairs an entity property name with its column name and an Except flag.
    /// </summary>
    private readonly List<PropertyInfo> properties; // 数据库表对应的列的名称

    /// <summary>
    /// 构造方法
    /// </summary>
    protected OleDbAccess()
          {
      var mapping = EntityMapping.GetMapping<T>();
      this.table = mapping.Table;
      this.properties = mapping.Properties;
    }

    /// <summary>
    /// 添加数据 
    /// </summary>
    /// <param name="t">实体类型</param>
    /// <returns>1成功 0失败</returns>
    public virtual int Add(T t)
    {
      // Properties flagged Except are left out of inserts and updates, but ConvertFrom still fills
      // them from query results.
      var attrs = this.properties.FindAll(p => !p.Except);
      var fields = attrs.ConvertAll(p => "[" + p.ColumnMapping + "]");
      var paras = attrs.ConvertAll(p => "@" + p.ColumnMapping);//参数化sql语句

      // For example, mapped columns Name and Point on table X give "insert into X([Name],[Point])
      // values (@Name,@Point)".
      string sql = string.Format("insert into {0}({1}) values ({2})", this.table, string.Join(",", fields.ToArray()), string.Join(",", paras.ToArray()));

      // Parameters are built from the same filtered list, so they follow the placeholder order,
      // which matters because OLE DB binds by position.
      var sqlParams = attrs.ConvertAll(
        p => new OleDbParameter("@" + p.ColumnMapping,
            typeof(T).GetProperty(p.PropertyName).GetValue(t, null)));
      //本软件要求清空2099年前的数据，但是SQL Server使用参数形式传递datetime时为System.Data.OleDb.OleDbType.DBTimeStamp，导致清空数据时无法删除2099年之前的数据。
      sqlParams.FindAll(p => p.OleDbType == OleDbType.DBTimeStamp).ForEach(p => p.OleDbType = OleDbType.Date);

      // The number of affected rows is returned.
      return OleDbHelper.ExecuteSql(sql, sqlParams.ToArray());
    }

    /// <summary>
    /// 删除某条数据
    /// </summary>
    /// <param name="id">编号</param>
    /// <returns>1成功 0失败</returns>
    public virtual int Delete(int id)
    {
      // The id is an int, so only digits enter the SQL. The result is the affected row count, 0
      // when no row has that id.
      String sql = string.Format("delete from {0} where id = {1}", table, id);
      return OleDbHelper.ExecuteSql(sql);
    }

    /// <summary>
    /// 修改数据
    /// </summary>
    /// <param name="t">实体类型</param>
    /// <returns>1成功 0失败</returns>
    public virtual int Update(T t)
    {
      var attrs = this.properties.FindAll(p => !p.Except);

      var sb = new System.Text.StringBuilder();
      sb.AppendLine("update " + this.table);
      sb.AppendLine("set");
      // Each mapped column becomes a line such as "  [Name] = @Name", and the lines are joined by
      // a comma and a newline.
      sb.AppendLine(string.Join("," + Environment.NewLine, attrs.ConvertAll(p => "  [" + p.ColumnMapping + "] = @" + p.ColumnMapping).ToArray()));
      // The row is chosen by t.ID written as literal text, so no parameter is added for it and the
      // parameter list stays aligned with the set clause.
      sb.AppendLine("where id = " + t.ID);

      var paras = attrs.ConvertAll(
              p => new OleDbParameter("@" + p.ColumnMapping,
                  typeof(T).GetProperty(p.PropertyName).GetValue(t, null)));

      //本软件要求清空2099年前的数据，但是SQL Server使用参数形式传递datetime时为System.Data.OleDb.OleDbType.DBTimeStamp，导致清空数据时无法删除2099年之前的数据。
      paras.FindAll(p => p.OleDbType == OleDbType.DBTimeStamp).ForEach(p => p.OleDbType = OleDbType.Date);

      return OleDbHelper.ExecuteSql(sb.ToString(), paras.ToArray());
    }

    /// <summary>
    /// 根据ID查询一条记录
    /// </summary>
    /// <param name="id">编号</param>
    /// <returns>泛型实体</returns>
    public virtual T Find(int id)
    {
      string sql = string.Format("select * from {0} where id = {1}", table, id);
      var ds = OleDbHelper.Query(sql);
      // Only the first row is converted, and null is returned when nothing matches.
      if (ds != null && ds.Tables[0].Rows.Count > 0)
      {
        return this.ConvertFrom(ds.Tables[0].Rows[0]);
      }
      return null;
    }

    /// <summary>
    /// 查询列表
    /// </summary>
    /// <param name="criteria">查询条件</param>
    /// <returns>实体列表</returns>
    public virtual List<T> Find(string criteria)
    {
      List<T> list = new List<T>();
      // criteria is inserted verbatim after where, so it must hold a complete, non-empty
      // condition.
      string sql = string.Format("select * from {0} where {1}", this.table, criteria);
      var ds = OleDbHelper.Query(sql);
      if (ds != null && ds.Tables[0].Rows.Count > 0)
      {
        list.AddRange(ds.Tables[0].Rows.Cast<System.Data.DataRow>().ToList().Select(ConvertFrom));
      }
      return list;
    }

    /// <summary>
    /// 将一行数据转换为实体类型
    /// </summary>
    /// <param name="row">一行数据</param>
    /// <returns>泛型实体</returns>
    private T ConvertFrom(System.Data.DataRow row)
    {
      if (row == null)
      {
        return default(T);
      }

      var instance = Activator.CreateInstance<T>();

      foreach (var item in this.properties)
      {
        var columnName = item.ColumnMapping;
        // Columns missing from the result or holding DBNull leave the property at its default
        // value.
        if (row.Table.Columns.Contains(columnName) && row[columnName] != DBNull.Value)
        {
          var pi = typeof(T).GetProperty(item.PropertyName);

          try
          {
            // Enum properties are built from the stored underlying value with Enum.ToObject;
            // others use Convert.ChangeType. Any conversion or assignment error is caught and
            // ignored, so that property stays unset and the rest are still filled.
            pi.SetValue(instance, pi.PropertyType.IsEnum ? Enum.ToObject(pi.PropertyType, row[columnName]) : Convert.ChangeType(row[columnName], pi.PropertyType), null);
          }
          catch
          {
          }
        }
      }

      return instance;
    }
  }
}
