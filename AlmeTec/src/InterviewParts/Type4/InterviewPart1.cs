/*
 * Builds an interview part of two pages in order: Type4Page1_1Presenter, which also takes the
 * dictionary service, then Type4Page1_2Presenter, which takes only the context. Each is
 * initialised, has PageModified routed to presenter_PageModified and is handed to addPage.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;

namespace AlmeTec.InterviewParts.Type4
{
    internal class InterviewPart1 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart1(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        protected override void InitPresenter()
        {

            {
                // m_oDictonaryService and m_oInterviewContext are not declared in this class, so
                // they are inherited from the base class.
                IInterviewPagePresenter presenter = new AlmeTec.InteviewPages.Type4Page1_1Presenter(m_oInterviewContext, m_oDictonaryService);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }
            {
                // A separate brace block lets this second presenter reuse the local name
                // presenter.
                IInterviewPagePresenter presenter = new AlmeTec.InteviewPages.Type4Page1_2Presenter(m_oInterviewContext);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

        }

        #region IInterviewPartPresenter Members

        public string DisplayName
        {
            get { return @"Dane osoby"; }
        }

        #endregion
    }
}
