/*
 * Shows the pages of the current interview type inside the container form and relays the form's
 * buttons to the interview service. Init subscribes to the form's Close, Save and Sign events and
 * to the context's ModelChanged. It enables or disables signing and saving according to IsSigned,
 * and rebuilds one page container per interview part, in order. When ModelChanged reports a null
 * model, those handlers are removed. Closing asks for confirmation and then raises
 * ClosePresenterView, which MainPresenter handles by restoring its default view.
 */
using System;
using System.Windows.Forms;

using Beldevex.DB;
using AlmeTec.Interfaces;
using SolvaRo.Interfaces;
using SolvaRo.Forms.MessageBox;
using IxneRex.Presenter;

namespace AlmeTec
{
    class WywiadMainPresenter : IInterviewPartsContainerPresenter, IAlmeTec
    {
        IInterviewPartsContainer m_oWywiadMainForm;
        IInterviewContext m_oInterviewContext;
        IWywiadService m_oInterviewService;
        IConfirmInterviewClosePresenter m_oConfirmClosePresenter;

        System.Collections.Generic.List<IInterviewPartPresenter> m_listPartPresenters = new System.Collections.Generic.List<IInterviewPartPresenter>();

        public WywiadMainPresenter(IInterviewPartsContainer oInterviewPartsContainer, IInterviewContext oInterviewContext, IWywiadService oInterviewService, IConfirmInterviewClosePresenter oConfirmClosePresenter)
        {
            m_oWywiadMainForm = oInterviewPartsContainer;
            m_oInterviewContext = oInterviewContext;
            m_oInterviewService = oInterviewService;
            m_oConfirmClosePresenter = oConfirmClosePresenter;
        }
        public void Init()
        {
            // Init needs the context's InterviewType to be non-null, because its InterviewParts
            // are enumerated below; MainPresenter checks this before calling.
            m_oWywiadMainForm.CloseClicked += new EventHandler(_wywiadMainForm_CloseClicked);
            m_oWywiadMainForm.SaveClicked += new EventHandler(wywiadMainForm_SaveClicked);
            m_oInterviewContext.ModelChanged += new EventHandler(interviewContext_ModelChanged);
            m_oWywiadMainForm.SignClicked += new EventHandler(signClicked);
            // A signed interview cannot be signed or saved again, so both buttons are disabled.
            if (m_oInterviewContext.IsSigned)
            {
                m_oWywiadMainForm.SignButtonEnabled = false;
                m_oWywiadMainForm.SaveButtonEnable = false;
            }
            else
            {
                m_oWywiadMainForm.SignButtonEnabled = true;
                m_oWywiadMainForm.SaveButtonEnable = true;
            }
            // Clearing first prevents pages from a previously shown interview type from remaining
            // next to the new ones.
            m_oWywiadMainForm.ClearPageContainers();
            foreach (IInterviewPartPresenter oInterviewPartPresenter in m_oInterviewContext.InterviewType.InterviewParts)
            {
                m_oWywiadMainForm.AddPageContainer(oInterviewPartPresenter.DisplayName, oInterviewPartPresenter.InterviewPagesContainer);
            }
        }
        private void signClicked(object sender, EventArgs e)
        {
            DialogResult result = MessageBoxCustom.ShowYesNoCancel(Strings.INTERVIEW_CLOSING_SHOULD_SAVE,Strings.INTERVIEW_TITLE,DialogResult.Yes);
            // Only Yes signs; No and Cancel leave the interview unchanged.
            if(result == DialogResult.Yes)
            {
                m_oInterviewService.SignInterview();
            }
        }

        private void interviewContext_ModelChanged(object sender, EventArgs e)
        {
            // Handlers are detached only when the model becomes null. Removal works with new
            // delegates because delegates compare equal by target and method.
            if (m_oInterviewContext.Model == null)
            {
                m_oWywiadMainForm.CloseClicked -= new EventHandler(_wywiadMainForm_CloseClicked);
                m_oWywiadMainForm.SaveClicked -= new EventHandler(wywiadMainForm_SaveClicked);
                m_oWywiadMainForm.SignClicked -= new EventHandler(signClicked);
                m_oInterviewContext.ModelChanged -= new EventHandler(interviewContext_ModelChanged);
            }
        }
        public IInterviewPartsContainer InterviewPartsContainer
        {
            get { return m_oWywiadMainForm; }
        }

        public event EventHandler ClosePresenterView;

        private void presenter_PageModified(object sender, EventArgs e)
        {
            m_oWywiadMainForm.SaveButtonEnable = true;
        }

        private void wywiadMainForm_SaveClicked(object sender, EventArgs e)
        {
            m_oInterviewService.SaveInteview();
        }

        private void _wywiadMainForm_CloseClicked(object sender, EventArgs e)
        {

            DialogResult result = m_oConfirmClosePresenter.Show();
            if (result == DialogResult.Cancel)
            {
                return;
            }

            // The event is raised with null arguments; with no subscriber, the null-conditional
            // call does nothing.
            ClosePresenterView?.Invoke(this, null);
        }
    }
}
