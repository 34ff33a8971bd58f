/*
 * Builds a family-situation page of the type 1 interview and hands it the model's SytuacjaRodzinna
 * object. Pages 3_2 and 3_3 are bound to that same property.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
	internal class Page3_1Presenter : InterviewPageBasePresenter<Page3_1Control, InterviewType1Model>, IInterviewPagePresenter
	{
		public Page3_1Presenter(IInterviewContext oContext) : base((InterviewType1Model)oContext.Model)
		{
		}

		protected override Page3_1Control InitPresenter()
		{
            Page3_1Control oView = new Page3_1Control();
            oView.SytuacjaRodzinna = m_oModel.SytuacjaRodzinna;

            return oView;
		}
	}
}
