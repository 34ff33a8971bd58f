/*
 * Presenter for a page whose control is handed the PotrzebyOczekiwania part of a type-1 interview
 * model; it takes no dictionary service.
 */
using IxneRex.Models.Interview;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
    class Page6_1Presenter : InterviewPageBasePresenter<Page6_1Control, InterviewType1Model>, Interfaces.IInterviewPagePresenter
    {
        #region Constructor
        /// <summary>
        /// Casting the context's model throws InvalidCastException unless it is an
        /// InterviewType1Model.
        /// </summary>
        public Page6_1Presenter(Interfaces.IInterviewContext oContext)
            : base((InterviewType1Model)oContext.Model)
        {
        }
        #endregion


        #region Protected and Private members

        protected override Page6_1Control InitPresenter()
        {
            Page6_1Control ctrl = new Page6_1Control();
            ctrl.PotrzebyOczekiwania = m_oModel.PotrzebyOczekiwania;
            return ctrl;
        }

        #endregion
    }
}
