using System.Windows.Forms;

namespace IxneRex.Presenter
{
    public interface IConfirmInterviewClosePresenter
    {
        /// <summary>
        /// Asks whether to save the open interview and closes it unless the user cancels.
        /// </summary>
        DialogResult Show();
    }
}
