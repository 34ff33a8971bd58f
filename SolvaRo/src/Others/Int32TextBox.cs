/*
 * A TextBox that filters typed keys and paste messages so that it mostly takes numbers. Depending
 * on its flags, it can also take a decimal separator, a leading minus sign, two-decimal money
 * values or phone-number symbols. OnKeyPress accepts a key by returning with Handled still false
 * and rejects it by setting Handled to true. Its checks run in order, so the first one that
 * returns decides the key. WndProc screens clipboard pastes separately.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace SolvaRo.Others
{
    /// <summary>
    /// Формат
    /// </summary>
    public class Int32TextBox : TextBox
    {
        private Forms.Common.AdresForm adresForm1;

        public bool IsMoneyFormat
        {
            private get { return _moneyFormat; }
            set
            {
                // Money format relies on a decimal part, so enabling it also turns on the
                // separator.
                _moneyFormat = value;
                if (value)
                {
                    AllowUseComma = true;
                }
            }
        }

        /// <summary>
        /// Обработка нажатия на цифровые клавиши
        /// </summary>
        /// <param name="e"></param>
	protected override
    void OnKeyPress
        (System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
            string thechar = e.KeyChar.ToString();
            // На поле номера телефона обрабатываем особые буквенно-цифровые символы
            if (AllowPhoneFormat)
            {
                // Phone symbols are accepted here before any other check runs.
                if (thechar.Equals("+") || thechar.Equals("(") ||
                    thechar.Equals(")") || thechar.Equals("/") ||
                    thechar.Equals("-") || thechar.Equals(" ") ||
                    thechar.Equals(".") || thechar.Equals("w") ||
                    thechar.Equals("e") || thechar.Equals("n"))
                {
                    return;
                }
            }
            // Если разделитель
            if (AllowUseComma && Text.Contains(nfi.NumberDecimalSeparator) &&
                thechar.Equals(nfi.NumberDecimalSeparator))
            {
                // A second decimal separator is refused once the text already contains one.
                e.Handled = true;
                return;
            }
            // Если разделитель вначале
            if (SelectionStart == 0 && thechar.Equals(","))
            {
                // This compares against a literal comma, not the culture's separator.
                e.Handled = true;
                return;
            }
            // Если backspaces
            if (e.KeyChar == (char)Keys.Back) return;
            if (_moneyFormat)
            {
                // With "12,34", the separator index is 2 and 5 - 2 = 3 > 2, so input after the
                // separator is refused. With "12,3", 4 - 2 = 2, so one more digit is allowed.
                int indexOfSep = Text.IndexOf(nfi.NumberDecimalSeparator);
                if (indexOfSep >= 0)
                {
                    if (SelectionStart > indexOfSep && Text.Length - indexOfSep > 2)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            if (Char.IsDigit(thechar, 0)) return;
            if (AllowUseComma)
            {
                if (thechar.Equals(nfi.NumberDecimalSeparator))
                {
                    return;
                }
            }
            //-1231,12
            if (SelectionStart == 0)
            {
                // A minus sign is taken only at caret position zero.
                if (AllowNegativeSign && thechar.Equals(nfi.NegativeSign))
                {
                    return;
                }
            }
            // Если вставка
            if ((e.KeyChar == 22 || e.KeyChar == 3) && (Control.ModifierKeys & Keys.Control) == Keys.Control)
                return;
            // Every key not accepted above is swallowed, except Ctrl with codes 22 or 3, which let
            // paste and copy shortcuts through.
            e.Handled = true;
        }

        protected override
           void WndProc
            (ref System.Windows.Forms.Message m)
        {
            // For 0x302, the paste message, base processing is skipped when the clipboard text is
            // empty or has any letter, so the whole paste is dropped.
            if (m.Msg == 0x302)
            {
                string text = Clipboard.GetText();
                if (string.IsNullOrEmpty(text)) return;
                foreach (char c in text)
                {
                    if (Char.IsLetter(c)) return;
                }
            }

            base.WndProc(ref m);
        }

        public Int32TextBox()
        {
            
        }
       

        private void InitializeComponent()
        {
            
        }

        /// <summary>
        /// Defaults allow a separator but no minus sign or phone symbols.
        /// </summary>
        public bool AllowUseComma { private get; set; } = true;
        public bool AllowNegativeSign { private get; set; } = false;
        public bool AllowPhoneFormat { private get; set; } = false;
        private bool _moneyFormat = false;
    }
}
