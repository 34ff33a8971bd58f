/*
 * Builds the view for the first page of a type 3 interview and passes it the model's respondent
 * and update section objects.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc3;

namespace AlmeTec.InteviewPages
{
    /// <summary>
    /// Binds the first page of a type 3 interview: respondent and update section.
    /// </summary>
    internal class Type3Page1_1Presenter : InterviewPageBasePresenter<Type3Page1_1Control, InterviewType3Model>,
        IInterviewPagePresenter
    {
        /// <summary>
        /// The cast throws InvalidCastException when the context holds a model of another interview
        /// type.
        /// </summary>
        public Type3Page1_1Presenter(IInterviewContext oContext)
            : base((InterviewType3Model)oContext.Model)
        {
        }

        protected override Type3Page1_1Control InitPresenter()
        {
            // This view is built without a dictionary service.
            var oView = new Type3Page1_1Control();

            oView.Respondent = m_oModel.Respondent;
            oView.AktualizacjaWywiadu = m_oModel.AktualizacjaWywiadu;

            return oView;
        }
    }
}
