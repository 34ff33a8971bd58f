/*
 * Builds the needs page of the type 4 interview. It passes the whole model as Potrzeby and the
 * place-and-date object as its own value.
 */
using IxneRex.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc4;

namespace AlmeTec.InteviewPages
{
	internal class Type4Page2_1Presenter : InterviewPageBasePresenter<Type4Page2_1Control, InterviewType4Model>,
        IInterviewPagePresenter
	{
        public Type4Page2_1Presenter(IInterviewContext oContext) : base((InterviewType4Model) oContext.Model)
        {}

        protected override Type4Page2_1Control InitPresenter()
        {
            var oView = new Type4Page2_1Control();

            // Potrzeby receives the model instance itself, not a sub-object.
            oView.Potrzeby = m_oModel;
            oView.MiejscowoscData = m_oModel.MiejscowoscData;

            return oView;
        }
	}
}
