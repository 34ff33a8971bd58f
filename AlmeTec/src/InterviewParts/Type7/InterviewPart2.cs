/*
 * Sets up a one-page interview part. The constructor forwards its three arguments to the base
 * class, and InitPresenter builds a Type7Page2_1Presenter on the interview context, initialises
 * it, forwards its PageModified event and adds it via addPage.
 */
using System;

using AlmeTec.Interfaces;
using SolvaRo.Interfaces;
using AlmeTec.InteviewPages;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type7
{
    /// <summary>
    /// Straty
    /// </summary>
    internal class InterviewPart2 : InterviewPartBase, IInterviewPartPresenter 
    {
        public InterviewPart2(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext, ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext, oDictonaryService)
        { }

        #region IInterviewPartPresenter Members

        protected override void InitPresenter()
        {

            {
                IInterviewPagePresenter presenter = new Type7Page2_1Presenter(m_oInterviewContext);
                presenter.Init();
                // The handler is attached after Init, so only PageModified events raised after
                // Init reach presenter_PageModified.
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }
        }

        public string DisplayName
        {
            get { return @"Straty"; }
        }

        #endregion
    }
}
