/*
 * Assembles the first interview part from four page presenters that all share the interview
 * context, three of them also using the dictionary service. InitPresenter creates each page,
 * initializes it, subscribes the part to its PageModified event and registers it through addPage,
 * in order 1_1 to 1_4. References to the second and third pages are kept in fields.
 */
using System;
using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using IxneRex.Model;
using IxneRex.Services;
using SolvaRo.Interfaces;

namespace AlmeTec.InterviewParts.Type1
{
    class InterviewPart1 : InterviewPartBase, IInterviewPartPresenter
    {
        #region Page refrence
        /// <summary>
        /// Assigned in InitPresenter to the Page1_2 presenter, and page1_3 to the Page1_3
        /// presenter.
        /// </summary>
        private IInterviewUpdateReadyPagePresenter page1_2;
        private IInterviewUpdateReadyPagePresenter page1_3;
        #endregion

        #region Constructors
        public InterviewPart1(IInterviewPagesContainerControl oView,
                              IInterviewContext oInterviewContext,
                              ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }
        #endregion

        protected override void InitPresenter()
        {
            #region Init Pages
            // Each page is initialized and subscribed to the shared presenter_PageModified handler
            // before addPage, so edits on any page reach this part.
            IInterviewUpdateReadyPagePresenter pagePresenter1 = new Page1_1Presenter(m_oInterviewContext, m_oDictonaryService);
            pagePresenter1.Init();
            pagePresenter1.PageModified += new EventHandler(presenter_PageModified);
            addPage(pagePresenter1);

            IInterviewUpdateReadyPagePresenter presenter12 = new Page1_2Presenter(m_oInterviewContext, m_oDictonaryService);
            page1_2 = presenter12;
            presenter12.Init();
            presenter12.PageModified += new EventHandler(presenter_PageModified);
            addPage(presenter12);

            IInterviewUpdateReadyPagePresenter presenter13 = new Page1_3Presenter(m_oInterviewContext, m_oDictonaryService);
            page1_3 = presenter13;
            presenter13.Init();
            presenter13.PageModified += new EventHandler(presenter_PageModified);
            addPage(presenter13);

            // This page is only an IInterviewPagePresenter and is built without the dictionary
            // service.
            IInterviewPagePresenter presenter14 = new Page1_4Presenter(m_oInterviewContext);
            presenter14.Init();
            presenter14.PageModified += new EventHandler(presenter_PageModified);
            addPage(presenter14);
            #endregion
        }

        #region IInterviewPartPresenter Members
        public string DisplayName
        {
            // A fixed label, not read from the dictionary service.
            get { return "Dane osoby"; }
        }
        #endregion
    }
}
