/*
 * Builds another family-situation page of the type 1 interview, binding it to the model's
 * SytuacjaRodzinna, as pages 3_1 and 3_3 do.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
	internal class Page3_2Presenter : InterviewPageBasePresenter<Page3_2Control, InterviewType1Model>, IInterviewPagePresenter
	{
		public Page3_2Presenter(IInterviewContext oContext) : base((InterviewType1Model)oContext.Model)
		{
		}

		protected override Page3_2Control InitPresenter()
		{
            Page3_2Control oView = new Page3_2Control();
            oView.SytuacjaRodzinna = m_oModel.SytuacjaRodzinna;

            return oView;
		}
	}

}
