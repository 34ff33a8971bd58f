/*
 * Builds a page of the type 3 interview and binds it to the model's AktualizacjaWywiadu object,
 * which is its only data.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc3;

namespace AlmeTec.InteviewPages
{
	internal class Type3Page2_1Presenter : InterviewPageBasePresenter<Type3Page2_1Control, InterviewType3Model>,
		IInterviewPagePresenter
	{
        public Type3Page2_1Presenter(IInterviewContext oContext) : base((InterviewType3Model)oContext.Model)
        {}

        protected override Type3Page2_1Control InitPresenter()
        {
            var oView = new Type3Page2_1Control();

            oView.AktualizacjaWywiadu = m_oModel.AktualizacjaWywiadu;

           return oView;
        }
	}
}
