/*
 * Creates an interview part of four pages in a fixed order. The first two page presenters receive
 * both the interview context and the dictionary service, and the last two receive only the
 * context. Each presenter is initialised, its PageModified event is routed to the inherited
 * presenter_PageModified handler, and it is then handed to addPage.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type1
{
    /// <summary>
    ///  Sytuacja zdrowotna
    /// </summary>
    internal class InterviewPart5 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart5(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        protected override void InitPresenter()
        {
            {
                // Page5_1Presenter and Page5_2Presenter are the only pages in this part whose
                // constructors take the dictionary service.
                IInterviewPagePresenter presenter = new Page5_1Presenter(m_oInterviewContext, m_oDictonaryService);
                presenter.Init();
                // Because it subscribes after Init, events raised while the page initialises are
                // not forwarded.
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }
            
            {
                IInterviewPagePresenter presenter = new Page5_2Presenter(m_oInterviewContext, m_oDictonaryService);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

            {
                IInterviewPagePresenter presenter = new Page5_3Presenter(m_oInterviewContext);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

            {
                // This block is added last, so it is the fourth page passed to addPage.
                IInterviewPagePresenter presenter = new Page5_4Presenter(m_oInterviewContext);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }
            

        }

        #region IInterviewPartPresenter Members

        public string DisplayName
        {
            get { return @"Syt. zdrowotna"; }
        }

        #endregion
    }
}
