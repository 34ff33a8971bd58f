/*
 * Assembles an interview part of three pages, each built in its own brace block so the local name
 * presenter can be reused. Every page presenter shares the interview context, is initialised, has
 * its PageModified event routed to the inherited presenter_PageModified handler, and is then
 * passed to addPage.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type1
{
    /// <summary>
    ///  Sytuacja rodzinna
    /// </summary>
    internal class InterviewPart3 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart3(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        protected override void InitPresenter()
        {
            {
                IInterviewPagePresenter presenter = new Page3_1Presenter(m_oInterviewContext);
                // Init runs before the handler is attached, so any PageModified raised during Init
                // does not reach presenter_PageModified.
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

            {
                IInterviewPagePresenter presenter = new Page3_2Presenter(m_oInterviewContext);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

            {
                // The blocks run top to bottom, so addPage receives 3_1, then 3_2, then 3_3.
                IInterviewPagePresenter presenter = new Page3_3Presenter(m_oInterviewContext);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

        }

        #region IInterviewPartPresenter Members

        public string DisplayName
        {
            get { return @"Syt. rodzinna"; }
        }

        #endregion
    }
}
