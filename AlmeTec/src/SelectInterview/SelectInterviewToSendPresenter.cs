/*
 * Selection dialog that sends the chosen interviews through the web service. Multi-select is on,
 * and the pre-close step warns about unsigned interviews. After the dialog closes by Choose the
 * interviews are sent. Those the service reports as sent are removed locally, and the user sees
 * either a success message or a count of failures.
 */
using System;
using System.Collections.Generic;
using Beldevex.DB;
using IxneRex.Presenter;
using IxneRex.Services;
using TelvaRia.Interfaces;
using TelvaRia.Models;
using SolvaRo.Forms.MessageBox;
using SolvaRo.Interfaces;
using IxneRex;
using System.Windows.Forms;
using System.Linq;
using EvsaliaModel.Tools;

namespace AlmeTec.SelectInterview
{
    internal class SelectInterviewToSendPresenter : SelectInterviewBasePresenter, ISelectInterviewToSendPresenter
    {
        #region Fields
        private IEmpatiaWebservice m_oEmpatiaWebservice;
        private Notifier _notifier;
        #endregion

        #region Constructor

        public SelectInterviewToSendPresenter(IUserContext oUserContext, IOpenInterviewContainerControl opnContainerControl, IWywiadService oWywiadService, IEmpatiaWebservice oEmpatiaWebservice, Notifier notifier)
            : base(oUserContext, opnContainerControl, oWywiadService)
        {
            this.m_oEmpatiaWebservice = oEmpatiaWebservice;
            _notifier = notifier;
        }
        #endregion

        #region Private members

        protected override void internalInit()
        {
            m_oOpenContainerControl.RestoreInterviewVisible = false;
            m_oOpenContainerControl.ShowSignatureButtonVisible = false;
            m_oOpenContainerControl.RemoveVisible = false;
            m_oOpenContainerControl.InterviewCreatorColumnVisible = false;
            m_oOpenContainerControl.ResetSignatureVisible = false;
            m_oOpenContainerControl.MultiSelect = true;
            m_oOpenContainerControl.ChooseButtonText = Strings.INTERVIEW_SEND_CHOOSE_TEXT;
        }
        protected override bool doPreCloseAction()
        {
            // An interview counts as unsigned when its Podpis is null or empty.
            int nNotSignedCount = m_oOpenContainerControl.SelectedInteviews.Count(a => (string.IsNullOrEmpty(a.Podpis)));

            if (nNotSignedCount > 0)
            {
                string strQuestion = "Zaznaczono niepodpisany wywiad.\nCzy kontynuować wysyłanie wywiadów?";
                // One unsigned interview gets the fixed wording; more get a count, e.g. 3 unsigned
                // puts '3' into the message.
                if (nNotSignedCount > 1)
                    strQuestion = string.Format("Zaznaczono '{0}' niepodpisane wywiady.\nCzy kontynuować wysyłanie wywiadów?", nNotSignedCount);

                // Answering No keeps the dialog open; only Yes continues to sending.
                if (MessageBoxCustom.ShowYesNo(strQuestion, "Beldevex", System.Windows.Forms.DialogResult.No) == System.Windows.Forms.DialogResult.No)
                    return false;
            }
            return true;
        }

        protected override void doPostCloseAction(bool onCancel)
        {
            // Cancel, and the first call on Choose (which passes true), return here; sending
            // happens only on the later false call.
            if (onCancel)
                return;
            bool bSuccess = false;
            List<IWywiadMainModel> sentInterviews = new List<IWywiadMainModel>();
            try
            {
                // The code relies on sentInterviews holding the delivered interviews whatever
                // bSuccess is, since they are removed and counted below.
                bSuccess = m_oEmpatiaWebservice.SendInterviews(m_oOpenContainerControl.SelectedInteviews, sentInterviews);
                _notifier.LogInfo($"Wysłano {sentInterviews.Count} wywiadów.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Strings.EMPATIA_SENDING_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _notifier.LogError(ex.Message);
                // On an exception nothing is removed locally and no result message follows the
                // error box.
                return;
            }

            // Delivered interviews are removed even when others failed, with true as the second
            // argument.
            m_oWywiadService.RemoveInterviews(sentInterviews, true);

            // The failure count is selected minus sent, e.g. 5 selected and 3 sent reports 2.
            if (bSuccess)
            {
                MessageBox.Show(Strings.EMPATIA_SENDING_SUCCESS, Strings.EMPATIA_SENDING_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                _notifier.ShowWarning($"Wystąpił problem podczas komunikacji z serwerem.\nNie udało się przesłać {(m_oOpenContainerControl.SelectedInteviews.Count - sentInterviews.Count).ToString()} wywiadów.", Strings.EMPATIA_SENDING_PROBLEM_TITLE);

        }
        #endregion
    }
}
