/*
 * Sets up an interview part with two pages. The constructor only forwards its three dependencies
 * to the base class, and the InitPresenter override creates, initialises, wires and adds each page
 * presenter in turn.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type1
{
    /// <summary>
    ///  Sytuacja zawodowa
    /// </summary>
    internal class InterviewPart4 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart4(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        protected override void InitPresenter()
        {
            {
                IInterviewPagePresenter presenter = new Page4_1Presenter(m_oInterviewContext);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }
            {
                // This second page is added after Page4_1Presenter, and both receive the same
                // m_oInterviewContext instance.
                IInterviewPagePresenter presenter = new Page4_2Presenter(m_oInterviewContext);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }

        }

        #region IInterviewPartPresenter Members

        public string DisplayName
        {
            // This is a fixed string literal, so the part's name does not depend on any context
            // state.
            get { return @"Syt. zawodowa"; }
        }

        #endregion
    }
}
