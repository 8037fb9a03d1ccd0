using System.Collections;
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// newDB_Commodity商品接口
    /// </summary>
    [Impl("Commodity")]
    public interface ICommodity : IDbAccess<ModelCommodity>
    {
        /// <summary>
        /// Checks by goods code rather than Id, so it can be used before a new item has an Id.
        /// </summary>
        bool Exists(string goodsCode);

        /// <summary>
        /// Adds the item together with its custom field values; the hashtable keys are custom field
        /// names.
        /// </summary>
        bool Add(ModelCommodity model, Hashtable customHash);

        /// <summary>
        /// Takes custom field values in the same form as Add.
        /// </summary>
        bool Update(ModelCommodity model, Hashtable customHash);

        /// <summary>
        /// 带日志参数的删除商品
        /// </summary>
        /// <param name="deleteLog">要追加的日志</param>
        void Delete(string deleteLog);

        /// <summary>
        /// 批量删除商品
        /// </summary>
        /// <param name="ids"> 商品Id数组</param>
        /// <returns>是否成功</returns>
        bool Delete(int[] ids);

        /// <summary>
        /// Takes an Id and returns a data set rather than a single entity, unlike Find.
        /// </summary>
        DataSet GetItemAll(int ID);

        DataSet GetList(string strWhere);

        /// <summary>
        /// Returns at most number rows, ordered by the sort column, ascending when isAsc is true.
        /// </summary>
        DataSet GetList(int number, string sort, bool isAsc, string strWhere);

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
        /// 获取报表列表信息
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>数据集</returns>
        DataSet GetReportList(string condition);

        /// <summary>
        /// 更新商品的库存量
        /// </summary>
        /// <param name="ginfo">包含商品Id和要更新的库存量的商品实体信息</param>
        void UpdateNum(ModelCommodity ginfo);

        /// <summary>
        /// Lists the goods of one category by its Id.
        /// </summary>
        DataSet GetList(int classId);
    }
}
