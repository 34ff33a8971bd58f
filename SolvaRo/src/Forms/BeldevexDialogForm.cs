using System;
using System.Windows.Forms;
using SolvaRo.Interfaces;

namespace SolvaRo.Forms
{
    /// <summary>
    /// Base of the IBeldevexDialog forms. Closing the form raises ClosingDialog with the
    /// cancellable arguments; a button wired to closeDialog_Click raises CloseDialog after its own
    /// DialogResult has been copied to the form.
    /// </summary>
    public class BeldevexDialogForm : Form, IBeldevexDialog
    {
        public event FormClosingEventHandler ClosingDialog;
        public event EventHandler CloseDialog;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            ClosingDialog?.Invoke(this, e);
        }

        protected void closeDialog_Click(object sender, EventArgs e)
        {
            CloseDialog?.Invoke(this, EventArgs.Empty);
        }
    }
}
