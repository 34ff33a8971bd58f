/*
 * Presenter for a page that shows up to ten OsobaNiepelnosprawna records of a type-1 interview
 * model. It builds the control with the dictionary service and hands it the records at indexes 0
 * to 9, one per control property.
 */
using IxneRex.Models.Interview;
using IxneRex.Services;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
    class Page5_2Presenter : InterviewPageBasePresenter<Page5_2Control, InterviewType1Model>, Interfaces.IInterviewPagePresenter
    {
        #region Constructor
        /// <summary>
        /// The cast throws InvalidCastException when the context holds a model of another type, so
        /// this page only works with InterviewType1Model interviews.
        /// </summary>
        public Page5_2Presenter(Interfaces.IInterviewContext oContext, ICentralDictonaryService oDictonaryService)
            : base((InterviewType1Model)oContext.Model, oDictonaryService)
        {
        }
        #endregion


        #region Protected and Private members

        protected override Page5_2Control InitPresenter()
        {
            // The control needs the dictionary service, which is why this presenter uses the
            // two-argument base constructor.
            Page5_2Control ctrl = new Page5_2Control(m_oDictonaryService);
            // Slots are filled by fixed index: property N gets GetOsobaNiepelnosprawna(N - 1), so
            // OsobaNiepelnosprawna3 gets index 2. An eleventh slot would need both a new control
            // property and a new line here.
            ctrl.OsobaNiepelnosprawna1 = m_oModel.SytuacjaZdrowotna.SytuacjaNiepelnosprawnych.GetOsobaNiepelnosprawna(0);
            ctrl.OsobaNiepelnosprawna2 = m_oModel.SytuacjaZdrowotna.SytuacjaNiepelnosprawnych.GetOsobaNiepelnosprawna(1);
            ctrl.OsobaNiepelnosprawna3 = m_oModel.SytuacjaZdrowotna.SytuacjaNiepelnosprawnych.GetOsobaNiepelnosprawna(2);
            ctrl.OsobaNiepelnosprawna4 = m_oModel.SytuacjaZdrowotna.SytuacjaNiepelnosprawnych.GetOsobaNiepelnosprawna(3);
            ctrl.OsobaNiepelnosprawna5 = m_oModel.SytuacjaZdrowotna.SytuacjaNiepelnosprawnych.GetOsobaNiepelnosprawna(4);
            ctrl.OsobaNiepelnosprawna6 = m_oModel.SytuacjaZdrowotna.SytuacjaNiepelnosprawnych.GetOsobaNiepelnosprawna(5);
            ctrl.OsobaNiepelnosprawna7 = m_oModel.SytuacjaZdrowotna.SytuacjaNiepelnosprawnych.GetOsobaNiepelnosprawna(6);
            ctrl.OsobaNiepelnosprawna8 = m_oModel.SytuacjaZdrowotna.SytuacjaNiepelnosprawnych.GetOsobaNiepelnosprawna(7);
            ctrl.OsobaNiepelnosprawna9 = m_oModel.SytuacjaZdrowotna.SytuacjaNiepelnosprawnych.GetOsobaNiepelnosprawna(8);
            ctrl.OsobaNiepelnosprawna10 = m_oModel.SytuacjaZdrowotna.SytuacjaNiepelnosprawnych.GetOsobaNiepelnosprawna(9);
            return ctrl;
        }

        #endregion
    }
}
