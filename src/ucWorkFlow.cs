/*
 * A user control with a search box above a tree view; the search button selects the first tree
 * node that matches the typed text. The Load handler attaches the button's click handler, not the
 * constructor, so the search works only after the control has loaded.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using RalvoRix.CA06;

namespace RalvoRix.CD05 {
    public partial class ucWorkFlow : UserControl {
        public ucWorkFlow() {
            InitializeComponent();
        }

        public Form __ParentForm = null;
        private DataSet dswf = null;
        /// <summary>
        /// 页面加载过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucWorkFlow_Load(object sender, EventArgs e) {
            ucSearch1.btnSearch.Click += new EventHandler(btnSearch_Click);

        }
        /// <summary>
        /// 搜索按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e) {
            // The text is trimmed, so an empty or whitespace-only query returns without searching
            // or showing a message.
            string txt = ucSearch1.txtSearch.Text.Trim();
            if (txt == "")
                return;
            TreeNode n = null;
            // A TreeView hides its selection while unfocused by default, so focusing it first lets
            // the selected match show.
            treeView1.Focus();
            // Each top-level node goes to FindNode in order, and the loop stops at the first
            // non-null result, so a match under an earlier root wins.
            foreach (TreeNode nd in treeView1.Nodes) {
                n = ucSearch1.FindNode(nd, txt);
                if (n != null) {
                    break;
                }
            }
            if (n == null) {
                MessageBox.Show("未找到指定项");
            }
            else
                treeView1.SelectedNode = n;
        }
        private void LoadWorkFlow() {
        }
        #region 工程项目数据加载子菜单
        public void LoadProjectData() {
        }

        private int LoadLevelTwoData(TreeNode ptn) {
            int i = 0;
            return i;
        }

        private void LoadModuleChild(DataSet ds, string pid, ref TreeNode ptn) {
        }

        private void LoadChildrenData(ref TreeNode ptn) {
        }

        private void SetTreeNodeTagInfo(DataRow dr, ref TreeNode tn) {
        }
        #endregion
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
        }

        private void cmsSolution_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
        }



    }
}
