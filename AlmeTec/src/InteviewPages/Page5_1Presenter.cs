/*
 * Builds the health-situation page of the type 1 interview with the dictionary service. It binds
 * the model's SytuacjaZdrowotna and its list of illness types.
 */
using IxneRex.Models.Interview;
using IxneRex.Services;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
    internal class Page5_1Presenter : InterviewPageBasePresenter<Page5_1Control, InterviewType1Model>, IInterviewPagePresenter
    {
        public Page5_1Presenter(IInterviewContext oContext, ICentralDictonaryService oDictonaryService) : base((InterviewType1Model)oContext.Model, oDictonaryService)
		{}

        protected override Page5_1Control InitPresenter()
        {
            Page5_1Control oView= new Page5_1Control(m_oDictonaryService);
            oView.SytuacjaZdrowotna = m_oModel.SytuacjaZdrowotna;
			// RodzajeSchorzen is read through SytuacjaZdrowotna, so that object must be non-null
			// when the page is built.
			oView.RodzajeSchorzen = m_oModel.SytuacjaZdrowotna.RodzajeSchorzen;
			return oView;

        }
    }
}
