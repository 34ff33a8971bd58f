/*
 * Generic base for interview page presenters. A subclass supplies InitPresenter to build its view
 * and fill it from the shared model. Init then keeps that view and passes its PageModified event
 * outward, with the presenter as the sender. The model and, when given, the dictionary service are
 * held for the subclass to use while it builds the view.
 */
using System;
using IxneRex.Services;
using TelvaRia.Interfaces;
using SolvaRo.Interfaces;

namespace AlmeTec.InteviewPages
{
    abstract class InterviewPageBasePresenter<TView, TModel>
        where TView : IInterviewPageControl
        where TModel : IWywiadMainModel
    {
        protected TModel m_oModel;
        protected TView m_oView;
        protected ICentralDictonaryService m_oDictonaryService;

        #region Constructor
        /// <summary>
        /// With this constructor m_oDictonaryService stays null, so a view built from it gets no
        /// dictionary service.
        /// </summary>
        public InterviewPageBasePresenter(TModel oModel)
        {
            this.m_oModel = oModel;
        }


        public InterviewPageBasePresenter(TModel oModel, ICentralDictonaryService oDictonaryService)
        {
            this.m_oModel = oModel;
            this.m_oDictonaryService = oDictonaryService;
        }
        #endregion


        #region IInterviewPagePresenter Members

        /// <summary>
        /// Stays null until Init has built the view.
        /// </summary>
        public IInterviewPageControl PageView
        {
            get { return this.m_oView; }
        }

        protected abstract TView InitPresenter();

        /// <summary>
        /// Builds the view and forwards its edits as PageModified.
        /// </summary>
        public void Init()
        {
            this.m_oView = InitPresenter();
            this.m_oView.PageModified += View_PageModified;
        }

        public virtual void Validate()
        {
            
        }

        public event EventHandler PageModified;
        private void View_PageModified(object sender, EventArgs e)
        {
            // Re-raised with this presenter as sender and null event args, so listeners learn
            // which page changed but not which control inside it.
            PageModified?.Invoke(this, null);
        }

        #endregion
    }
}
