using System.Windows.Forms;
using TelvaRia.Tools;

namespace SolvaRo.Forms.MessageBox
{
    /// <summary>
    /// Static helpers that build a MessageBoxDlg per call, configure its buttons and text, block
    /// until the user answers and dispose of the dialog.
    /// </summary>
    public class MessageBoxCustom
    {
        private static int delta = 80;

        public static DialogResult ShowYesNo(string message, string caption, DialogResult defaultResult)
        {
            var dlg = new MessageBoxDlg {Text = caption};
            dlg.Controls.Remove(dlg.buttonCancel);
            // Cancel was removed, so No and Yes are shifted right by delta (80) to fill the gap,
            // e.g. X 100 becomes 180.
            dlg.buttonNo.Location = new System.Drawing.Point(dlg.buttonNo.Location.X + delta, dlg.buttonNo.Location.Y);
            dlg.buttonYes.Location = new System.Drawing.Point(dlg.buttonYes.Location.X + delta, dlg.buttonYes.Location.Y);
            ExtentFormSizeForLinux(dlg);
            SelectButton(dlg, defaultResult);
            dlg.label1.Text = message;
            DialogResult res = dlg.ShowDialog();
            dlg.Dispose();
            return res;
        }

        public static DialogResult ShowYesNoCancel(string message, string caption, DialogResult defaultResult)
        {
            var dlg = new MessageBoxDlg {Text = caption};
            SelectButton(dlg, defaultResult);
            dlg.label1.Text = message;
            ExtentFormSizeForLinux(dlg);
            DialogResult res = dlg.ShowDialog();
            dlg.Dispose();
            return res;
        }

        /// <summary>
        /// extents the height, s.t. size properties are ok.
        /// No idea why the size changes on linux... 
        /// </summary>
        private static void ExtentFormSizeForLinux(MessageBoxDlg dlg)
        {
            // Adds 20 pixels of height only on Linux; Windows keeps the designed size.
            if (LinuxHelper.IsLinuxOs())
                dlg.Height += 20;
        }

        /// <summary>
        /// Any result other than Yes, No or Cancel selects nothing. Selecting Cancel after it was
        /// removed in ShowYesNo has no visible effect.
        /// </summary>
        private static void SelectButton(MessageBoxDlg dialog, DialogResult buttonToSelect)
        {
            if (buttonToSelect == DialogResult.Yes)
                dialog.buttonYes.Select();
            else if (buttonToSelect == DialogResult.No)
                dialog.buttonNo.Select();
            else if (buttonToSelect == DialogResult.Cancel)
                dialog.buttonCancel.Select();
        }
    }
}
