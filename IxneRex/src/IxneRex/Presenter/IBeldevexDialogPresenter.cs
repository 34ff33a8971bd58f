/*
 * Dialog presenter contract whose Show call returns the WinForms DialogResult of the dialog.
 */
using System.Windows.Forms;

namespace IxneRex.Presenter
{
    public interface IBeldevexDialogPresenter
    {
        DialogResult Show();
    }
}
