/*
 * Presenter for a page listing up to ten OsobaUzalezniona records of a type-1 interview model. The
 * control is created without the dictionary service. Each of its ten properties receives what
 * SytuacjaZdrowotna.GetOsobaUzalezniona returns for indexes 0 to 9.
 */
using IxneRex.Models.Interview;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
    class Page5_4Presenter : InterviewPageBasePresenter<Page5_4Control, InterviewType1Model>, Interfaces.IInterviewPagePresenter
    {
        #region Constructor
        /// <summary>
        /// The model cast fails with InvalidCastException for any other model type.
        /// </summary>
        public Page5_4Presenter(Interfaces.IInterviewContext oContext)
            : base((InterviewType1Model)oContext.Model)
        {
        }
        #endregion


        #region Protected and Private members

        protected override Page5_4Control InitPresenter()
        {
            Page5_4Control ctrl = new Page5_4Control();
            // Property number N takes index N - 1, so OsobaUzalezniona10 reads index 9.
            ctrl.OsobaUzalezniona1 = m_oModel.SytuacjaZdrowotna.GetOsobaUzalezniona(0);
            ctrl.OsobaUzalezniona2 = m_oModel.SytuacjaZdrowotna.GetOsobaUzalezniona(1);
            ctrl.OsobaUzalezniona3 = m_oModel.SytuacjaZdrowotna.GetOsobaUzalezniona(2);
            ctrl.OsobaUzalezniona4 = m_oModel.SytuacjaZdrowotna.GetOsobaUzalezniona(3);
            ctrl.OsobaUzalezniona5 = m_oModel.SytuacjaZdrowotna.GetOsobaUzalezniona(4);
            ctrl.OsobaUzalezniona6 = m_oModel.SytuacjaZdrowotna.GetOsobaUzalezniona(5);
            ctrl.OsobaUzalezniona7 = m_oModel.SytuacjaZdrowotna.GetOsobaUzalezniona(6);
            ctrl.OsobaUzalezniona8 = m_oModel.SytuacjaZdrowotna.GetOsobaUzalezniona(7);
            ctrl.OsobaUzalezniona9 = m_oModel.SytuacjaZdrowotna.GetOsobaUzalezniona(8);
            ctrl.OsobaUzalezniona10 = m_oModel.SytuacjaZdrowotna.GetOsobaUzalezniona(9);
            return ctrl;
        }

        #endregion
    }
}
