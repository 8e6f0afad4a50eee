using System;
using System.Media;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Alvovio.Widgets
{
    /// <summary>
    /// A TextBox that refuses a typed character when the text it would give does not match
    /// RegularExpression, or when the character is not ASCII and IsOnlyASCIIAllowed is set.
    /// </summary>
    public class ConstrainedTextBox : TextBox
    {
        private bool beep = true;
        private bool isOnlyASCIIAllowed = false;
        private string regularExpression = "";

        /// <summary>
        /// Beep when a character is refused.
        /// </summary>
        public bool Beep
        {
            get { return beep; }
            set { beep = value; }
        }

        public bool IsOnlyASCIIAllowed
        {
            get { return isOnlyASCIIAllowed; }
            set { isOnlyASCIIAllowed = value; }
        }

        public string RegularExpression
        {
            get { return regularExpression; }
            set { regularExpression = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
            {
                return;
            }

            string newText = Text.Substring(0, SelectionStart) + e.KeyChar + Text.Substring(SelectionStart + SelectionLength);
            if ((isOnlyASCIIAllowed && e.KeyChar > 127)
                || (!string.IsNullOrEmpty(regularExpression) && !Regex.IsMatch(newText, regularExpression)))
            {
                e.Handled = true;
                if (beep)
                {
                    SystemSounds.Beep.Play();
                }
            }
        }
    }
}
