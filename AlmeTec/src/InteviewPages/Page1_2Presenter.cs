/*
 * Creates the second page of the type 1 interview, using the dictionary service, and fills it with
 * the family members held by the model. Each of the fourteen family-member slots on the view gets
 * the member at the matching zero-based index.
 */
using IxneRex.Models.Interview;
using IxneRex.Services;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
    internal class Page1_2Presenter : InterviewPageBasePresenter<Page1_2Control, InterviewType1Model>, IInterviewUpdateReadyPagePresenter
    {        
		public Page1_2Presenter(IInterviewContext oContext, ICentralDictonaryService oDictonaryService) : base((InterviewType1Model)oContext.Model, oDictonaryService)
		{}

        /// <summary>
        /// Keeps the control created in InitPresenter, so the presenter still holds a reference to
        /// it after returning it.
        /// </summary>
        private Page1_2Control oView;

        protected override Page1_2Control InitPresenter()
        {
            oView = new Page1_2Control(m_oDictonaryService);
            // Slot names are one-based and indices are zero-based: CzlonekRodziny1 receives
            // GetCzlonekRodziny(0), and CzlonekRodziny14 receives GetCzlonekRodziny(13).
            oView.CzlonekRodziny1 = m_oModel.GetCzlonekRodziny(0);
            oView.CzlonekRodziny2 = m_oModel.GetCzlonekRodziny(1);
            oView.CzlonekRodziny3 = m_oModel.GetCzlonekRodziny(2);
            oView.CzlonekRodziny4 = m_oModel.GetCzlonekRodziny(3);
            oView.CzlonekRodziny5 = m_oModel.GetCzlonekRodziny(4);
            oView.CzlonekRodziny6 = m_oModel.GetCzlonekRodziny(5);
            oView.CzlonekRodziny7 = m_oModel.GetCzlonekRodziny(6);
            oView.CzlonekRodziny8 = m_oModel.GetCzlonekRodziny(7);
            oView.CzlonekRodziny9 = m_oModel.GetCzlonekRodziny(8);
            oView.CzlonekRodziny10 = m_oModel.GetCzlonekRodziny(9);
            oView.CzlonekRodziny11 = m_oModel.GetCzlonekRodziny(10);
            oView.CzlonekRodziny12 = m_oModel.GetCzlonekRodziny(11);
            oView.CzlonekRodziny13 = m_oModel.GetCzlonekRodziny(12);
            oView.CzlonekRodziny14 = m_oModel.GetCzlonekRodziny(13);

            return oView;
        }
    }
}
