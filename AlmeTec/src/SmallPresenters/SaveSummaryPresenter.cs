/*
 * Shows a modal information box saying the interview was saved.
 */
using System.Windows.Forms;
using IxneRex.Presenter;

namespace AlmeTec.SmallPresenters
{
    class SaveSummaryPresenter : ISaveInterviewSummaryPresenter
    {
        public void Show()
        {
            MessageBox.Show(Strings.INTERVIEW_SAVED, Strings.INTERVIEW_SAVED_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
