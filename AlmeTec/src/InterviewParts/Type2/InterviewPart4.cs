/*
 * Builds an interview part with exactly one page. The constructor only forwards its three
 * dependencies to the base class, and InitPresenter builds, initialises, wires and adds a
 * Type2Page4_1Presenter over the shared interview context.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type2
{
    internal class InterviewPart4 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart4(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }
        
        protected override void InitPresenter()
        {

            {
                IInterviewPagePresenter presenter = new AlmeTec.InteviewPages.Type2.Type2Page4_1Presenter(m_oInterviewContext);
                presenter.Init();
                // The handler is hooked up only after Init returns, so a PageModified raised
                // during Init is not forwarded.
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

        }

        #region IInterviewPartPresenter Members

        public string DisplayName
        {
            get { return @"Wskazane osoby"; }
        }

        #endregion
    }
}
