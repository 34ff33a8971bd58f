/*
 * Builds a crisis-situation page of the type 7 interview and binds it to the model's
 * SytuacjaKryzysowa, as the page built by Type7Page3_1Presenter does.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc7;

namespace AlmeTec.InteviewPages
{
	internal class Type7Page2_1Presenter : InterviewPageBasePresenter<Type7Page2_1Control, InterviewType7Model>,
        IInterviewPagePresenter
	{
        public Type7Page2_1Presenter(IInterviewContext oContext) : base((InterviewType7Model)oContext.Model)
        {}

        protected override Type7Page2_1Control InitPresenter()
        {
            var oView = new Type7Page2_1Control();

            oView.SytuacjaKryzysowa = m_oModel.SytuacjaKryzysowa;

           return oView;
        }
	}
}
