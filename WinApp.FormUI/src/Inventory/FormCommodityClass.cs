/*
 * Maintains the goods class tree, where the selected node is the target of each action and the
 * text box holds the name. Each add, rename or delete goes through CommodityClassService. It then
 * reloads both classTable and the tree, so the delete check always uses the table as last shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using iMS.AppCore;
using WinApp.FormUI.Helpers;

namespace WinApp.FormUI.Inventory
{
    /// <summary>
    /// 商品分类：在分类树上添加、修改、删除分类
    /// </summary>
    public class FormCommodityClass : Form
    {
        private readonly CommodityClassService service = new CommodityClassService();
        private DataTable classTable;

        public FormCommodityClass()
        {
            InitializeComponent();
        }

        private void BindTreeViewClass()
        {
            // classTable is kept so btnDelete_Click can check for child classes.
            classTable = service.GetListByCache().Tables[0];
            CommodityClassHelper.BindGoodsClass(treeView_Class, classTable);
            treeView_Class.ExpandAll();
        }

        //选中分类的ID，根节点为0
        private int SelectedClassID
        {
            // Node names are "class_" plus the ID. The root "class_0" and having no selection both
            // give 0.
            get { return treeView_Class.SelectedNode == null ? 0 : int.Parse(treeView_Class.SelectedNode.Name.Substring(6)); }
        }

        private void FormCommodityClass_Load(object sender, EventArgs e)
        {
            BindTreeViewClass();
        }

        private void treeView_Class_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting the root clears the box, since the root cannot be renamed.
            txtClassName.Text = SelectedClassID == 0 ? "" : e.Node.Text;
        }

        //在选中的分类下添加子分类
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtClassName.Text.Trim() == "")
            {
                CustomMessageBox.Show("请输入分类名称!", "提示");
                return;
            }
            // When the root is selected, ParentID is 0 and the new class is added at the top
            // level.
            service.Add(new ModelCommodityClass { ClassName = txtClassName.Text.Trim(), ParentID = SelectedClassID });
            BindTreeViewClass();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            // The root is not a stored class, so it cannot be renamed.
            if (SelectedClassID == 0 || txtClassName.Text.Trim() == "")
            {
                CustomMessageBox.Show("请选择分类并输入分类名称!", "提示");
                return;
            }
            ModelCommodityClass model = service.GetModel(SelectedClassID);
            model.ClassName = txtClassName.Text.Trim();
            service.Update(model);
            BindTreeViewClass();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int id = SelectedClassID;
            if (id == 0)
            {
                return;
            }
            // A class may be removed only when classTable shows no child classes under it and the
            // service reports no goods in it.
            if (!CommodityClassHelper.CheckIsLowestClass(classTable, id.ToString()) || service.ExistGoods(id))
            {
                CustomMessageBox.Show("此分类下有子分类或商品,不能删除!", "提示");
                return;
            }
            service.Delete(id);
            BindTreeViewClass();
        }

        private TreeView treeView_Class;
        private TextBox txtClassName;
        private Button btnAdd;
        private Button btnModify;
        private Button btnDelete;

        private void InitializeComponent()
        {
            this.treeView_Class = new TreeView();
            this.txtClassName = new TextBox();
            this.btnAdd = new Button();
            this.btnModify = new Button();
            this.btnDelete = new Button();
            this.SuspendLayout();
            this.treeView_Class.HideSelection = false;
            this.treeView_Class.Location = new Point(12, 12);
            this.treeView_Class.Name = "treeView_Class";
            this.treeView_Class.Size = new Size(220, 300);
            this.treeView_Class.AfterSelect += new TreeViewEventHandler(this.treeView_Class_AfterSelect);
            this.txtClassName.Location = new Point(244, 12);
            this.txtClassName.Name = "txtClassName";
            this.txtClassName.Size = new Size(150, 21);
            this.btnAdd.Location = new Point(244, 45);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(150, 25);
            this.btnAdd.Text = "添加为所选分类的子类";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnModify.Location = new Point(244, 80);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(150, 25);
            this.btnModify.Text = "修改所选分类";
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            this.btnDelete.Location = new Point(244, 115);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(150, 25);
            this.btnDelete.Text = "删除所选分类";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.ClientSize = new Size(406, 324);
            this.Controls.AddRange(new Control[] { this.treeView_Class, this.txtClassName, this.btnAdd, this.btnModify, this.btnDelete });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormCommodityClass";
            this.Text = "商品分类";
            this.Load += new EventHandler(this.FormCommodityClass_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
