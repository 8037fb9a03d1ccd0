/*
 * Defines batch imports of member and goods records from Excel: a subclass lists its columns as
 * BatchField entries, and CreateTemplateFile writes a sheet with a title, a help text, a header
 * row and a row of sample values. Importing takes three steps in order.
 * ValidateFields(columnCount) checks the column count and empties the shared bucket, then
 * ValidateData is called once per row and appends that row to bucket before checking it, and
 * Import turns every row in bucket into an INSERT statement for TableName. Positions in a row
 * array follow the order of fields, with fixed fields first and custom fields from
 * CustomFieldService after them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NickLee.Common.ExcelLite;
using System.Drawing;
using System.Collections;
using WinApp.FormUI.VAS;
using iMS.AppCore;
using System.Data;
using Fx.Common;
namespace WinApp.FormUI
{
    abstract class BatchBase
    {
        public abstract string Name { get; }

        protected abstract void FormatHeader(StringBuilder stringBuilder);

        protected abstract string TableName { get; }

        public abstract bool ValidateData(object[] items, out string error);

        /// <summary>
        /// Layout of the sheet: rows 0 to 2 are merged across all fields.Count columns for the
        /// title, row 3 is merged for the help text built by FormatHeader, row 4 holds the field
        /// labels in red bold, and row 5 holds the DefaultValue samples.
        /// </summary>
        public ExcelFile CreateTemplateFile()
        {
            var file = new ExcelFile();
            var sheet = file.Worksheets.Add("worksheet1");
            sheet.Cells.GetSubrangeAbsolute(0, 0, 2, fields.Count - 1).Merged = true;
            sheet.Cells[0, 0].Style.Font.Size = 500;
            sheet.Cells[0, 0].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            sheet.Cells[0, 0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
            sheet.Cells[0, 0].Style.Font.Weight = 800;
            sheet.Cells[0, 0].Style.NumberFormat = "@";
            sheet.Cells[0, 0].Value = Name + "模板";
            var sb = new StringBuilder();
            sb.Append("相关数据字典:(★★请严格按照相关格式填写,以免导入错误★★)");
            FormatHeader(sb);
            sheet.Cells.GetSubrangeAbsolute(3, 0, 3, fields.Count - 1).Merged = true;
            sheet.Cells[3, 0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
            sheet.Cells[3, 0].Value = sb.ToString();
            sheet.Rows[3].Height = 1900;
            int i = 4;
            int s = 0;
            sheet.Rows[4].Height = 400;
            sheet.Rows[4].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
            sheet.Rows[4].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            sheet.Rows[4].Style.Font.Color = Color.Red;
            foreach (var field in fields)
            {
                sheet.Cells[i, s].Value = field.FiledText;
                sheet.Cells[i, s].Style.Font.Size = 200;
                sheet.Cells[i, s].Style.Font.Weight = 800;
                // The number format depends on FieldType and is set on the label cell in row 4:
                // "int" gets "#", "DateTime" gets text "@" and "decimal" gets "0.00", while
                // "string", "TinyInt" and custom types keep the default.
                switch (field.FieldType)
                {
                    case "int":
                        sheet.Cells[i, s].Style.NumberFormat = "#";
                        break;
                    case "DateTime":
                        //模板日期加@：会统一成同一种格式,而且能够识别。如果不加@：以日期格式输入日期进去，可能会变成数字形式。
                        sheet.Cells[i, s].Style.NumberFormat = "@";
                        break;
                    case "decimal":
                        sheet.Cells[i, s].Style.NumberFormat = "0.00";
                        break;
                    default:
                        break;
                }
                sheet.Columns[s].Width = 4000;
                s += 1;
            }
            // Row 5 carries the sample values, and a field whose DefaultValue is null leaves its
            // cell blank; for MemberBatch the row starts 112233, 888999.
            int index = 5;
            for (int j = 0; j < fields.Count; j++)
            {
                if (fields[j].DefaultValue != null)
                {
                    sheet.Cells[index, j].Value = fields[j].DefaultValue;
                }
            }
            sheet.Rows[index].Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return file;
        }

        /// <summary>
        /// Produces a composite format string with one quoted placeholder per field. With fields
        /// GoodsCode and Name on table Goods the result is "insert into Goods([GoodsCode],[Name])
        /// values ", a line break, then "('{0}','{1}')", so every value, numbers and dates
        /// included, ends up inside single quotes.
        /// </summary>
        private string CreateSqlTemplate()
        {
            var sb = new StringBuilder();
            sb.AppendFormat("insert into {0}({1})", TableName, string.Join(",", fields.Select(t => "[" + t.FieldName + "]").ToArray()));
            sb.AppendLine(" values ");
            // fields.IndexOf(t) gives each field its position, so placeholder n is filled by
            // element n of a row array.
            sb.AppendFormat("({0})", string.Join(",", fields.Select(t => "'{" + fields.IndexOf(t) + "}'").ToArray()));
            return sb.ToString();
        }

        /// <summary>
        /// Column definitions in sheet and SQL order; the index of a field is the index of its
        /// value in each row array and in the '{n}' placeholder of the SQL template.
        /// </summary>
        protected List<BatchField> fields = new List<BatchField>();
        /// <summary>
        /// Rows collected by ValidateData since the last ValidateFields, rejected ones included;
        /// Import reads all of them.
        /// </summary>
        protected readonly List<object[]> bucket = new List<object[]>();

        /// <summary>
        /// Call this before the rows of a new sheet are validated. It empties bucket so rows from
        /// an earlier sheet are neither checked for duplicates nor imported, and it reports whether
        /// the sheet has exactly one column per field.
        /// </summary>
        public bool ValidateFields(int num)
        {
            bucket.Clear();
            return fields.Count == num;
        }

        /// <summary>
        /// Builds one INSERT per bucket row from the template and hands the list, together with the
        /// callback, to ContextService.ExecBatchImport; it does not itself drop rows that
        /// ValidateData rejected.
        /// </summary>
        public void Import(Action<int> action)
        {
            var sqls = new ArrayList();
            var sql = CreateSqlTemplate();
            foreach (var bc in bucket)
            {
                // Each value becomes a string with its single quotes doubled so it stays inside
                // its '...' literal, e.g. O'Brien becomes O''Brien; a null stays null,
                // string.Format renders it as empty, and the statement gets ''.
                object[] values = bc.Select(v => (object)(v == null ? null : v.ToString().Replace("'", "''"))).ToArray();
                sqls.Add(string.Format(sql, values));
            }
            new ContextService().ExecBatchImport(sqls, action);
        }
    }

    /// <summary>
    /// 会员资料批量导入
    /// </summary>
    class MemberBatch : BatchBase
    {

        MemberService service = new MemberService();
        /// <summary>
        /// Fixed columns occupy indices 0 to 16 in this order, and ValidateData reads 0 CardID, 2
        /// Password and 7 LevelID; custom member fields follow.
        /// </summary>
        public MemberBatch()
        {
            fields.Add(new BatchField("会员卡号", "CardID", "string", 112233));
            fields.Add(new BatchField("卡面号", "CardmianID", "string", "888999"));
            fields.Add(new BatchField("会员密码", "Password", "string", ""));
            fields.Add(new BatchField("会员名", "Name", "string", "张三"));
            fields.Add(new BatchField("性别", "Sex", "int", 1));
            fields.Add(new BatchField("手机号码", "Mobile", "string", ""));
            fields.Add(new BatchField("会员照片地址", "Photo", "string", ""));

            fields.Add(new BatchField("会员等级编号", "LevelID", "int", 1));
            fields.Add(new BatchField("启用会员生日", "EnableBirthday", "TinyInt", 0));
            fields.Add(new BatchField("会员生日", "Birthday", "DateTime", "2010-01-01"));
            fields.Add(new BatchField("是否过期", "IsPast", "int", 0));
            fields.Add(new BatchField("过期时间", "PastTime", "string", "2010-01-01"));

            fields.Add(new BatchField("积分数量", "Point", "int", 0));
            fields.Add(new BatchField("账户余额", "Money", "decimal", 0));
            fields.Add(new BatchField("累计消费金额", "TotalMoney", "decimal", 0));
            fields.Add(new BatchField("会员状态编号", "State", "int", 0));
            fields.Add(new BatchField("是否自动累计积分", "IsPointAuto", "int", 1));

            // Custom fields of Type=1 are added as extra columns, labelled by FieldName and
            // inserted into the column named by Field; a null result from GetList adds none.
            var customfields = new CustomFieldService().GetList("Type=1") ?? new DataRow[0];

            foreach (var customRow in customfields)
            {
                fields.Add(new BatchField(customRow["FieldName"].ToString(), customRow["Field"].ToString(), customRow["FieldType"].ToString()));
            }
        }

        /// <summary>
        /// Appends the help lines shown in row 3, including one "ID-LevelName" pair for each member
        /// level MemberLevelService returns, so the template lists the levels that exist when it is
        /// created.
        /// </summary>
        protected override void FormatHeader(StringBuilder stringBuilder)
        {
            stringBuilder.Append("\n        会员密码、手机号码、会员照片地址可以为空(不填)  会员性别:0-未知1-男2-女");
            var table = new MemberLevelService().GetList().Tables[0];
            stringBuilder.Append("\n        会员等级编号:");
            foreach (DataRow item in table.Rows)
            {
                stringBuilder.Append(item["ID"] + "-" + item["LevelName"] + "  ");
            }
            stringBuilder.Append("\n        启用会员生日:1 不启用会员生日:0");
            stringBuilder.Append("\n        是否过期:0-否1-是   过期日期:这个必填(如果该会员没有过期日期,过期日期也必须填写一个日期)格式:2011-10-11");
            stringBuilder.Append("\n        账户金额、累积消费金额、积分数量如果为空请填写\"0\"");
            stringBuilder.Append("\n        会员状态编号:0-正常  是否自动累计积分:0-否1-是");
        }

        /// <summary>
        /// Checks in this order: the card number is present, service.Exists does not report it, it
        /// does not appear in any earlier bucket row, and column 7 parses as an int naming an
        /// existing level. The first failure sets error and returns false.
        /// </summary>
        public override bool ValidateData(object[] items, out string error)
        {
            // The row is added before any check, so a rejected row still stays in bucket and takes
            // part in later duplicate checks.
            bucket.Add(items);
            //卡号是否存在
            if (items[0] == null || items[0].ToString().IsNullOrEmptry())
            {
                error = "卡号为空";
                return false;
            }
            if (service.Exists(items[0].ToString()))
            {
                error = "卡号已存在";
                return false;
            }
            // The loop stops at Count - 1 to skip the row just added; for the third row of a sheet
            // it compares with rows 0 and 1.
            for (int i = 0; i < bucket.Count - 1; i++)
            {
                if (bucket[i][0] != null && bucket[i][0].ToString() == items[0].ToString())
                {
                    error = "卡号重复出现";
                    return false;
                }
            }
            //会员等级是否存在
            int levelID;
            if (items[7] == null || !int.TryParse(items[7].ToString(), out levelID) || new MemberLevelService().GetModel(levelID) == null)
            {
                error = "会员等级不存在";
                return false;
            }
            // Only once every check has passed is a non-empty password replaced by "-" plus its
            // MD5 from DESEncrypt. The replacement happens in the same array that bucket holds, so
            // Import writes the hashed form; an empty password is left unchanged.
            if (items[2] != null && !items[2].ToString().IsNullOrEmptry())
            {
                items[2] = "-" + Fx.Common.Security.DESEncrypt.MD5(items[2].ToString());
            }
            error = null;
            return true;
        }

        public override string Name
        {
            get { return "会员信息批量录入"; }
        }

        protected override string TableName
        {
            get { return "MemCard"; }
        }
    }

    /// <summary>
    /// 商品资料批量导入
    /// </summary>
    class GoodsBatch : BatchBase
    {

        CommodityService service = new CommodityService();
        /// <summary>
        /// Fixed columns occupy indices 0 to 12, and ValidateData reads 0 GoodsCode, 1 Name, 3
        /// ClassID and the numeric block 6 to 11. The sample entry time is today's date as
        /// yyyy-MM-dd, fixed when the object is built. Custom goods fields (Type=2) follow.
        /// </summary>
        public GoodsBatch()
        {
            fields.Add(new BatchField("商品编号", "GoodsCode", "string", "1001"));
            fields.Add(new BatchField("商品名称", "Name", "string", "可乐"));
            fields.Add(new BatchField("简码", "NameCode", "string", "KL"));
            fields.Add(new BatchField("商品分类编号", "ClassID", "int", 1));
            fields.Add(new BatchField("商品类型", "GoodsType", "int", 0));
            fields.Add(new BatchField("单位", "Unit", "string", "瓶"));

            fields.Add(new BatchField("库存数量", "Number", "int", 0));
            fields.Add(new BatchField("销售价格", "Price", "decimal", 0));
            fields.Add(new BatchField("进货价", "BuyPrice", "decimal", 0));
            fields.Add(new BatchField("商品特价", "BarginPrice", "decimal", 0));
            fields.Add(new BatchField("所得积分", "Point", "int", 0));
            fields.Add(new BatchField("最低折扣", "MinPercent", "decimal", 0));
            fields.Add(new BatchField("入库时间", "CreateTime", "DateTime", DateTime.Today.ToString("yyyy-MM-dd")));

            var customfields = new CustomFieldService().GetList("Type=2") ?? new DataRow[0];

            foreach (var customRow in customfields)
            {
                fields.Add(new BatchField(customRow["FieldName"].ToString(), customRow["Field"].ToString(), customRow["FieldType"].ToString()));
            }
        }

        /// <summary>
        /// Help text for row 3, listing each goods class as ID-ClassName from
        /// CommodityClassService.GetListByCache.
        /// </summary>
        protected override void FormatHeader(StringBuilder stringBuilder)
        {
            stringBuilder.Append("\n        简码、单位可以为空(不填)  商品类型:0-普通商品1-服务项目");
            var table = new CommodityClassService().GetListByCache().Tables[0];
            stringBuilder.Append("\n        商品分类编号:");
            foreach (DataRow item in table.Rows)
            {
                stringBuilder.Append(item["ID"] + "-" + item["ClassName"] + "  ");
            }
            stringBuilder.Append("\n        库存数量、价格、所得积分、最低折扣如果为空请填写\"0\"   入库时间格式:2011-10-11");
        }

        /// <summary>
        /// Same order as the member version: code present and name not null, code not reported by
        /// service.Exists, code not repeated in earlier rows, class ID parsing to an existing
        /// class, and then six numeric columns.
        /// </summary>
        public override bool ValidateData(object[] items, out string error)
        {
            bucket.Add(items);
            //商品编号是否存在
            if (items[0] == null || items[0].ToString().IsNullOrEmptry() || items[1] == null)
            {
                error = "商品编号或商品名称为空";
                return false;
            }
            if (service.Exists(items[0].ToString()))
            {
                error = "商品编号已存在";
                return false;
            }
            for (int i = 0; i < bucket.Count - 1; i++)
            {
                if (bucket[i][0] != null && bucket[i][0].ToString() == items[0].ToString())
                {
                    error = "商品编号重复出现";
                    return false;
                }
            }
            //商品分类是否存在
            int classID;
            if (items[3] == null || !int.TryParse(items[3].ToString(), out classID) || new CommodityClassService().GetModel(classID) == null)
            {
                error = "商品分类不存在";
                return false;
            }
            decimal number;
            // Indices 6 to 11 are Number, Price, BuyPrice, BarginPrice, Point and MinPercent, and
            // each must parse as a decimal. An empty cell fails while "12" or "3.5" pass, and the
            // message names the first failing column by its label.
            for (int i = 6; i < 12; i++)
            {
                if (items[i] == null || !decimal.TryParse(items[i].ToString(), out number))
                {
                    error = fields[i].FiledText + "不是数字";
                    return false;
                }
            }
            error = null;
            return true;
        }

        public override string Name
        {
            get { return "商品信息批量录入"; }
        }

        protected override string TableName
        {
            get { return "Goods"; }
        }
    }
}
