/*
 * Manages commodity records over the ICommodity object inherited from ServiceBase and checks
 * goods-code uniqueness before an insert. GetWarningGoods selects goods whose stock is below a
 * threshold and turns each row into an XML fragment stored in a ModelRemindLog.
 * GetWarningGoodsList returns the same selection as a plain table. The remaining members forward
 * their arguments to the data layer and return its result.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using DataAccess.Factory;
using DataAccess.Core;
using Data.Entity;
using System.Linq;

namespace iMS.AppCore
{
    public class CommodityService : ServiceBase<ModelCommodity, ICommodity>
    {
        public bool Exists(string goodsCode)
        {
            return this.dal.Exists(goodsCode);
        }

        /// <summary>
        /// Returns -1 when the goods code already exists, and the data layer is then not called.
        /// Otherwise it returns 1 when the insert succeeds and 0 when it fails; customHash is
        /// passed on together with the model.
        /// </summary>
        public int Add(ModelCommodity model, Hashtable customHash)
        {
            if (this.Exists(model.GoodsCode))
            {
                return -1;
            }
            return (this.dal.Add(model, customHash) ? 1 : 0);
        }

        public bool Update(ModelCommodity model, Hashtable customHash)
        {
            return dal.Update(model, customHash);
        }

        public bool Delete(int[] ids)
        {
            return this.dal.Delete(ids);
        }

        public ModelCommodity GetModel(string goodsCode)
        {
            // The goods code is quoted into a filter, with null turned into an empty string and
            // single quotes doubled. Only the first match is returned, or null when there is none.
            return dal.Find(string.Format("GoodsCode='{0}'",(goodsCode ?? "").Replace("'", "''"))).FirstOrDefault();
        }

        public DataSet GetItemAll(int ID)
        {
            return this.dal.GetItemAll(ID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        public DataSet GetList(int classId)
        {
            return this.dal.GetList(classId);
        }

        public DataSet GetList(int number, string sort, bool isAsc, string strWhere)
        {
            return this.dal.GetList(number, sort, isAsc, strWhere);
        }

        /// <summary>
        /// resCount receives the total row count from the data layer, and the filter array and
        /// resCount change places in that call.
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, ref int resCount, params string[] strWhere)
        {
            return this.dal.GetList(PageSize, PageIndex, strWhere, ref resCount);
        }

        /// <summary>
        /// 获取存货预警商品
        /// </summary>
        public ModelRemindLog GetWarningGoods(int warningNumber)
        {
            // Only rows with GoodsType 0 and Number strictly below the threshold are selected:
            // with warningNumber 5, stock 4 is listed and stock 5 is not. An empty result returns
            // null, so no reminder is created.
            DataTable dt = this.dal.GetList("[Number] < " + warningNumber + " and GoodsType = 0").Tables[0];
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            ModelRemindLog model = new ModelRemindLog();
            model.Title = "商品库存报警";
            string title = string.Format("系统提醒:以下商品库存数量少于{0}件,请及时填充库存,以免影响销售:", warningNumber.ToString());
            StringBuilder sb = new StringBuilder();
            // Content has the shape <root><content>title</content>, followed by one <R> element
            // per goods row. Each row holds four <C Text Value/> cells: code, name, stock and
            // sales.
            sb.Append("<root><content>" + title + "</content>");
            foreach (DataRow row in dt.Rows)
            {
                sb.Append("<R>");
                sb.Append("<C Text=\"商品编号\" Value=\"" + System.Security.SecurityElement.Escape(row["GoodsCode"].ToString()) + "\" />");
                // Double quotes in names are turned into spaces so they cannot end the Value
                // attribute. Codes and names are then escaped for XML.
                sb.Append("<C Text=\"商品名称\" Value=\"" + System.Security.SecurityElement.Escape(row["Name"].ToString().Replace("\"", " ")) + "\" />");
                // The numeric stock and sales columns are written as their default ToString text.
                sb.Append("<C Text=\"库存数量\" Value=\"" + row["Number"].ToString() + "\" />");
                sb.Append("<C Text=\"销售数量\" Value=\"" + row["SaleNumber"].ToString() + "\" />");
                sb.Append("</R>");
            }
            sb.Append("</root>");
            model.Content = sb.ToString();
            return model;
        }

        /// <summary>
        /// 获取存货预警商品列表
        /// </summary>
        public DataTable GetWarningGoodsList(int warningNumber)
        {
            // Uses the same filter as GetWarningGoods, so the rows of this table match the entries
            // of the reminder.
            string str = "[Number]<" + warningNumber + " and GoodsType=0";
            return this.dal.GetList(str).Tables[0];
        }



        /// <summary>
        /// 获取商品报表统计数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataSet GetReportList(string condition)
        {
            return dal.GetReportList(condition);
        }
        /// <summary>
        /// 更新货号num
        /// </summary>
        public void UpdateNum(ModelCommodity ginfo)
        {
            dal.UpdateNum(ginfo); 
        }
    }
}
