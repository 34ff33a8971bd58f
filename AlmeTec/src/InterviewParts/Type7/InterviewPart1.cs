/*
 * Sets up an interview part with a single page. InitPresenter creates a Type7Page1_1Presenter from
 * the interview context, initialises it, routes its PageModified event to presenter_PageModified
 * and registers it with addPage.
 */
using System;

using AlmeTec.Interfaces;
using SolvaRo.Interfaces;
using AlmeTec.InteviewPages;
using IxneRex.Services;   

namespace AlmeTec.InterviewParts.Type7
{
    internal class InterviewPart1 : InterviewPartBase, IInterviewPartPresenter
    {
        public InterviewPart1(IInterviewPagesContainerControl oView, IInterviewContext oInterviewContext,ICentralDictonaryService oDictonaryService)
            : base(oView, oInterviewContext,oDictonaryService)
        { }

        #region IInterviewPartPresenter Members

        /// <summary>
        /// The surrounding #region only affects layout; this method overrides a base-class member.
        /// </summary>
        protected override void InitPresenter()
        {
            
            {
                IInterviewPagePresenter presenter = new Type7Page1_1Presenter(m_oInterviewContext);
                presenter.Init();
                presenter.PageModified += new EventHandler(presenter_PageModified);
                addPage(presenter);
            }
        }

        public string DisplayName
        {
            get { return @"Dane osoby";}
        }

        #endregion
    }
}
