using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 自定义字段数据访问接口
    /// </summary>
    [Impl("CustomField")]
    public interface ICustomField
    {
        /// <summary>
        /// 是否已存在相同类型、相同字段数据
        /// </summary>
        /// <param name="field">自定义字段</param>
        /// <param name="type">自定义字段类型</param>
        /// <returns>是否存在</returns>
        bool Exists(string field, int type);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">自定义字段实体</param>
        /// <returns>是否添加成功</returns>
        bool Add(ModelCustomField model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">自定义字段实体</param>
        void Update(ModelCustomField model);

        /// <summary>
        /// 删除指定自定义字段实体
        /// </summary>
        /// <param name="model">自定义字段实体</param>
        /// <returns>是否删除成功</returns>
        bool Delete(ModelCustomField model);

        /// <summary>
        /// 获取自定义字段数据列表
        /// </summary>
        /// <param name="strWhere">过滤查询条件</param>
        /// <returns>自定义字段数据表</returns>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 获取自定义字段数据列表
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns>自定义字段数据表</returns>
        DataSet GetList(int type);
    }
}
