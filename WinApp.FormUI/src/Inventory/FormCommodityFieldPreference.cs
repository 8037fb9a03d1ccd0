/*
 * Supplies a field-preference form for commodity data. The saved field list is read from and
 * written back to AppConfig as a '|'-joined string. The selectable columns are a fixed built-in
 * set followed by custom fields loaded through CustomFieldService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iMS.AppCore;
using System.Data;

namespace WinApp.FormUI.Inventory
{
    public class FormCommodityFieldPreference : Common.FormFieldPreference
    {
        protected override IEnumerable<string> Fields
        {
            get 
            {
                // Empty entries are dropped, so "A||B|" yields just A and B, and an empty setting
                // yields no fields.
                return AppConfig.CommodityFields.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        protected override void WritePreference(string str)
        {
            AppConfig.UpdateCommodityFields(str);
        }

        protected override List<GridField> GridFields
        {
            get 
            {
                List<GridField> li = new List<GridField>()
                {
                    new GridField("NameCode", "简码", true),
                    new GridField("Unit", "单位", true),
                    new GridField("Number", "库存数量", true),
                    new GridField("SaleNumber", "销售数量", true),
                    new GridField("Price", "销售价格", true),
                    new GridField("BarginPrice", "商品特价", true),
                    new GridField("Point", "所得积分", true),
                    new GridField("MinPercent", "最低折扣", true),
                    new GridField("CreateTime" , "入库时间", true),
                    new GridField("BuyPrice", "进货价", true),
                };
                // The list is rebuilt and the service queried on every read of this property.
                CustomFieldService svc = new CustomFieldService();
                // The filter string goes to GetList unchanged, and the result is read as DataRow
                // items.
                IEnumerable<DataRow> rows = (IEnumerable<DataRow>)svc.GetList("Type=2");
                li.AddRange(rows.Select(row =>
                {
                    // Each row's Field becomes the key and FieldName the caption, with false where
                    // the built-in entries pass true.
                    return new GridField(row["Field"].ToString(), row["FieldName"].ToString(), false);
                }));
                return li;
            }
        }
    }
}
