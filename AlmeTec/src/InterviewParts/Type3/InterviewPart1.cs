/*
 * Sets up a one-page interview part. InitPresenter creates a Type3Page1_1Presenter with the
 * interview context, initialises it, routes its PageModified event to presenter_PageModified and
 * registers it with addPage, and DisplayName returns a constant.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type3
{
    internal class InterviewPart1 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart1(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        protected override void InitPresenter()
        {

            {
                // The qualified name resolves in AlmeTec.InteviewPages itself rather than in a
                // Type3 sub-namespace.
                IInterviewPagePresenter presenter = new AlmeTec.InteviewPages.Type3Page1_1Presenter(m_oInterviewContext);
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
