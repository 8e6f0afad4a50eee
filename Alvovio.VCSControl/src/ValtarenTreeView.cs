using System;
using System.Windows.Forms;

namespace Alvovio.VCSControl
{
    /// <summary>
    /// The tree view of the VM browser; it adds nothing to TreeView.
    /// </summary>
    public class ValtarenTreeView : TreeView
    {
    }
}
