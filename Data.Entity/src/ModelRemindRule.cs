/*
 * Defines a scheduled reminder in table RemindRule. Type sets the schedule and Date its days. Rule
 * holds the XML condition, and RuleSql holds a query with a #Field# placeholder for callers to
 * fill. The full constructor stamps CreateTime with the current time.
 */
using System;

namespace Data.Entity
{
    [DataTable("RemindRule")]
    public class ModelRemindRule : BaseModel
    {
        public ModelRemindRule() { }
        public ModelRemindRule(string title, string content, string memID, byte type, string date, string rule, string ruleSql)
        {
            Title = title; Content = content; MemID = memID; Type = type; Date = date; Rule = rule; RuleSql = ruleSql; CreateTime = DateTime.Now;
        }
        public string Title { get; set; }
        public string Content { get; set; }
        public string MemID { get; set; }            // text ("0")
        public byte Type { get; set; }               // 0 once, 1 daily, 2 weekly, 3 monthly
        public string Date { get; set; }             // short date, or ",1,3,5,"
        public string Rule { get; set; }             // XML <Table Name Text Show><Rule .../></Table>
        public string RuleSql { get; set; }          // "select #Field# from T where ..."
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// Int view of the byte Type, so callers can use it without a cast.
        /// </summary>
        [Ignore] public int TypeID { get { return Type; } }
    }
}
