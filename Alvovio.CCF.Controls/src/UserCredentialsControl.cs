/*
 * Collects the server address, the port and the sign-in account through fields at fixed positions,
 * which each public property reads or writes directly without validation. The logged-on-user check
 * box switches the account fields on and off through its CheckedChanged handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvovio.CCF.Controls
{
  /// <summary>
  /// Takes the management server's address and port and the account to sign in with: either the
  /// logged-on user or a user name, password, domain and domain type.
  /// </summary>
  public class UserCredentialsControl : UserControl
  {
    private Label lblPMIP;
    private TextBox txtPMIP;
    private Label lblPMPort;
    private NumericUpDown numPMPort;
    private CheckBox chkLoggedInUser;
    private Label lblUserName;
    private TextBox txtUserName;
    private Label lblPassword;
    private TextBox txtPassword;
    private Label lblDomainName;
    private TextBox txtDomainName;
    private Label lblDomainType;
    private ComboBox cmbDomainType;

    public UserCredentialsControl()
    {
      InitializeComponent();
    }

    /// <summary>The domain types offered in the domain type list.</summary>
    public string[] DefaultDomainTypes
    {
      set
      {
        cmbDomainType.Items.Clear();
        cmbDomainType.Items.AddRange(value);
      }
    }

    public string PMIP
    {
      get { return txtPMIP.Text; }
      set { txtPMIP.Text = value; }
    }

    public int PMPort
    {
      get { return (int)numPMPort.Value; }
      // A value outside 0 to 65535 throws ArgumentOutOfRangeException. InitializeComponent raises
      // the NumericUpDown default maximum of 100, so a port such as 8080 fits.
      set { numPMPort.Value = value; }
    }

    /// <summary>True when the logged-on user signs in; the account fields are then disabled.</summary>
    public bool IsLoggedInUser
    {
      get { return chkLoggedInUser.Checked; }
      set { chkLoggedInUser.Checked = value; }
    }

    public string UserName
    {
      get { return txtUserName.Text; }
      set { txtUserName.Text = value; }
    }

    public string Password
    {
      get { return txtPassword.Text; }
      set { txtPassword.Text = value; }
    }

    public string DomainName
    {
      get { return txtDomainName.Text; }
      set { txtDomainName.Text = value; }
    }

    public string DomainType
    {
      get { return cmbDomainType.Text; }
      // The combo box keeps its default editable style, so this can return text that is not one of
      // DefaultDomainTypes.
      set { cmbDomainType.Text = value; }
    }

    /// <summary>
    /// Disabled fields keep their text, so UserName, Password and the other account properties
    /// still return it; only IsLoggedInUser tells whether those values apply.
    /// </summary>
    private void chkLoggedInUser_CheckedChanged(object sender, EventArgs e)
    {
      bool bEnable = !chkLoggedInUser.Checked;
      txtUserName.Enabled = bEnable;
      txtPassword.Enabled = bEnable;
      txtDomainName.Enabled = bEnable;
      cmbDomainType.Enabled = bEnable;
    }

    private void InitializeComponent()
    {
      this.lblPMIP = new Label();
      this.txtPMIP = new TextBox();
      this.lblPMPort = new Label();
      this.numPMPort = new NumericUpDown();
      this.chkLoggedInUser = new CheckBox();
      this.lblUserName = new Label();
      this.txtUserName = new TextBox();
      this.lblPassword = new Label();
      this.txtPassword = new TextBox();
      this.lblDomainName = new Label();
      this.txtDomainName = new TextBox();
      this.lblDomainType = new Label();
      this.cmbDomainType = new ComboBox();
      ((System.ComponentModel.ISupportInitialize)(this.numPMPort)).BeginInit();
      this.SuspendLayout();
      AddField(this.lblPMIP, "Management server IP address:", this.txtPMIP, 10);
      AddField(this.lblPMPort, "Management server port:", this.numPMPort, 40);
      this.numPMPort.Maximum = 65535;
      this.chkLoggedInUser.Text = "Use the logged-on user account";
      this.chkLoggedInUser.Location = new Point(10, 75);
      this.chkLoggedInUser.Size = new Size(370, 20);
      this.chkLoggedInUser.CheckedChanged += new EventHandler(this.chkLoggedInUser_CheckedChanged);
      this.Controls.Add(this.chkLoggedInUser);
      AddField(this.lblUserName, "User name:", this.txtUserName, 105);
      AddField(this.lblPassword, "Password:", this.txtPassword, 135);
      this.txtPassword.UseSystemPasswordChar = true;
      AddField(this.lblDomainName, "Domain:", this.txtDomainName, 165);
      AddField(this.lblDomainType, "Domain type:", this.cmbDomainType, 195);
      this.Name = "UserCredentialsControl";
      this.Size = new Size(394, 274);
      ((System.ComponentModel.ISupportInitialize)(this.numPMPort)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Puts the label 3 pixels lower than the field to line up the text, and puts the field at x
    /// 195; for example, top 105 puts the label at y 108.
    /// </summary>
    private void AddField(Label label, string text, Control field, int top)
    {
      label.Text = text;
      label.Location = new Point(10, top + 3);
      label.Size = new Size(180, 20);
      field.Location = new Point(195, top);
      field.Size = new Size(185, 20);
      this.Controls.Add(label);
      this.Controls.Add(field);
    }
  }
}
