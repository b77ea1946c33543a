using System.Drawing;
using System.Windows.Forms;

namespace VDevs.Model
{
    /// <summary>
    /// Base of the device-tree nodes (CDevNode, CUserGroupNode and their info rows): a WinForms
    /// tree node that knows what it stands for. Name is the text shown, so the info rows (address,
    /// type, model ...) keep their values in it.
    /// </summary>
    public class CTreeViewNode : TreeNode
    {
        public CTreeViewNode(string text)
            : base(text)
        {
        }

        public CTreeViewNode(TreeViewNodeTypes type, string text)
            : this(text)
        {
            NodeType = type;
        }

        public TreeViewNodeTypes NodeType { get; set; }

        public new virtual string Name
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// What the node is found by (a user group node: its group ID).
        /// </summary>
        public object Key { get; set; }

        /// <summary>
        /// The icon of a node whose picture is not one of the tree's image-list keys (the group
        /// nodes' alarm colours).
        /// </summary>
        public Image Image { get; set; }
    }
}
