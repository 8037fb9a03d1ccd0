/*
 * SMS text template stored by name in table SmsTemplate.
 */
using System;

namespace Data.Entity
{
    [DataTable("SmsTemplate")]
    public class ModelMessageTemplate : BaseModel
    {
        public string TempName { get; set; }
        public string TempContent { get; set; }
    }
}
