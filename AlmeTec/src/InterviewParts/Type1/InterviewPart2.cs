/*
 * Builds an interview part with one page. The constructor hands the view, context and dictionary
 * service to the base class, and InitPresenter creates the page presenter, initialises it,
 * forwards its PageModified event and registers it through addPage.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type1
{
    /// <summary>
    ///  sytuacja mieszkaniowa
    /// </summary>
    internal class InterviewPart2 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart2(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        protected override void InitPresenter()
        {

            {
                // The page presenter gets only the shared interview context, not the dictionary
                // service.
                IInterviewPagePresenter presenter = new Page2_1Presenter(m_oInterviewContext);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

        }

        #region IInterviewPartPresenter Members

        public string DisplayName
        {
            get { return @"Syt. mieszkaniowa"; }
        }

        #endregion
    }
}
