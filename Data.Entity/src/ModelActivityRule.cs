/*
 * Models a promotion rule stored in table ActivityRule. Target, deadline and type are plain
 * columns. The reward terms live as one XML element in the Rule column, and ParseXmlRule copies
 * them into the [Ignore] properties Reach, Gave, IsDouble and RuleType. Those four are never
 * written back, so after a caller edits them it must rebuild the Rule string itself before saving.
 * Until ParseXmlRule runs, they keep their defaults of zero.
 */
using System;
using System.Xml;

namespace Data.Entity
{
    [DataTable("ActivityRule")]
    public class ModelActivityRule : BaseModel
    {
        public ModelActivityRule() { }
        public ModelActivityRule(string title, int target, int deadlineType, string deadline, int type, string rule, string remark, DateTime createTime)
        {
            Title = title; Target = target; DeadlineType = deadlineType; Deadline = deadline; Type = type; Rule = rule; Remark = remark; CreateTime = createTime;
        }
        public string Title { get; set; }
        public int Target { get; set; }
        public int DeadlineType { get; set; }        // 0 fixed range, 1 weekly, 2 monthly, 3 member birthday
        public string Deadline { get; set; }         // "yyyy/MM/dd|yyyy/MM/dd" or ",1,3,5,"
        public int Type { get; set; }                // 0 recharge, 1 consumption, 2 discount
        public string Rule { get; set; }             // <rule RuleType="" Reach="" Gave="" IsDouble=""/>
        public string Remark { get; set; }
        public DateTime CreateTime { get; set; }
        [Ignore] public decimal Reach { get; set; }
        [Ignore] public decimal Gave { get; set; }
        [Ignore] public int IsDouble { get; set; }
        [Ignore] public int RuleType { get; set; }   // 0 give money, 1 give points, 2 reduce money
        /// <summary>
        /// Reads only the first child of the wrapped fragment. Each attribute is set only when
        /// present and parseable, so a missing or bad value leaves the earlier property value as it
        /// was. For example, Rule &lt;rule RuleType="1" Reach="100" Gave="10" IsDouble="0"/&gt;
        /// gives RuleType 1, Reach 100, Gave 10 and IsDouble 0.
        /// </summary>
        public void ParseXmlRule()
        {
            if (string.IsNullOrEmpty(Rule)) return;
            var doc = new XmlDocument();
            // Wrapping in <root> lets a bare element, or several siblings, load as one document.
            // Malformed Rule text makes LoadXml throw.
            doc.LoadXml("<root>" + Rule + "</root>");
            var n = doc.DocumentElement.ChildNodes[0];
            // An empty root, or a first child that is a text node with no attributes, leaves every
            // property untouched.
            if (n == null || n.Attributes == null) return;
            decimal d; int i;
            if (n.Attributes["Reach"] != null && decimal.TryParse(n.Attributes["Reach"].InnerText, out d)) Reach = d;
            if (n.Attributes["Gave"] != null && decimal.TryParse(n.Attributes["Gave"].InnerText, out d)) Gave = d;
            if (n.Attributes["IsDouble"] != null && int.TryParse(n.Attributes["IsDouble"].InnerText, out i)) IsDouble = i;
            if (n.Attributes["RuleType"] != null && int.TryParse(n.Attributes["RuleType"].InnerText, out i)) RuleType = i;
        }
    }
}
