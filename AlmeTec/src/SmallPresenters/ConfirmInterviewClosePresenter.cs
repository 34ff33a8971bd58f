/*
 * Asks whether to save an open interview before closing it. Unsigned interviews get a
 * Yes/No/Cancel prompt, signed ones close without asking, and with no model nothing happens.
 */
using System.Windows.Forms;
using Beldevex.DB;
using IxneRex.Presenter;
using AlmeTec.Interfaces;
using SolvaRo.Forms.MessageBox;

namespace AlmeTec.SmallPresenters
{
    internal class ConfirmInterviewClosePresenter : IConfirmInterviewClosePresenter
    {
        private IInterviewContext m_oContext;
        private IWywiadService m_oService;

        public ConfirmInterviewClosePresenter(IInterviewContext oContext, IWywiadService oService)
        {
            m_oContext = oContext;
            m_oService = oService;
        }

        public DialogResult Show()
        {
            // Stays None when no prompt is shown, both with no model and for a signed interview.
            DialogResult result = DialogResult.None;
            if (m_oContext.Model != null)
            {
                if (!m_oContext.IsSigned)
                {
                    result = MessageBoxCustom.ShowYesNoCancel(Strings.INTERVIEW_CLOSING_SHOULD_SAVE, Strings.INTERVIEW_TITLE, DialogResult.Yes);
                    if (result == DialogResult.Yes)
                        m_oService.SaveInteview();
                }

                // Yes saves then closes, No closes without saving, and Cancel leaves the interview
                // open.
                if (result != DialogResult.Cancel)
                    m_oService.CloseInteview();
            }
           
            return result;
        }


    }
}
