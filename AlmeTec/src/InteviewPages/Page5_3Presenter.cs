/*
 * Presenter for a page that binds the SytuacjaNiepelnosprawnych object of a type-1 interview model
 * to its control, which is built without the dictionary service.
 */
using IxneRex.Models.Interview;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
    class Page5_3Presenter : InterviewPageBasePresenter<Page5_3Control, InterviewType1Model>, Interfaces.IInterviewPagePresenter
    {
        #region Constructor
        /// <summary>
        /// Throws InvalidCastException if the context's model is not an InterviewType1Model.
        /// </summary>
        public Page5_3Presenter(Interfaces.IInterviewContext oContext)
            : base((InterviewType1Model)oContext.Model)
        {
        }
        #endregion


        #region Protected and Private members

        protected override Page5_3Control InitPresenter()
        {
            Page5_3Control ctrl = new Page5_3Control();
            ctrl.SytuacjaNiepelnosprawnych = m_oModel.SytuacjaZdrowotna.SytuacjaNiepelnosprawnych;
            return ctrl;
        }

        #endregion
    }
}
