using System;
using System.Windows.Forms;
using System.Globalization;

namespace SolvaRo.Others
{
    /// <summary>
    /// Textbox das nur Zahlen akzeptiert
    /// </summary>
    public class DoubleTextBox : TextBox
    {
        /// <summary>
        /// Handled das Eingeben von Text so dass nur Zahlen möglich sind
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // Separator and sign follow the current culture, so in a culture using ',' only ','
            // counts as decimal separator.
            NumberFormatInfo info = CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeperator = info.NumberDecimalSeparator;
            string negativeSign = info.NegativeSign;

            string keyInput = e.KeyChar.ToString();

            if (Char.IsDigit(keyInput, 0))
            {
                // Digits are OK
                return;
            }
            else if ((this.SelectionStart == 0) && keyInput.Equals(negativeSign))
            {
                // - at start is ok
                return;
            }
            else if ((this.SelectionStart > 0)
                     && keyInput.Equals(decimalSeperator) && (this.Text.Split(decimalSeperator.ToCharArray()).Length <= 1))
            {
                // , is OK if not the first character and if no existent
            }
            else
            {
                // Ctrl-V and Ctrl-C are OK
                if ((e.KeyChar == (char)22 || e.KeyChar == (char)3) && ((ModifierKeys & Keys.Control) == Keys.Control))
                    return;

                // Backspace is ok
                if (e.KeyChar == (char)Keys.Back)
                    return;

                // Any other key must be canceled
                e.Handled = true;
            }
        }

        /// <summary>
        /// handles paste in APP
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // 0x0302 is WM_PASTE, which covers paste from the context menu as well as Ctrl-V, so
            // KeyPress alone cannot filter pasted text.
            if (m.Msg == 0x0302)
            {
                // Text is in clipboard
                string clipText = Clipboard.GetText();
                // An empty or non-text clipboard cancels the paste.
                if (string.IsNullOrEmpty(clipText))
                    return;
                // check for "+" at wrong position

                if (clipText.IndexOf('+') >= 0 && this.SelectionStart != 0)
                    return;

                // check if the value is a number
                double result;
                // Double.TryParse reads the number in the current culture, so a decimal such as
                // "1,5" in a culture using ',' passes, as it does when typed.
                if (!Double.TryParse(clipText, out result))
                    return;

                // Negative values are OK, too. But only if SelectedText starts at position 0
                // which means, that one enters a "-" char
                if (result < 0 && this.SelectionStart != 0)
                        return;
            }
            // Only reached when the paste passed every check above, or for any other message;
            // returning earlier swallows the paste, so the text stays unchanged.
            base.WndProc(ref m);
        }
    }
}
