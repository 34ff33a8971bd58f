using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc2;

namespace AlmeTec.InteviewPages.Type2
{
    sealed class Type2Page3_1Presenter : InterviewPageBasePresenter<Type2Page3_1Control, InterviewType2Model>, IInterviewPagePresenter
    {
        /// <summary>
        /// The interview context's model is cast to InterviewType2Model, so this page must only be
        /// built for a type-two interview; any other model throws InvalidCastException here.
        /// </summary>
        public Type2Page3_1Presenter(IInterviewContext oContext) : base((InterviewType2Model)oContext.Model)
        {
        }
        #region Overrides

        protected override Type2Page3_1Control InitPresenter()
        {
            var oView = new Type2Page3_1Control();
            // The view binds the model's own family-help object, so its edits land in the model.
            oView.PomocOsobyRodziny = m_oModel.PomocOsobyRodziny;
            return oView;
        }

        #endregion       
    }
}
