/*
 * Builds the first page of the type 2 interview. It binds the respondent and the applicant's
 * statement, and passes the whole model to four income and financial-burden sections.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc2;

namespace AlmeTec.InteviewPages.Type2
{
	internal class Type2Page1_1Presenter : InterviewPageBasePresenter<Type2Page1_1Control, InterviewType2Model>,
        IInterviewPagePresenter
	{
        public Type2Page1_1Presenter(IInterviewContext oContext) : base((InterviewType2Model)oContext.Model)
        {
        }

        protected override Type2Page1_1Control InitPresenter()
        {
            Type2Page1_1Control oView = new Type2Page1_1Control();
            oView.Respondent = m_oModel.Respondent;
            // These four sections all get the same InterviewType2Model instance, so each of them
            // works on the model itself rather than on a sub-object.
            oView.LacznyDochodNaRodzine = m_oModel;
            oView.DochodNaOsobe = m_oModel;
            oView.KryteriumDochodoweDlaOsoby = m_oModel;
            oView.ObciazeniaFinansoweRodziny = m_oModel;
            oView.OsobaUbiegajacaSieOswiadczenia = m_oModel.OsobaUbiegajacaSieOswiadczenia;
            return oView;
        }
	}
}
