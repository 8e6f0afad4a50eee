using System.Windows.Forms;

namespace Alvovio.CCF.Controls
{
  /// <summary>
  /// This class creates a new DataGridView column for a DisableButton DataGridViewButtonCell.
  /// </summary>
  public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
  {
    /// <summary>
    /// Initializes a new instance of the DataGridViewDisableButtonColumn class.
    /// </summary>
    public DataGridViewDisableButtonColumn()
    {
      // Every cell the grid creates for this column is cloned from this template, so each one is a
      // disabled-capable button cell rather than a plain button cell.
      this.CellTemplate = new DataGridViewDisableButtonCell();
    }
  }
}
