using System;
using System.Windows.Forms;
using System.Drawing;

namespace Alvovio.CCF.Controls
{
  /// <summary>
  /// This class creates a new Cell bases upon the DataGridViewTextBoxCell.
  /// It can be used to associate a cell with the TextBoxBrowseButtonColumn column.
  /// This is for internal use only.
  /// </summary>
  internal class TextBoxBrowseButtonCell : DataGridViewTextBoxCell
  {
    /// <summary>
    /// Initializes a new instance of the TextBoxBrowseButtonCell class.
    /// </summary>
    public TextBoxBrowseButtonCell()
      : base()
    {
    }

    /// <summary>
    /// Customizes the cell's editing control. 
    /// </summary>
    /// <param name="rowIndex">The index of the row that contains the cell. </param>
    /// <param name="initialFormattedValue">The initial formatted value to be displayed to the user. </param>
    /// <param name="dataGridViewCellStyle">The style of the parent DataGridView cell.</param>
    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
      // Mono's DataGridViewTextBoxCell puts its own text box in place of the grid's editing
      // control, and Mono's grid has placed the control already, so the base runs on .NET only.
      if (Type.GetType("Mono.Runtime") == null)
      {
        base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
      }

      // The grid owns one editing control that it reuses from cell to cell, so every column
      // setting is written again here on each edit.
      TextBoxBrowseButtonEditingControl ctl = DataGridView.EditingControl as TextBoxBrowseButtonEditingControl;
      // A cell placed in another kind of column skips all setup, including the text and the click
      // handler.
      if (OwningColumn is TextBoxBrowseButtonColumn)
      {
        TextBoxBrowseButtonColumn col = OwningColumn as TextBoxBrowseButtonColumn;
        ctl.Button.Text = col.ButtonText;
        ctl.Button.Visible = col.ButtonVisible;
        ctl.TextBox.ReadOnly = col.TextBoxReadonly;
        // Only the read-only case sets a cursor and colours; nothing here puts them back when the
        // same control is reused for an editable column.
        if (col.TextBoxReadonly)
        {
          ctl.TextBox.Cursor = Cursors.Default;
          ctl.TextBox.BackColor = Color.LightGray;
          ctl.BackColor = Color.LightGray;
        }
        ctl.TextBox.Text = Convert.ToString(this.Value);
        // Removing before adding means repeated edits never attach the column's handler twice, so
        // one click never raises it more than once.
        if (col.ButtonClickedDelegate != null)
        {
          ctl.ButtonClicked -= new ButtonClickEventHandler(col.ButtonClickedDelegate);
          ctl.ButtonClicked += new ButtonClickEventHandler(col.ButtonClickedDelegate);
        }
      }
    }

    /// <summary>
    /// Returns the type of the cell's editing control.
    /// </summary>
    public override Type EditType
    {
      get
      {
        return typeof(TextBoxBrowseButtonEditingControl);
      }
    }

    /// <summary>
    /// Values are kept as strings, so the text box text can be stored back without conversion.
    /// </summary>
    public override Type ValueType
    {
      get
      {
        return typeof(string);
      }
    }

    public override object DefaultNewRowValue
    {
      get
      {
        // A new row starts with an empty string instead of null, matching the string value type.
        return string.Empty;
      }
    }

    /// <summary>
    /// Detaches the cell's editing control from the DataGridView control.
    /// </summary>
    public override void DetachEditingControl()
    {
      TextBoxBrowseButtonEditingControl ctl = DataGridView.EditingControl as TextBoxBrowseButtonEditingControl;
      if (OwningColumn is TextBoxBrowseButtonColumn)
      {
        TextBoxBrowseButtonColumn col = OwningColumn as TextBoxBrowseButtonColumn;
        // The typed text is copied into the cell before the grid takes the control away, or the
        // edit would be lost.
        this.Value = ctl.TextBox.Text;
        // Unhooking here keeps the shared control from raising this column's handler while it
        // edits a cell in another column.
        if (col.ButtonClickedDelegate != null)
          ctl.ButtonClicked -= new ButtonClickEventHandler(col.ButtonClickedDelegate);
      }

      base.DetachEditingControl();
    }
  }
}
