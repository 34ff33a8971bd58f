/*
 * Selection dialog that saves one chosen interview to a file. It hides the admin and signature
 * controls and allows a single selection. In the pre-close step it asks for a file path,
 * serializes the interview to XML through the interview service and writes it there. The dialog
 * closes only when the file was written.
 */
using System;
using Beldevex.DB;
using IxneRex.Presenter;
using IxneRex.Services;
using SolvaRo.Interfaces;
using IxneRex;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using EvsaliaModel.Tools;

namespace AlmeTec.SelectInterview
{
    internal class SelectInterviewToExportPresenter : SelectInterviewBasePresenter, ISelectInterviewToExportPresenter
    {
        #region Fields
        private IEmpatiaWebservice m_oEmpatiaWebservice;
        private readonly Notifier _notifier;
        #endregion

        #region Constructor

        public SelectInterviewToExportPresenter(IUserContext oUserContext, IOpenInterviewContainerControl opnContainerControl, IWywiadService oWywiadService, IEmpatiaWebservice oEmpatiaWebservice, Notifier notifier)
            : base(oUserContext, opnContainerControl, oWywiadService)
        {
            this.m_oEmpatiaWebservice = oEmpatiaWebservice;
            _notifier = notifier;
        }
        #endregion

        #region Private members

        /// <summary>
        /// Single selection matches the pre-close step, which uses only the first selected
        /// interview.
        /// </summary>
        protected override void internalInit()
        {
            m_oOpenContainerControl.RestoreInterviewVisible = false;
            m_oOpenContainerControl.ShowSignatureButtonVisible = false;
            m_oOpenContainerControl.RemoveVisible = false;
            m_oOpenContainerControl.InterviewCreatorColumnVisible = false;
            m_oOpenContainerControl.ResetSignatureVisible = false;
            m_oOpenContainerControl.MultiSelect = false;
            m_oOpenContainerControl.ChooseButtonText = Strings.INTERVIEW_EXPORT_CHOOSE_TEXT;
        }
        protected override bool doPreCloseAction()
        {
            try
            {
                var interview = m_oOpenContainerControl.SelectedInteviews.FirstOrDefault();
                // No selection, or a cancelled save dialog, returns false so the selection dialog
                // stays open.
                if (interview == null)
                    return false;

                SaveFileDialog svd = new SaveFileDialog();

                if (svd.ShowDialog() != DialogResult.OK)
                    return false;
                string strXml = m_oWywiadService.SerializeInterviewToXML(interview);
                // Writes the XML text to the chosen path, replacing any existing file.
                File.WriteAllText(svd.FileName, strXml);
            }
            catch (Exception ex)
            {
                // Any failure in serializing or writing is shown and logged, and the dialog stays
                // open.
                MessageBox.Show(ex.Message, Strings.EMPATIA_SENDING_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _notifier.LogError(ex.Message);
                return false;
            }
            return true;
        }
        #endregion
    }
}
