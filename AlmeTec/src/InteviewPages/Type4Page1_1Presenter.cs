/*
 * Builds the first page of the type 4 interview. It binds the respondent and the choice between
 * guardian and probation officer, and shows the selected person in the view's Opiekun field.
 * setOpiekunKurator copies the choice into the model's KuratorCzyOpiekun flag on load and on each
 * selection change. Changes to the respondent's name are passed on as FireUpdate.
 */
using System;
using IxneRex.Models.Interview;
using IxneRex.Services;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc4;

namespace AlmeTec.InteviewPages
{
	internal class Type4Page1_1Presenter : InterviewPageBasePresenter<Type4Page1_1Control, InterviewType4Model>,
        IInterviewPagePresenter
	{
        /// <summary>
        /// Raised with this presenter as sender and null arguments each time the view reports a
        /// change to the respondent's name.
        /// </summary>
        public event EventHandler FireUpdate;

        public Type4Page1_1Presenter(IInterviewContext oContext, ICentralDictonaryService oDictonaryService)
            : base((InterviewType4Model)oContext.Model, oDictonaryService)
        {
        }

        protected override Type4Page1_1Control InitPresenter()
        {
            Type4Page1_1Control oView = new Type4Page1_1Control(m_oDictonaryService);

            oView.Respondent = m_oModel.Respondent;
            // The stored choice is applied before the selection handler is attached, so any event
            // raised by this assignment does not reach opiekunKuratorSelectionChanged.
            oView.IsKuratorSelected = m_oModel.KuratorCzyOpiekun;
            setOpiekunKurator(oView);
            oView.OpiekunKuratorSelectionChanged += opiekunKuratorSelectionChanged;

            oView.RespondentImieNazwiskoChanged += OViewOnRespondentImieNazwiskoChanged;

            return oView;
        }


        private void OViewOnRespondentImieNazwiskoChanged(object sender, EventArgs eventArgs)
        {
            // Copying the delegate first keeps a subscriber removed after the null check from
            // causing a null invocation.
            EventHandler temp = FireUpdate;
            if (temp != null) temp(this, null);
        }
        // Reagujemy na zmiany radiobuttonów, przepisujemy bieżącą osobę do pola.
        private void opiekunKuratorSelectionChanged(object sender, EventArgs e)
        {
            setOpiekunKurator(m_oView);
        }

        private void setOpiekunKurator(Type4Page1_1Control oView)
        {
            if (oView == null) return;
            // Example: with the probation officer selected, Opiekun shows m_oModel.Kurator and the
            // flag becomes true. Otherwise it shows m_oModel.Opiekun and the flag becomes false.
            oView.Opiekun = null;
            if (oView.IsKuratorSelected)
            {
                oView.Opiekun = m_oModel.Kurator;
                m_oModel.KuratorCzyOpiekun = true;
            }
            else
            {
                oView.Opiekun = m_oModel.Opiekun;
                m_oModel.KuratorCzyOpiekun = false;
            }
        }
    }
}
