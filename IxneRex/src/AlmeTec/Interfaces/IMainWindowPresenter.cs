/*
 * Main window presenter contract; Show returns the WinForms DialogResult of the window.
 */
using System.Windows.Forms;

namespace AlmeTec.Interfaces
{
    public interface IMainWindowPresenter
    {
        DialogResult Show();
    }
}
