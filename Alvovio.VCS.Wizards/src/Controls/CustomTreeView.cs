using System.Windows.Forms;

namespace Alvovio.VCS.Controls
{
    /// <summary>
    /// The tree view the wizard pages use; the pages use only the members of TreeView.
    /// </summary>
    public class CustomTreeView : TreeView
    {
    }
}
