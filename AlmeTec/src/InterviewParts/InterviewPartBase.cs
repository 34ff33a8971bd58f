/*
 * Runs one multi-page interview section. Init subscribes to the view's page-change event and the
 * context's BeforeSaving event, then calls InitPresenter, where the subclass registers its page
 * presenters through addPage. The view numbers pages from 1, and the presenter list is indexed
 * from 0, so the view's current number picks the presenter that supplies the shown page. Before
 * saving, each registered presenter is validated in the order it was added. Page modifications are
 * passed on through PageModified.
 */
using System;
using System.Collections.Generic;
using IxneRex.Services;
using AlmeTec.Interfaces;
using SolvaRo.Interfaces;

namespace AlmeTec.InterviewParts
{
    abstract class InterviewPartBase
    {
        public InterviewPartBase(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
        {
            m_oView = oView;
            m_oInterviewContext = oInterviewContext;
            m_oDictonaryService = oDictonaryService;
        }

        #region Events
       
        public event EventHandler PageModified;

        #endregion

        #region Public

        public void Init()
        {
            m_oView.PageIndexChanged += view_PageIndexChanged;
            m_oInterviewContext.BeforeSaving += interviewContext_BeforeSaving;

            // Subclasses fill the page list here. If they add no pages, no page is displayed and
            // MaxPageCount becomes 0.
            InitPresenter();

            if (m_listPagePresenters.Count > 0)
            {
                displayInterviewPage(1);
            }

            m_oView.MaxPageCount = m_listPagePresenters.Count;
        }

        #endregion

        #region Common Methods

        void interviewContext_BeforeSaving(object sender, EventArgs e)
        {
            foreach (var oPresenter in m_listPagePresenters)
            {
                oPresenter.Validate();
            }
        }

        public IInterviewPagesContainerControl InterviewPagesContainer { get { return m_oView; } }

        protected void addPage(IInterviewPagePresenter oPagePresenter)
        {
            m_listPagePresenters.Add(oPagePresenter);
        }

        protected void displayInterviewPage(int nInterviewPageIndex)
        {
            // Page numbers start at 1: PageNr 3 selects list index 2, and a PageNr of 0 or above
            // the page count throws ArgumentOutOfRangeException.
            var oPresenter = m_listPagePresenters[nInterviewPageIndex - 1];
            m_oView.SetInterviewPage(oPresenter.PageView);
            m_oView.PageNr = nInterviewPageIndex;
        }

        protected void view_PageIndexChanged(object sender, EventArgs e)
        {
            displayInterviewPage(m_oView.PageNr);
        }

        protected void presenter_PageModified(object sender, EventArgs e)
        {
            // Raises the event again with this part as the sender and null event data, so
            // subscribers see the part rather than the page presenter.
            if(PageModified != null) PageModified(this, null);
        }

        protected abstract void InitPresenter();

        #endregion
     
        #region Fields

        protected IInterviewContext m_oInterviewContext;
        private IInterviewPagesContainerControl m_oView;
        protected ICentralDictonaryService m_oDictonaryService;
     
        private List<IInterviewPagePresenter> m_listPagePresenters = new List<IInterviewPagePresenter>();

        #endregion
    }
}
