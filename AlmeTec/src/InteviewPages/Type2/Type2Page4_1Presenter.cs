/*
 * Builds the closing page of the type 2 interview. It binds three other indicated persons by
 * zero-based index and the social worker's conclusions from the model.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc2;

namespace AlmeTec.InteviewPages.Type2
{
	internal class Type2Page4_1Presenter : InterviewPageBasePresenter<Type2Page4_1Control, InterviewType2Model>, IInterviewPagePresenter
	{
        public Type2Page4_1Presenter(IInterviewContext oContext) : base((InterviewType2Model)oContext.Model)
		{
		}

        protected override Type2Page4_1Control InitPresenter()
		{
            Type2Page4_1Control oView = new Type2Page4_1Control();
            // Indices 0 to 2 fill slots 1 to 3, so InnaWskazanaOsoba3 gets
            // GetInnaWskazanaOsoba(2).
            oView.InnaWskazanaOsoba1 = m_oModel.GetInnaWskazanaOsoba(0);
            oView.InnaWskazanaOsoba2 = m_oModel.GetInnaWskazanaOsoba(1);
            oView.InnaWskazanaOsoba3 = m_oModel.GetInnaWskazanaOsoba(2);
            oView.WnioskiPracownikSocjalnego = m_oModel.WnioskiPracownikaSocjalnego;
            return oView;
        }
	}
}
