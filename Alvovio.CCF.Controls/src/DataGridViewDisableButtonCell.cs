using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Alvovio.CCF.Controls
{
  /// <summary>
  /// A DataGridViewButtonCell that can be disabled: a disabled cell is painted as a greyed button.
  /// The grid still raises CellContentClick for it, so a click handler checks Enabled.
  /// </summary>
  public class DataGridViewDisableButtonCell : DataGridViewButtonCell
  {
    private bool enabledValue = true;

    /// <summary>
    /// This Property sets or gets whether the button can be used.
    /// </summary>
    public bool Enabled
    {
      get
      {
        return enabledValue;
      }
      set
      {
        enabledValue = value;
      }
    }

    /// <summary>
    /// Rows are made by cloning the column's template, so the clone carries Enabled.
    /// </summary>
    public override object Clone()
    {
      DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
      cell.Enabled = this.Enabled;
      return cell;
    }

    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
      DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
      DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
      if (enabledValue)
      {
        base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
          cellStyle, advancedBorderStyle, paintParts);
        return;
      }

      // Background and border as any cell, then a disabled button with grey text over it.
      if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
      {
        using (SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor))
        {
          graphics.FillRectangle(cellBackground, cellBounds);
        }
      }
      if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
      {
        PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
      }

      Rectangle buttonArea = cellBounds;
      Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
      buttonArea.X += buttonAdjustment.X;
      buttonArea.Y += buttonAdjustment.Y;
      buttonArea.Height -= buttonAdjustment.Height;
      buttonArea.Width -= buttonAdjustment.Width;
      ButtonRenderer.DrawButton(graphics, buttonArea, PushButtonState.Disabled);

      if (this.FormattedValue is string)
      {
        TextRenderer.DrawText(graphics, (string)this.FormattedValue, this.DataGridView.Font, buttonArea, SystemColors.GrayText);
      }
    }
  }
}
