/*
 * System audit entry in table SysLog, recording the operator, the module title, the kind of
 * database operation as text, and the content. The parameterless constructor stamps CreateTime,
 * and the full one takes it explicitly.
 */
using System;

namespace Data.Entity
{
    [DataTable("SysLog")]
    /// <summary>
    /// 系统日志，操作员为 LoginUser.Current 或 Principle.User
    /// </summary>
    public class ModelSysLog : BaseModel
    {
        public ModelSysLog() { CreateTime = DateTime.Now; }
        /// <summary>
        /// operatorUser is typed object and cast with as. Anything that is not a ModelUser,
        /// including null, leaves MasterID 0 and MasterName null without an error.
        /// </summary>
        public ModelSysLog(object operatorUser, string title, Fx.Common.DbOperation operation, string content, DateTime createTime)
        {
            ModelUser user = operatorUser as ModelUser;
            if (user != null) { MasterID = user.ID; MasterName = user.Name; }
            Title = title; Operation = operation.ToString(); Content = content; CreateTime = createTime;
        }
        public int MasterID { get; set; }
        public string MasterName { get; set; }
        public string Title { get; set; }            // module, e.g. "商品管理"
        public string Operation { get; set; }        // DbOperation name, stored as text (GenerateSql quotes every value)
        public string Content { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
