/*
 * Builds a further family-situation page of the type 1 interview and binds it to the model's
 * SytuacjaRodzinna, as pages 3_1 and 3_2 do.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
	internal class Page3_3Presenter : InterviewPageBasePresenter<Page3_3Control, InterviewType1Model>, IInterviewPagePresenter
	{
		public Page3_3Presenter(IInterviewContext oContext) : base((InterviewType1Model)oContext.Model)
		{
		}

		protected override Page3_3Control InitPresenter()
		{
            Page3_3Control oView = new Page3_3Control();
            oView.SytuacjaRodzinna = m_oModel.SytuacjaRodzinna;

            return oView;
		}
	}
}
