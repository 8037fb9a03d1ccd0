/*
 * Builds class lists and trees from a flat class table by following ParentID links down from 0.
 * The combo binder and the tree binder each recurse depth-first, with children ordered by ID.
 * GetChildClassListStr walks breadth-first to collect a class and all its descendants, and
 * CheckIsLowestClass tests for direct children. Class IDs are placed unquoted into Select filters,
 * so they must be numeric.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace WinApp.FormUI.Helpers
{
    /// <summary>
    /// 商品分类树：分类表的列为 ID, ClassName, ParentID，顶级分类的 ParentID 为 0
    /// </summary>
    public static class CommodityClassHelper
    {
        /// <summary>
        /// 绑定分类下拉框，第一项为全部，Value 为分类ID
        /// </summary>
        public static void BindCommodityClass(ComboBox comboBox, DataTable classTable)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            // Index 0 is always the "all" entry with Value "0". FormCommodity treats index 0 as no
            // class chosen.
            table.Rows.Add("全部", "0");
            AddComboRows(table, classTable, "0", "");
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Value";
            comboBox.DataSource = table;
        }

        private static void AddComboRows(DataTable table, DataTable classTable, string parentID, string indent)
        {
            foreach (DataRow row in classTable.Select("ParentID=" + parentID, "ID"))
            {
                table.Rows.Add(indent + row["ClassName"], row["ID"].ToString());
                AddComboRows(table, classTable, row["ID"].ToString(), indent + "　");
            }
        }

        /// <summary>
        /// 分类及其所有子分类的ID，以逗号分隔
        /// </summary>
        public static string GetChildClassListStr(DataTable classTable, string classID)
        {
            List<string> ids = new List<string> { classID };
            // ids grows while it is being walked, so each newly added child is searched in turn.
            // For class 1 with children 3 and 4, and grandchild 7 under 3, the result is
            // "1,3,4,7".
            for (int i = 0; i < ids.Count; i++)
            {
                foreach (DataRow row in classTable.Select("ParentID=" + ids[i]))
                {
                    ids.Add(row["ID"].ToString());
                }
            }
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// 绑定分类树，节点名为 class_分类ID，根节点为 class_0
        /// </summary>
        public static void BindGoodsClass(TreeView treeView, DataTable classTable)
        {
            treeView.Nodes.Clear();
            TreeNode root = treeView.Nodes.Add("class_0", "全部分类");
            AddTreeNodes(root, classTable, "0");
            root.Expand();
        }

        private static void AddTreeNodes(TreeNode parent, DataTable classTable, string parentID)
        {
            foreach (DataRow row in classTable.Select("ParentID=" + parentID, "ID"))
            {
                // The "class_" prefix is six characters long. FormCommodityClass strips it with
                // Substring(6) to recover the ID.
                TreeNode node = parent.Nodes.Add("class_" + row["ID"], row["ClassName"].ToString());
                AddTreeNodes(node, classTable, row["ID"].ToString());
            }
        }

        /// <summary>
        /// 是否没有子分类
        /// </summary>
        public static bool CheckIsLowestClass(DataTable classTable, string classID)
        {
            return classTable.Select("ParentID=" + classID).Length == 0;
        }
    }
}
