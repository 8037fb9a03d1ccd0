using System;

namespace Data.Entity
{
    [DataTable("SysLog")]
    public class ModelSysLog : BaseModel          // columns are NOT fixed by the code (only ID, CreateTime); proposal
    {
        public ModelSysLog() { CreateTime = DateTime.Now; }
        public ModelSysLog(ModelUser user, string title, Fx.Common.DbOperation operation, string content, DateTime createTime)
        {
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
