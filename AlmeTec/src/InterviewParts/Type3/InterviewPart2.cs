/*
 * Defines an interview part with one page. InitPresenter builds the page from the shared interview
 * context, initialises it, connects it to the inherited presenter_PageModified handler and passes
 * it to addPage, and DisplayName gives the part a fixed label.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type3
{
    internal class InterviewPart2 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart2(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        protected override void InitPresenter()
        {

            {
                IInterviewPagePresenter presenter = new AlmeTec.InteviewPages.Type3Page2_1Presenter(m_oInterviewContext);
                // Init runs before the subscription and addPage, so the page is set up when added
                // and events it raises during Init are not forwarded.
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

           
        }

        #region IInterviewPartPresenter Members

        public string DisplayName
        {
            get { return @"Wnioski"; }
        }

        #endregion
    }
}
