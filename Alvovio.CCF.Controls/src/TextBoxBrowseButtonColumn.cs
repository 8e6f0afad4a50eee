using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Alvovio.CCF.Controls
{
  /// <summary>
  /// This class creates a new DataGridView column for the TextBoxBrowseButtonCell.
  /// </summary>
  public class TextBoxBrowseButtonColumn : DataGridViewColumn
  {
    private string buttonText;
    private bool buttonVisible;
    private bool textboxReadonly;

    /// <summary>
    /// Cells attach this handler to the editing control when an edit begins and detach it when the
    /// edit ends.
    /// </summary>
    public ButtonClickEventHandler ButtonClickedDelegate;

    /// <summary>
    /// The template is a TextBoxBrowseButtonCell, so every cell the grid creates for this column is
    /// cloned from it.
    /// </summary>
    public TextBoxBrowseButtonColumn()
      : base(new TextBoxBrowseButtonCell())
    {
    }

    public override DataGridViewCell CellTemplate
    {
      get
      {
        return base.CellTemplate;
      }
      set
      {
        // Ensure that the cell used for the template is a TextBoxBrowseButtonCell.
        if (value != null && !value.GetType().IsAssignableFrom(typeof(TextBoxBrowseButtonCell)))
        {
          string strError = "Cell type is not based upon the TextBoxBrowseButtonCell.";
          throw new InvalidCastException(strError);
        }
        base.CellTemplate = value;
      }
    }

    /// <summary>
    /// This method performs the actual cloning of a column.
    /// </summary>
    /// <returns>A reference to the newly created object that is a copy of this object.</returns>
    public override object Clone()
    {
      // The base clone does not carry these settings, so each is copied by hand;
      // ButtonClickedDelegate is not copied and the clone starts with none.
      TextBoxBrowseButtonColumn retClone = base.Clone() as TextBoxBrowseButtonColumn;
      retClone.ButtonText = ButtonText;
      retClone.ButtonVisible = ButtonVisible;
      retClone.TextBoxReadonly = TextBoxReadonly;
      return retClone;
    }

    /// <summary>
    /// This Property sets or gets the text in the button.
    /// </summary>
    [Category("Cell Content")]
    [ReadOnly(false)]
    [Browsable(true)]
    [Description("Defines the text to be displayed in the button.")]
    [DefaultValue("")]
    public string ButtonText
    {
      get
      {
        return this.buttonText;
      }
      set
      {
        this.buttonText = value;
      }
    }

    /// <summary>
    /// This Property sets or gets the visiblilty of the button.
    /// </summary>
    [Category("Cell Content")]
    [ReadOnly(false)]
    [Browsable(true)]
    [Description("Defines the state of the button.")]
    [DefaultValue(false)]
    public bool ButtonVisible
    {
      get
      {
        return this.buttonVisible;
      }
      set
      {
        this.buttonVisible = value;
      }
    }

    /// <summary>
    /// This Property sets or gets a value indicating readonly status of the cell's textbox.
    /// </summary>
    [Category("Cell Content")]
    [ReadOnly(false)]
    [Browsable(true)]
    [Description("Defines the state of the textbox.")]
    [DefaultValue(false)]
    public bool TextBoxReadonly
    {
      get
      {
        return this.textboxReadonly;
      }
      set
      {
        this.textboxReadonly = value;
      }
    }
  }


  /// <summary>
  /// This delegate is manages the button click events of the TextBoxBrowseButtonCell.
  /// </summary>
  public delegate void ButtonClickEventHandler(object sender, EventArgs e);
}
