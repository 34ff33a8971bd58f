/*
 * Provides a one-page interview part. InitPresenter creates the page presenter with only the
 * interview context, calls Init, connects PageModified to presenter_PageModified and hands the
 * presenter to addPage, and DisplayName returns a constant label.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type2
{
    internal class InterviewPart3 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart3(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        protected override void InitPresenter()
        {

            {
                IInterviewPagePresenter presenter = new AlmeTec.InteviewPages.Type2.Type2Page3_1Presenter(m_oInterviewContext);
                presenter.Init();
                // A new EventHandler wraps the inherited presenter_PageModified, so modifications
                // reported by the page reach this part's handler.
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

        }

        #region IInterviewPartPresenter Members

        public string DisplayName
        {
            get { return @"Pomoc udzielana"; }
        }

        #endregion
    }
}
