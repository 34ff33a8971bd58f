/*
 * Drives the open-interview dialog on top of the shared selection base. It decides which buttons
 * administrators see and keeps their enabled state in step with the selection. It runs restore,
 * remove, show-signature and reset-signature actions against the interview service, then reloads
 * the list or re-runs selectionChanged so the buttons match the new state. On Choose the first
 * selected interview becomes the service's current interview, and on any close the four extra
 * handlers are detached.
 */
using System;
using Beldevex.DB;
using IxneRex.Presenter;
using TelvaRia.Interfaces;
using TelvaRia.Tools;
using SolvaRo.Forms.MessageBox;
using SolvaRo.Interfaces;
using IxneRex;
using System.Windows.Forms;
using System.Linq;
using EvsaliaModel.Tools;

namespace AlmeTec.SelectInterview
{
    internal class OpenInterviewPresenter : SelectInterviewBasePresenter, IOpenInterviewPresenter
    {
        #region Fields
        /// <summary>
        /// Used only to display the stored signature of the selected interview.
        /// </summary>
        private IBeldevexInterviewSignPresenter m_oBeldevexInterviewSignPresenter;
        private Notifier _notifier;
        #endregion

        #region Constructor
        public OpenInterviewPresenter(IUserContext oUserContext, IOpenInterviewContainerControl opnContainerControl, IBeldevexInterviewSignPresenter oBeldevexInterviewSignPresenter, IWywiadService oWywiadService, Notifier notifier)
            : base(oUserContext, opnContainerControl, oWywiadService)
        {
            this.m_oBeldevexInterviewSignPresenter = oBeldevexInterviewSignPresenter;
            _notifier = notifier;
        }

        #endregion

        #region Protected and Private members


        /// <summary>
        /// Starts with restore, show and reset enabled and remove disabled, then narrows. With
        /// nothing selected, those three are disabled. Otherwise restore stays on only if every
        /// selected interview has CzyWyslanyKubSkasowany set. Show and reset stay on only if the
        /// first selected has a non-empty Podpis. Remove is on only for exactly one selection
        /// without that flag. Example: one interview with the flag false and a Podpis gives restore
        /// off, show and reset on, remove on.
        /// </summary>
        protected override void selectionChanged()
        {
            m_oOpenContainerControl.RestoreInterviewEnabled = true;
            m_oOpenContainerControl.ShowSignatureButtonEnabled = true;
            m_oOpenContainerControl.ResetSignatureEnabled = true;
            m_oOpenContainerControl.RemoveEnabled = false;
            if (m_oOpenContainerControl.SelectedInteviews.Count == 0)
            {
                m_oOpenContainerControl.RestoreInterviewEnabled = false;
                m_oOpenContainerControl.ShowSignatureButtonEnabled = false;
                m_oOpenContainerControl.ResetSignatureEnabled = false;
            }
            else
            {
                foreach (var interview in m_oOpenContainerControl.SelectedInteviews)
                {
                    if (!interview.CzyWyslanyKubSkasowany)
                        m_oOpenContainerControl.RestoreInterviewEnabled = false;
                }

                if (m_oOpenContainerControl.SelectedInteviews != null && m_oOpenContainerControl.SelectedInteviews.Count > 0)
                {
                    if (string.IsNullOrEmpty(m_oOpenContainerControl.SelectedInteviews.First().Podpis))
                    {
                        m_oOpenContainerControl.ShowSignatureButtonEnabled = false;
                        m_oOpenContainerControl.ResetSignatureEnabled = false;
                    }
                }

                if (m_oOpenContainerControl.SelectedInteviews != null && m_oOpenContainerControl.SelectedInteviews.Count == 1 && !m_oOpenContainerControl.SelectedInteviews.First().CzyWyslanyKubSkasowany)
                    m_oOpenContainerControl.RemoveEnabled = true;
            }
        }

        protected override void internalInit()
        {
            m_oOpenContainerControl.MultiSelect = false;
            m_oOpenContainerControl.ChooseButtonText = Strings.INTERVIEW_OPEN_CHOOSE_TEXT;
            m_oOpenContainerControl.RestoreInterviewEnabled = false;
            m_oOpenContainerControl.ShowSignatureButtonEnabled = false;
            m_oOpenContainerControl.ResetSignatureEnabled = false;
            // Reset-signature, restore and the creator column are shown only to administrators,
            // and their enabled states start off until a selection exists.
            m_oOpenContainerControl.ResetSignatureVisible = m_oUserContext.IsAdministrator;
            m_oOpenContainerControl.RestoreInterviewVisible = m_oUserContext.IsAdministrator;
            m_oOpenContainerControl.InterviewCreatorColumnVisible = m_oUserContext.IsAdministrator;


            // Removing before adding keeps each handler attached once even when Init runs again on
            // the same control. Removal with a new delegate works because delegates to the same
            // method and target compare equal.
            m_oOpenContainerControl.RestoreClicked -= new EventHandler(restoreClicked);
            m_oOpenContainerControl.RestoreClicked += new EventHandler(restoreClicked);


            m_oOpenContainerControl.ShowSignatureClicked -= new EventHandler(showSignatureClicked);
            m_oOpenContainerControl.ShowSignatureClicked += new EventHandler(showSignatureClicked);

            m_oOpenContainerControl.ResetSignatureClicked -= new EventHandler(resetSignatureClicked);
            m_oOpenContainerControl.ResetSignatureClicked += new EventHandler(resetSignatureClicked);

            m_oOpenContainerControl.RemoveClicked -= new EventHandler(removeClicked);
            m_oOpenContainerControl.RemoveClicked += new EventHandler(removeClicked);
        }

        private void restoreClicked(object sender, EventArgs e)
        {
            // After restoring, the list is reloaded from the service and button states are
            // recomputed for the current selection.
            m_oWywiadService.RestoreInterviews(m_oOpenContainerControl.SelectedInteviews);
            updateList();
            selectionChanged();
        }

        private void removeClicked(object sender, EventArgs e)
        {
            // Nothing is removed unless the user answers Yes; the list is then reloaded and the
            // buttons recomputed.
            if (MessageBoxCustom.ShowYesNo("Jesteś pewien czy usunąć zaznaczony wywiad?", "Beldevex", System.Windows.Forms.DialogResult.Yes) == System.Windows.Forms.DialogResult.Yes)
            {
                m_oWywiadService.RemoveInterviews(m_oOpenContainerControl.SelectedInteviews,false);
                updateList();
                selectionChanged();
            }
        }

        private void showSignatureClicked(object sender, EventArgs e)
        {
            // Shows the Podpis of the first selected interview; with no selection nothing happens.
            if (m_oOpenContainerControl.SelectedInteviews != null && m_oOpenContainerControl.SelectedInteviews.Count > 0)
            {
                m_oBeldevexInterviewSignPresenter.Show(m_oOpenContainerControl.SelectedInteviews.First().Podpis);
            }

        }

        private void resetSignatureClicked(object sender, EventArgs e)
        {
            // Acts only on exactly one selected interview and only after a Yes. The info message
            // and button refresh follow only when RemoveSignature reports success.
            if (m_oOpenContainerControl.SelectedInteviews != null && m_oOpenContainerControl.SelectedInteviews.Count == 1)
            {
                if (MessageBoxCustom.ShowYesNo("Jesteś pewien czy usunąć podpis z zaznaczonego wywiadu?", "Beldevex", System.Windows.Forms.DialogResult.Yes) == System.Windows.Forms.DialogResult.Yes)
                {
                    var bRemoved = m_oWywiadService.RemoveSignature(m_oOpenContainerControl.SelectedInteviews.First());
                    if (bRemoved)
                    {
                        _notifier.ShowInfo("Podpis został usunięty", "Beldevex");
                        selectionChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Runs twice on Choose: first with onCancel true from the base cancel path, then with
        /// false, so the detach lines run both times.
        /// </summary>
        protected override void doPostCloseAction(bool onCancel)
        {
            // On Choose the first selected interview, or null when none is selected, becomes the
            // service's current interview; Cancel skips this.
            if (!onCancel)
                m_oWywiadService.SetInterview(m_oOpenContainerControl.SelectedInteviews.FirstOrDefault());

            m_oOpenContainerControl.RestoreClicked -= restoreClicked;
            m_oOpenContainerControl.RemoveClicked -= removeClicked;
            m_oOpenContainerControl.ShowSignatureClicked -= showSignatureClicked;
            m_oOpenContainerControl.ResetSignatureClicked -= resetSignatureClicked;
        }

        #endregion
    }
}
