/*
 * Builds the page for the work situation of family members in the type 1 interview. It fills ten
 * view slots from the model's SytuacjaZawodowa through GetOsobaBezrobotna, one slot per zero-based
 * index.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
	internal class Page4_1Presenter : InterviewPageBasePresenter<Page4_1Control, InterviewType1Model>, IInterviewPagePresenter
	{
		public Page4_1Presenter(IInterviewContext oContext) : base((InterviewType1Model)oContext.Model)
		{
		}

		protected override Page4_1Control InitPresenter()
		{
            Page4_1Control oView = new Page4_1Control();
            // Indices run from 0 to 9, so slot n receives the entry at index n minus 1. For
            // example, SytuacjaZawodowaCzlonkaRodziny10 gets GetOsobaBezrobotna(9).
            // SytuacjaZawodowa must be non-null.
            oView.SytuacjaZawodowaCzlonkaRodziny1 = m_oModel.SytuacjaZawodowa.GetOsobaBezrobotna(0);
            oView.SytuacjaZawodowaCzlonkaRodziny2 = m_oModel.SytuacjaZawodowa.GetOsobaBezrobotna(1);
            oView.SytuacjaZawodowaCzlonkaRodziny3 = m_oModel.SytuacjaZawodowa.GetOsobaBezrobotna(2);
            oView.SytuacjaZawodowaCzlonkaRodziny4 = m_oModel.SytuacjaZawodowa.GetOsobaBezrobotna(3);
            oView.SytuacjaZawodowaCzlonkaRodziny5 = m_oModel.SytuacjaZawodowa.GetOsobaBezrobotna(4);
            oView.SytuacjaZawodowaCzlonkaRodziny6 = m_oModel.SytuacjaZawodowa.GetOsobaBezrobotna(5);
            oView.SytuacjaZawodowaCzlonkaRodziny7 = m_oModel.SytuacjaZawodowa.GetOsobaBezrobotna(6);
            oView.SytuacjaZawodowaCzlonkaRodziny8 = m_oModel.SytuacjaZawodowa.GetOsobaBezrobotna(7);
            oView.SytuacjaZawodowaCzlonkaRodziny9 = m_oModel.SytuacjaZawodowa.GetOsobaBezrobotna(8);
            oView.SytuacjaZawodowaCzlonkaRodziny10 = m_oModel.SytuacjaZawodowa.GetOsobaBezrobotna(9);

            return oView;
		}
	}
}
