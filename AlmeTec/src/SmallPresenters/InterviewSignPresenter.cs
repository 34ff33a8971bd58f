/*
 * Signing dialogs: AskIfSign confirms signing, using the line-broken question text on Linux. Show
 * opens InterviewSignForm modally with the given hash code.
 */
using System;
using IxneRex.Presenter;
using TelvaRia.Tools;
using SolvaRo.Forms;
using SolvaRo.Forms.MessageBox;

namespace AlmeTec.SmallPresenters
{
    class InterviewSignPresenter : IBeldevexInterviewSignPresenter
    {
        public bool AskIfSign()
        {
            var ask = Strings.SIGN_INTERVIEW_QUESTION;
            if (LinuxHelper.IsLinuxOs())
                ask = Strings.SIGN_INTERVIEW_QUESTION_L;
            // True only when the user answers Yes.
            return MessageBoxCustom.ShowYesNo(ask, Strings.SIGN_INTERVIEW_TITLE, System.Windows.Forms.DialogResult.Yes) == System.Windows.Forms.DialogResult.Yes;
        }

        public void Show(string strHashCode)
        {
            var view = new InterviewSignForm();
            view.HashCode = strHashCode;
            view.ShowDialog();
        }
    }
}
