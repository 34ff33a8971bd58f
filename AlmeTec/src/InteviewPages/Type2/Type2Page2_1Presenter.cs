/*
 * Creates the family-members page of the type 2 interview with the dictionary service and fills
 * fourteen slots from the type 2 model. Each slot gets the entry at the matching zero-based index.
 */
using IxneRex.Models.Interview;
using IxneRex.Services;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc2;

namespace AlmeTec.InteviewPages.Type2
{
	internal class Type2Page2_1Presenter : InterviewPageBasePresenter<Type2Page2_1Control, InterviewType2Model>,
        IInterviewUpdateReadyPagePresenter
	{
        public Type2Page2_1Presenter(IInterviewContext oContext, ICentralDictonaryService oDictonaryService) : base((InterviewType2Model)oContext.Model, oDictonaryService)
        {}
        /// <summary>
        /// Keeps the control built in InitPresenter, so the presenter holds a reference to it after
        /// returning it.
        /// </summary>
        private Type2Page2_1Control oView;
        protected override Type2Page2_1Control InitPresenter()
        {
            oView = new Type2Page2_1Control(m_oDictonaryService);
            // The slot number is one above the index: CzlonekRodziny1 gets GetCzlonekRodziny(0),
            // and CzlonekRodziny14 gets GetCzlonekRodziny(13).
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
