/*
 * Sets up a one-page interview part. The constructor passes its arguments straight to the base
 * class, and InitPresenter builds a Type2Page1_1Presenter on the interview context, initialises
 * it, forwards its PageModified event and registers it through addPage.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type2
{
    internal class InterviewPart1 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart1(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        protected override void InitPresenter()
        {

            {
                // The presenter type is written with its full namespace because it lives in
                // AlmeTec.InteviewPages.Type2, which no using directive imports.
                IInterviewPagePresenter presenter = new AlmeTec.InteviewPages.Type2.Type2Page1_1Presenter(m_oInterviewContext);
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
