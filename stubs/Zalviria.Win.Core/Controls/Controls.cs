// Stand-in for the maker's Zalviria.Win.Core library (extended controls), which cannot be had: the
// designers use these as plain Windows Forms controls.
using System.Windows.Forms;

namespace Zalviria.Win.Core.Controls
{
    public class TreeViewEx : TreeView { }
    public class TextBoxEx : TextBox { }
    public class TabControlEx : TabControl { }
    public class ListViewEx : ListView { }
}
