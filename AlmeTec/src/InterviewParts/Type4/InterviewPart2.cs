/*
 * Sets up a one-page interview part. Its InitPresenter creates a Type4Page2_1Presenter on the
 * interview context, initialises it, connects its PageModified event to presenter_PageModified and
 * adds it with addPage.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;

namespace AlmeTec.InterviewParts.Type4
{
    internal class InterviewPart2 : InterviewPartBase, IInterviewPartPresenter
    {
        /// <summary>
        /// The constructor does no work of its own; the view, context and dictionary service all go
        /// straight to the base constructor.
        /// </summary>
        public InterviewPart2(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        protected override void InitPresenter()
        {

            {
                IInterviewPagePresenter presenter = new AlmeTec.InteviewPages.Type4Page2_1Presenter(m_oInterviewContext);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

        }

        #region IInterviewPartPresenter Members

        public string DisplayName
        {
            get { return @"Potrzeby"; }
        }

        #endregion
    }
}
