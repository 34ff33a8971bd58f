/*
 * Sets up a one-page interview part. InitPresenter creates a Type7Page3_1Presenter with only the
 * interview context, calls Init, connects PageModified to the inherited presenter_PageModified
 * handler and then passes the presenter to addPage.
 */
using System;

using AlmeTec.Interfaces;
using SolvaRo.Interfaces;
using AlmeTec.InteviewPages;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type7
{
    /// <summary>
    /// postrzeby
    /// </summary>
    internal class InterviewPart3 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart3(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext,ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext,oDictonaryService)
        { }

        #region IInterviewPartPresenter Members

        protected override void InitPresenter()
        {

            
            {
                // The brace block limits presenter to this page's setup.
                IInterviewPagePresenter presenter = new Type7Page3_1Presenter(m_oInterviewContext);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }
        }

        public string DisplayName
        {
            // This constant literal is returned unchanged on every call, whatever the interview
            // state.
            get { return @"Potrzeby"; }
        }

        #endregion
    }
}
