/*
 * Builds and binds the first page of the type 1 interview: the respondent, the reasons, the
 * current help, and the choice between guardian and probation officer. The view has one person
 * field, Opiekun, which shows whichever person the radio choice selects. setOpiekunKurator keeps
 * that field and the model's KuratorCzyOpiekun flag in step when the page loads, on each selection
 * change, and in Validate. Changes to the respondent's name or PESEL are passed on as FireUpdate.
 */
using System;
using IxneRex.Models.Interview;
using IxneRex.Services;
using TelvaRia.Models.Interview;
using AlmeTec.Interfaces;
using SolvaRo.Forms.Czesc1;

namespace AlmeTec.InteviewPages
{
    internal class Page1_1Presenter : InterviewPageBasePresenter<Page1_1Control, InterviewType1Model>, IInterviewUpdateReadyPagePresenter
    {
        /// <summary>
        /// Raised with this presenter as sender and null arguments each time the view reports a
        /// change to the respondent's name or PESEL.
        /// </summary>
        public event EventHandler FireUpdate;

        public Page1_1Presenter(IInterviewContext oContext, ICentralDictonaryService oDictonaryService) : base((InterviewType1Model)oContext.Model, oDictonaryService)
        {
        }

        public override void Validate()
        {
            // Only the selected role keeps its data. With the guardian selected, the probation
            // officer is replaced by an empty Osoba; otherwise the guardian is. The view is then
            // re-bound.
            if (!m_oView.IsKuratorSelected)
            {
                m_oModel.Kurator = new Osoba();
            }
            else
            {
                m_oModel.Opiekun= new Osoba();
            }

            setOpiekunKurator(m_oView);
        }

        protected override Page1_1Control InitPresenter()
        {
            Page1_1Control oView = new Page1_1Control(m_oDictonaryService);
            oView.Respondent = m_oModel.Respondent;
            oView.Przyczyny = m_oModel.Przyczyny;
            oView.PomocInnaRodzaj = m_oModel.AktualnaPomoc.PomocInnaRodzaj;
            oView.PomocInnaOdKogo = m_oModel.AktualnaPomoc.PomocInnaOdKogo;
            oView.AktualnaPomoc = m_oModel.AktualnaPomoc;
            
            // The selection is set before the handler below is attached, so any change event
            // raised by this assignment does not reach opiekunKuratorSelectionChanged.
            oView.IsKuratorSelected = m_oModel.KuratorCzyOpiekun;
            setOpiekunKurator(oView);
            oView.OpiekunKuratorSelectionChanged += opiekunKuratorSelectionChanged;

            oView.RespondentImieNazwiskoPeselChanged += OViewOnRespondentImieNazwiskoPeselChanged;
            return oView;
        }

        private void OViewOnRespondentImieNazwiskoPeselChanged(object sender, EventArgs eventArgs)
        {
            // Copying the delegate first keeps a subscriber removed between the null check and the
            // call from causing a null invocation.
            EventHandler temp = FireUpdate;
            if (temp != null) temp(this, null);
        }

        // Reagujemy na zmiany radiobuttonów, przepisujemy bieżącą osobę do pola.
        private void opiekunKuratorSelectionChanged(object sender, EventArgs e)
        {
            setOpiekunKurator(m_oView);
        }

        private void setOpiekunKurator(Page1_1Control oView)
        {
            if (oView == null) return;
            // Example: with IsKuratorSelected true, Opiekun shows m_oModel.Kurator and
            // KuratorCzyOpiekun becomes true. With false, it shows m_oModel.Opiekun and the flag
            // becomes false.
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
