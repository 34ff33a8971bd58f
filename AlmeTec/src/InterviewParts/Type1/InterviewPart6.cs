/*
 * Defines an interview part with a single page. InitPresenter builds one page presenter on the
 * shared interview context, initialises it, routes its PageModified event to
 * presenter_PageModified and adds it with addPage, while DisplayName supplies a constant label.
 */
using System;

using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using SolvaRo.Interfaces;
using IxneRex.Services;

namespace AlmeTec.InterviewParts.Type1
{
    /// <summary>
    /// potrzeby mieszkaniowe
    /// </summary>
    internal class InterviewPart6 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart6(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        protected override void InitPresenter()
        {
            {
                IInterviewPagePresenter presenter = new Page6_1Presenter(m_oInterviewContext);
                // Init is called before the event hookup and before addPage, so the page is
                // already initialised when it is added.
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
