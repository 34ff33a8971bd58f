/*
 * Shared lifecycle for the interview selection dialogs. Init attaches the control's Cancel, Choose
 * and SelectionChanged events, loads the current user's interviews and lets the subclass configure
 * the control. Choose runs doPreCloseAction, which can keep the dialog open. It then closes
 * through the cancel path and afterwards calls doPostCloseAction(false). Cancel and Escape close
 * with doPostCloseAction(true) only.
 */
using System;
using Beldevex.DB;
using TelvaRia.Interfaces;
using TelvaRia.Models;
using AlmeTec.Interfaces;
using SolvaRo.Interfaces;
using IxneRex;
using TelvaRia;

namespace AlmeTec.SelectInterview
{
    internal abstract class SelectInterviewBasePresenter : ISelectInterviewPresenter
    {
        #region Fields

        protected readonly IUserContext m_oUserContext;

        protected readonly IOpenInterviewContainerControl m_oOpenContainerControl;

        protected IWywiadService m_oWywiadService;

        #endregion

        #region Constructor

        public SelectInterviewBasePresenter(IUserContext oUserContext, IOpenInterviewContainerControl opnContainerControl, IWywiadService oWywiadService)
        {
            this.m_oUserContext = oUserContext;
            this.m_oOpenContainerControl = opnContainerControl;
            this.m_oWywiadService = oWywiadService;
        }

        #endregion

        #region Events
        public event EventHandler ClosePresenterView;
        #endregion

        public void DoEscape()
        {
            // Escape behaves exactly like Cancel, with null sender and args.
            _opnContainerControl_CancelClicked(null, null);
        }

        #region Properties
        public ISolvaRo View
        {
            get { return this.m_oOpenContainerControl; }
        }
        #endregion

        #region Public methods
        public void Init()
        {
            // Detaching first means a repeated Init does not attach the handlers twice.
            cleanUp();
            m_oOpenContainerControl.CancelClicked += new EventHandler(_opnContainerControl_CancelClicked);
            m_oOpenContainerControl.ChooseClicked += new EventHandler(_opnContainerControl_ChooseClicked);
            m_oOpenContainerControl.SelectionChanged += new EventHandler(openContainerControl_SelectionChanged);
            // Choose stays disabled until a selection exists; the SelectionChanged handler turns
            // it on.
            m_oOpenContainerControl.ChooseButtonEnabled = false;
            updateList();
            // Runs last, so subclasses can override the defaults set above.
            this.internalInit();
        }
        #endregion

        protected void updateList()
        {
            // Replaces the control's whole list with what WywiadyFromUser returns.
            m_oOpenContainerControl.Interviews = m_oWywiadService.WywiadyFromUser();
        }


        #region protected virtual members
        protected abstract void internalInit();
        /// <summary>
        /// tutaj wstawiamy kod wykonujący się przed zamknięciem okna...
        ///
        /// </summary>
        /// true - kontynuujemy zamykanie
        /// false - nie kontynuujemy
        protected virtual bool doPreCloseAction() { return true; }
        /// <summary>
        /// tutaj wstawiamy kod wykonujący się po zamknięciu okna...
        /// </summary>
        protected virtual void doPostCloseAction(bool onCancel) { }

        protected virtual void selectionChanged() { }
        #endregion

        #region Private members        
        /// <summary>
        /// Order on Choose: the pre-close check, then the cancel path (detach,
        /// doPostCloseAction(true), ClosePresenterView), then a second detach and
        /// doPostCloseAction(false). A subclass must treat onCancel true as work that may also run
        /// just before a real choose.
        /// </summary>
        protected virtual void _opnContainerControl_ChooseClicked(object sender, EventArgs e)
        {            
            if (!doPreCloseAction())
                return;
            _opnContainerControl_CancelClicked(null, null);
            this.cleanUp();
            doPostCloseAction(false);
        }

        protected virtual void _opnContainerControl_CancelClicked(object sender, EventArgs e)
        {
            this.cleanUp();
            doPostCloseAction(true);
            // Raised with null args; on Choose the owner is notified before the
            // doPostCloseAction(false) work runs.
            ClosePresenterView?.Invoke(this, null);
        }

        private void openContainerControl_SelectionChanged(object sender, EventArgs e)
        {
            // Enables Choose for any non-empty selection, then lets the subclass update its own
            // buttons.
            if (m_oOpenContainerControl.SelectedInteviews.Count > 0)
                m_oOpenContainerControl.ChooseButtonEnabled = true;
            else
                m_oOpenContainerControl.ChooseButtonEnabled = false;
            selectionChanged();
        }

        protected void cleanUp()
        {
            // Each new delegate equals the attached one, because both target the same method on
            // the same instance, so the subscription is detached; removing a handler that is not
            // attached does nothing.
            m_oOpenContainerControl.CancelClicked -= new EventHandler(_opnContainerControl_CancelClicked);
            m_oOpenContainerControl.ChooseClicked -= new EventHandler(_opnContainerControl_ChooseClicked);
            m_oOpenContainerControl.SelectionChanged -= new EventHandler(openContainerControl_SelectionChanged);            
        }

        #endregion
    }
}
