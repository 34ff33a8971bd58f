/*
 * Builds the housing-situation page of the type 1 interview and binds the housing object, its
 * dwelling part and its utilities part from the model.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
	internal class Page2_1Presenter : InterviewPageBasePresenter<Page2_1Control, InterviewType1Model>,
        IInterviewPagePresenter
	{
        public Page2_1Presenter(IInterviewContext oContext) : base((InterviewType1Model)oContext.Model)
        {
        }

        protected override Page2_1Control InitPresenter()
        {
            Page2_1Control oView = new Page2_1Control();
            oView.SytuacjaMieszkaniowa = m_oModel.SytuacjaMieszkaniowa;
            // Mieszkanie and Instalacje are read through the same SytuacjaMieszkaniowa, so that
            // object must be non-null when the page is built.
            oView.Mieszkanie = m_oModel.SytuacjaMieszkaniowa.Mieszkanie;
            oView.Instalacje = m_oModel.SytuacjaMieszkaniowa.Instalacje;

            return oView;
        }
    }
}
