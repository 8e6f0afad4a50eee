// Stand-in for the directory object picker (the COM object picker of Windows, objsel) that
// the wrapper DSObjectPickerDialog shows: a plain dialog where the user types an account as
// DOMAIN\user (or user@domain); the answer is given as its WinNT ADsPath, WinNT://DOMAIN/user.
// Compiled into Alvovio.VCS.Wizards (see Alvovio.VCS.Wizards/Alvovio.VCS.Wizards.csproj).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvovio.Wrappers
{
    [Flags]
    public enum DSOP_SCOPE_FLAG : uint
    {
        DSOP_SCOPE_FLAG_STARTING_SCOPE = 0x1,
        DSOP_SCOPE_FLAG_WANT_PROVIDER_WINNT = 0x2,
        DSOP_SCOPE_FLAG_DEFAULT_FILTER_USERS = 0x80
    }

    [Flags]
    public enum DSOP_SCOPE_TYPE : uint
    {
        DSOP_SCOPE_TYPE_GLOBAL_CATALOG = 0x4,
        DSOP_SCOPE_TYPE_ENTERPRISE_DOMAIN = 0x8
    }

    [Flags]
    public enum DSOP_FILTER : uint
    {
        DSOP_FILTER_USERS = 0x2
    }

    [Flags]
    public enum DSOP_DOWNLEVEL_FILTER : uint
    {
        DSOP_DOWNLEVEL_FILTER_USERS = 0x80000001
    }

    public class DSObjectPickerDialog
    {
        public DSOP_SCOPE_FLAG flScope;
        public DSOP_SCOPE_TYPE flType;
        public DSOP_FILTER FilterFlags_UpLevel_flBothModes;
        public DSOP_DOWNLEVEL_FILTER FilterFlags_flDownLevel;

        private string m_strADsPath;

        /// <summary>The picked account as WinNT://DOMAIN/user, or null when nothing was picked.</summary>
        public string ADsPath
        {
            get { return m_strADsPath; }
        }

        public bool InvokeDialog(IntPtr hwndOwner)
        {
            m_strADsPath = null;
            using (Form dlg = new Form())
            using (TextBox txtAccount = new TextBox())
            {
                Button btnOK = new Button();
                Button btnCancel = new Button();
                Label lblAccount = new Label();
                dlg.Text = "Select User";
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.ClientSize = new Size(320, 90);
                lblAccount.Text = "User name (DOMAIN\\user):";
                lblAccount.SetBounds(8, 10, 300, 16);
                txtAccount.SetBounds(8, 28, 304, 20);
                btnOK.Text = "OK";
                btnOK.DialogResult = DialogResult.OK;
                btnOK.SetBounds(156, 58, 75, 23);
                btnCancel.Text = "Cancel";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.SetBounds(237, 58, 75, 23);
                dlg.Controls.AddRange(new Control[] { lblAccount, txtAccount, btnOK, btnCancel });
                dlg.AcceptButton = btnOK;
                dlg.CancelButton = btnCancel;
                if (dlg.ShowDialog(Control.FromHandle(hwndOwner)) != DialogResult.OK)
                {
                    return false;
                }
                m_strADsPath = ToADsPath(txtAccount.Text.Trim());
            }
            return m_strADsPath != null;
        }

        /// <summary>
        /// DOMAIN\user or user@domain to WinNT://DOMAIN/user; a bare name is taken in this
        /// machine's domain.
        /// </summary>
        private static string ToADsPath(string strAccount)
        {
            if (strAccount.Length == 0)
            {
                return null;
            }
            string strDomain = Environment.UserDomainName;
            string strUser = strAccount;
            int iSep = strAccount.IndexOf('\\');
            if (iSep > 0)
            {
                strDomain = strAccount.Substring(0, iSep);
                strUser = strAccount.Substring(iSep + 1);
            }
            else if ((iSep = strAccount.IndexOf('@')) > 0)
            {
                strUser = strAccount.Substring(0, iSep);
                strDomain = strAccount.Substring(iSep + 1);
            }
            return "WinNT://" + strDomain + "/" + strUser;
        }
    }
}
