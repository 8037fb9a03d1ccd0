/*
 * One generated reminder in table RemindLog, tied to its rule and holding XML content.
 */
using System;

namespace Data.Entity
{
    [DataTable("RemindLog")]
    public class ModelRemindLog : BaseModel
    {
        public int RuleID { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }          // XML <root><content/>(<R><C Text Value/></R>)*</root>
        public DateTime CreateTime { get; set; }
    }
}
