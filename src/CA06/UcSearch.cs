using System.Windows.Forms;

namespace RalvoRix.CA06
{
    /// <summary>
    /// A search box and its button side by side; the owner wires the button.
    /// </summary>
    public class UcSearch : UserControl
    {
        public TextBox txtSearch;
        public Button btnSearch;

        public UcSearch()
        {
            txtSearch = new TextBox();
            btnSearch = new Button();
            btnSearch.Dock = DockStyle.Right;
            btnSearch.Text = "搜索";
            btnSearch.Width = 50;
            txtSearch.Dock = DockStyle.Fill;
            Controls.Add(txtSearch);
            Controls.Add(btnSearch);
        }

        /// <summary>
        /// Returns the node, or its first descendant depth first, whose Text contains txt, else
        /// null.
        /// </summary>
        public TreeNode FindNode(TreeNode node, string txt)
        {
            if (node.Text.Contains(txt))
            {
                return node;
            }
            foreach (TreeNode child in node.Nodes)
            {
                TreeNode found = FindNode(child, txt);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
