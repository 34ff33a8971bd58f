/*
 * Sets up an interview part with a single page whose presenter gets both the interview context and
 * the dictionary service. After Init, the page's PageModified event is tied to the inherited
 * presenter_PageModified handler, and the page is added with addPage.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type2
{
    internal class InterviewPart2 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart2(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        protected override void InitPresenter()
        {

            {
                // The full name is needed because the Type2 page namespace is not imported by any
                // using directive.
                IInterviewPagePresenter presenter = new AlmeTec.InteviewPages.Type2.Type2Page2_1Presenter(m_oInterviewContext, m_oDictonaryService);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

        }

        #region IInterviewPartPresenter Members

        public string DisplayName
        {
            get { return @"Członkowie rodziny"; }
        }

        #endregion
    }
}
