/*
 * Builds the view for the first page of a type 7 interview and passes it the model's respondent
 * and crisis section objects.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc7;

namespace AlmeTec.InteviewPages
{
    /// <summary>
    /// Binds the first page of a type 7 interview: respondent and crisis section.
    /// </summary>
    internal class Type7Page1_1Presenter : InterviewPageBasePresenter<Type7Page1_1Control, InterviewType7Model>,
        IInterviewPagePresenter
    {
        /// <summary>
        /// The cast throws InvalidCastException when the context holds a model of another interview
        /// type.
        /// </summary>
        public Type7Page1_1Presenter(IInterviewContext oContext)
            : base((InterviewType7Model)oContext.Model)
        {
        }

        protected override Type7Page1_1Control InitPresenter()
        {
            // This view is built without a dictionary service.
            var oView = new Type7Page1_1Control();

            oView.Respondent = m_oModel.Respondent;
            oView.SytuacjaKryzysowa = m_oModel.SytuacjaKryzysowa;

            return oView;
        }
    }
}
