// Stand-in for the maker's Zalviria.Win.Core library (extended controls), which cannot be had: the
// designers use these as Windows Forms controls with the few members the forms call.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zalviria.Win.Core.Controls
{
    public class TreeViewEx : TreeView
    {
        /// <summary>Every checked node at any depth, in tree order.</summary>
        public IList<TreeNode> CheckedNodes
        {
            get { return AllNodes(Nodes).FindAll(t => t.Checked); }
        }

        public void UncheckAll()
        {
            foreach (TreeNode node in AllNodes(Nodes)) node.Checked = false;
        }

        /// <summary>Checks each parent whose children are all checked, and unchecks the others.</summary>
        public void EnsureCheck()
        {
            foreach (TreeNode node in Nodes) Ensure(node);
        }

        private static bool Ensure(TreeNode node)
        {
            if (node.Nodes.Count == 0) return node.Checked;
            bool all = true;
            foreach (TreeNode child in node.Nodes) all &= Ensure(child);
            node.Checked = all;
            return all;
        }

        private static List<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            var list = new List<TreeNode>();
            foreach (TreeNode node in nodes)
            {
                list.Add(node);
                list.AddRange(AllNodes(node.Nodes));
            }
            return list;
        }
    }

    public class TextBoxEx : TextBox
    {
        /// <summary>The text shown as a cue to the user; kept only.</summary>
        public string Hint { get; set; }
    }

    public class TabControlEx : TabControl { }

    public class ListViewEx : ListView
    {
        public ListViewItem SelectedItem
        {
            get { return SelectedItems.Count > 0 ? SelectedItems[0] : null; }
        }

        public new IList<ListViewItem> CheckedItems
        {
            get { var list = new List<ListViewItem>(); foreach (ListViewItem item in base.CheckedItems) list.Add(item); return list; }
        }
    }
}
