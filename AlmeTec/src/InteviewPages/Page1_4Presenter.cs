/*
 * Builds the fourth page of the type 1 interview. The whole model is passed in as the spouse and
 * relatives data, and the income-and-expense and alimony sections are passed as their own
 * sub-objects.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc1;


namespace AlmeTec.InteviewPages
{
    internal class Page1_4Presenter : InterviewPageBasePresenter<Page1_4Control, InterviewType1Model>, IInterviewPagePresenter
    {
        public Page1_4Presenter(IInterviewContext oContext) : base((InterviewType1Model)oContext.Model)
        {
        }
        protected override Page1_4Control InitPresenter()
        {
            var oView = new Page1_4Control();
            // The model itself, not one of its sub-objects, is handed over here, so the control
            // works on the same InterviewType1Model instance.
            oView.DaneMalzonkaWstepnychZstepnych = m_oModel;
            oView.DochodWydatki = m_oModel.DochodWydatki;
            oView.Alimenty = m_oModel.Alimenty;

            return oView;
        }
    }
}
