/*
 * Builds the second page of the type 4 interview. The whole model is passed to three sections on
 * previous benefits and income, and the situation update is passed as its own sub-object.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc4;

namespace AlmeTec.InteviewPages
{
	internal class Type4Page1_2Presenter : InterviewPageBasePresenter<Type4Page1_2Control, InterviewType4Model>,
        IInterviewPagePresenter
	{
        public Type4Page1_2Presenter(IInterviewContext oContext)
            : base((InterviewType4Model)oContext.Model)
        {
        }

        protected override Type4Page1_2Control InitPresenter()
        {
            var oView = new Type4Page1_2Control();

            // The same InterviewType4Model instance is handed to all three of these sections, so
            // they work on the model itself.
            oView.DotychczasoweSwiadczenia = m_oModel;
            oView.WysokoscDochodu = m_oModel;
            oView.WysokoscDochoduNaOsobe = m_oModel;
            oView.AktualizacjaSytuacji = m_oModel.AktualizacjaSytuacji;

            return oView;
        }
	}

}
