using System;
using System.Windows.Forms;

namespace Alvovio.CCF.Controls
{
  /// <summary>
  /// The editing control of a TextBoxBrowseButtonCell: a text box with a browse button on its
  /// right. The grid creates it through EditType, so it needs a public constructor.
  /// </summary>
  public class TextBoxBrowseButtonEditingControl : UserControl, IDataGridViewEditingControl
  {
    private TextBox textBox = new TextBox();
    private Button button = new Button();
    private DataGridView dataGridView;
    private int rowIndex;
    private bool valueChanged;

    /// <summary>
    /// Raised when the browse button is clicked.
    /// </summary>
    public event ButtonClickEventHandler ButtonClicked;

    public TextBoxBrowseButtonEditingControl()
    {
      textBox.BorderStyle = BorderStyle.None;
      textBox.Dock = DockStyle.Fill;
      textBox.TextChanged += new EventHandler(textBox_TextChanged);
      button.Dock = DockStyle.Right;
      button.Width = 25;
      button.Click += new EventHandler(button_Click);
      this.Controls.Add(textBox);
      this.Controls.Add(button);
    }

    public TextBox TextBox
    {
      get
      {
        return textBox;
      }
    }

    public Button Button
    {
      get
      {
        return button;
      }
    }

    protected override void OnGotFocus(EventArgs e)
    {
      // The grid focuses the editing control itself; what is typed belongs in the text box.
      base.OnGotFocus(e);
      textBox.Focus();
    }

    private void textBox_TextChanged(object sender, EventArgs e)
    {
      // Tells the grid the cell is dirty, so the value is committed when the edit ends.
      valueChanged = true;
      if (dataGridView != null)
      {
        dataGridView.NotifyCurrentCellDirty(true);
      }
    }

    private void button_Click(object sender, EventArgs e)
    {
      if (ButtonClicked != null)
      {
        ButtonClicked(this, e);
      }
    }

    #region IDataGridViewEditingControl

    public DataGridView EditingControlDataGridView
    {
      get { return dataGridView; }
      set { dataGridView = value; }
    }

    public object EditingControlFormattedValue
    {
      get { return textBox.Text; }
      set { textBox.Text = Convert.ToString(value); }
    }

    public int EditingControlRowIndex
    {
      get { return rowIndex; }
      set { rowIndex = value; }
    }

    public bool EditingControlValueChanged
    {
      get { return valueChanged; }
      set { valueChanged = value; }
    }

    public Cursor EditingPanelCursor
    {
      get { return base.Cursor; }
    }

    public bool RepositionEditingControlOnValueChange
    {
      get { return false; }
    }

    public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
    {
      this.Font = dataGridViewCellStyle.Font;
      textBox.ForeColor = dataGridViewCellStyle.ForeColor;
    }

    public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
    {
      // The text box keeps the caret keys; the grid keeps the others it wants.
      switch (keyData & Keys.KeyCode)
      {
        case Keys.Left:
        case Keys.Right:
        case Keys.Home:
        case Keys.End:
          return true;
        default:
          return !dataGridViewWantsInputKey;
      }
    }

    public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
    {
      return EditingControlFormattedValue;
    }

    public void PrepareEditingControlForEdit(bool selectAll)
    {
      // Mono's grid shows the control without focusing it.
      textBox.Focus();
      if (selectAll)
      {
        textBox.SelectAll();
      }
    }

    #endregion
  }
}
