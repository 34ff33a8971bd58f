/*
 * Presenter for the start view. Init creates the DefaultViewControl. When the user picks an
 * interview type there, the presenter asks the interview service to create a new interview of that
 * type. DeInit and DoEscape do nothing, and this class does not raise ClosePresenterView.
 */
using System;
using Beldevex.DB;
using IxneRex.Presenter;
using AlmeTec.Interfaces;
using SolvaRo.Forms;
using SolvaRo.Interfaces;

namespace AlmeTec.MajorPresenters
{
    class DefaultViewPresenter : IDefaultViewPresenter
    {
        #region Fields
        private IWywiadService m_oService;
        private DefaultViewControl m_oView;
        #endregion

        #region Constructor
        public DefaultViewPresenter(IWywiadService oService)
        {
            this.m_oService = oService;
        }
        #endregion

        #region IAlmeTec Members

        /// <summary>
        /// Null until Init runs.
        /// </summary>
        public ISolvaRo View
        {
            get { return this.m_oView; }
        }

        public event EventHandler ClosePresenterView;

        public void DeInit()
        {
        }

        public void DoEscape()
        {
            
        }

        public void Init()
        {
            m_oView = new DefaultViewControl();
            m_oView.InterviewChoosen += new EventHandler(interviewChoosen);
        }

        #endregion

        #region Events

        private void interviewChoosen(object sender, EventArgs e)
        {
            // The view's InterviewType is passed to NewWywiad as an int.
            m_oService.NewWywiad((int)m_oView.InterviewType);
        }

        #endregion

    }
}
