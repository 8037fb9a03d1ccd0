/*
 * Supplies member-list column preferences to the FormFieldPreference base. The saved selection is
 * read from AppConfig.MemberFields as a pipe-separated string and written back through
 * UpdateMemberFields. The candidate columns are a fixed set of built-in member columns followed by
 * custom fields loaded from CustomFieldService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using iMS.AppCore;
using WinApp.FormUI.Common;

namespace WinApp.FormUI.Membership
{
    public class FormMemberFieldPreference : FormFieldPreference
    {
        protected override IEnumerable<string> Fields
        {
            get
            {
                // RemoveEmptyEntries drops blanks, so "Sex||Point|" yields two fields and an empty
                // setting yields none.
                return AppConfig.MemberFields.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        protected override void WritePreference(string str)
        {
            AppConfig.UpdateMemberFields(str);
        }

        protected override List<GridField> GridFields
        {
            get
            {
                List<GridField> gridFields = new List<GridField>(){
                    new GridField("Sex","性别", true),
                    new GridField("LevelID","当前等级", true),
                    new GridField("Point","当前积分", true),
                    new GridField("Money","当前余额", true),
                    new GridField("TotalMoney","累计消费", true),
                    new GridField("OverCount","剩余次数", true),
                    new GridField("State","会员卡状态", true),
                    new GridField("CreateTime","登记时间", true),
                    new GridField("Remark","备注", true),
                    new GridField("Birthday","生日", true)
                };

                CustomFieldService svc = new CustomFieldService();
                // Custom fields come from rows filtered by "Type=1". Each row's Field and
                // FieldName become a GridField with false as the third argument, where the
                // built-ins pass true. They are appended after the built-ins, which keep their
                // order at the front.
                gridFields.AddRange(from row in svc.GetList("Type=1") select new GridField(row["Field"].ToString(), row["FieldName"].ToString(), false));

                return gridFields;
            }
        }

    }
}
