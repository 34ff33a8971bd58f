/*
 * Builds the second work-situation page of the type 1 interview and binds it to the whole
 * SytuacjaZawodowa object from the model.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
	internal class Page4_2Presenter : InterviewPageBasePresenter<Page4_2Control, InterviewType1Model>, IInterviewPagePresenter
	{
		public Page4_2Presenter(IInterviewContext oContext)
			: base((InterviewType1Model)oContext.Model)
		{
		}

		protected override Page4_2Control InitPresenter()
		{
            Page4_2Control oView = new Page4_2Control();
            oView.SytuacjaZawodowa = m_oModel.SytuacjaZawodowa;
			return oView;
		}
	}

}
