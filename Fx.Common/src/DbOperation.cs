/*
 * Lists the operation kinds recorded in the system log, with both English and Chinese member
 * names.
 */
namespace Fx.Common
{
    /// <summary>
    /// 系统日志中的操作类型
    /// </summary>
    public enum DbOperation
    {
        Add,
        Delete,
        Edit,
        Modify,
        Query,
        SELECT,
        Save,
        SystemSet,
        Update,
        Usage,
        修改,
        删除,
        新增
    }
}
