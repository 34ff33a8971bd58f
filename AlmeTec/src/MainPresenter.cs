/*
 * Drives the main window. Show calls init, which subscribes to the form's menu events and the
 * interview context's events, shows the default view, and exposes the import, export and
 * reset-password items to administrators only. The central area holds one view at a time: the
 * default view, a selection presenter's view (open, send or export), or the interview parts
 * container once the context raises ModelChanged. Actions that would replace the current interview
 * first ask the confirmation presenter, and a Cancel result aborts them. Any ClosePresenterView
 * from the current presenter leads to clearSubView, which restores the default view and drops the
 * subscriptions.
 */
using Autofac.Features.AttributeFilters;
using Beldevex.DB;
using IxneRex.Context;
using IxneRex.Presenter;
using IxneRex.Services;
using AlmeTec.Interfaces;
using SolvaRo.Interfaces;
using EvsaliaModel.Tools;
using System;
using System.IO;
using System.Windows.Forms;

namespace AlmeTec
{
	internal class MainPresenter : IDisposable, IMainWindowPresenter
	{
		private EvsaliaModel.Tools.Notifier _notifier;
		IMainForm m_oMainForm;
		IOpenInterviewPresenter m_oOpenInterviewPresenter;
		ISelectInterviewToSendPresenter m_oSelectInterviewToSendPresenter;
		/// <summary>
		/// Holds the selection presenter whose ClosePresenterView is currently subscribed, or null
		/// when none is shown.
		/// </summary>
		ISelectInterviewPresenter m_oCurrentSelectionPresenter = null;
		IInterviewContext m_oInterviewContext;
		IInterviewPartsContainerPresenter m_oInterviewPartsContainerPresenter;
		IInterviewType m_oInterviewType;
		IWywiadService m_oWywiadService;
		readonly IChooseNewInterviewType m_oChooseNewInterviewType;
		IUserContext m_oUserContext;
		readonly ISettingsService m_settingsService;
		IHeliosContext m_oHeliosContext;
		IConfirmInterviewClosePresenter m_oConfirmClosingPresenter;
		IResetPasswordPresenter m_oResetPasswordPresenter;
		IEmpatiaWebservice m_oEmpatiaWebservice;
		IDefaultViewPresenter m_oDefaultViewPresenter;
		ISelectInterviewToExportPresenter m_oExportPresenter;

		public MainPresenter(IMainForm oMainForm, IOpenInterviewPresenter oOpenInterviewPresenter, ISelectInterviewToSendPresenter oSelectInterviewToSendPresenter, IInterviewPartsContainerPresenter oInterviewPartsContainerPresenter, IInterviewContext oInterviewContext, IWywiadService oWywiadService, IChooseNewInterviewType chooseNewInterviewType, IUserContext oUserContext, ISettingsService mSettingsService, IHeliosContext oHeliosContext, IConfirmInterviewClosePresenter oConfirmClosingPresenter, IResetPasswordPresenter oResetPasswordPresenter, IEmpatiaWebservice oEmpatiaWebservice, IDefaultViewPresenter oDefaultViewPresenter, EvsaliaModel.Tools.Notifier notifier, ISelectInterviewToExportPresenter oExportPresenter)
		{

			m_oMainForm = oMainForm;
			m_oOpenInterviewPresenter = oOpenInterviewPresenter;
			m_oSelectInterviewToSendPresenter = oSelectInterviewToSendPresenter;
			m_oInterviewPartsContainerPresenter = oInterviewPartsContainerPresenter;
			m_oExportPresenter = oExportPresenter;
			m_oInterviewContext = oInterviewContext;
			m_oWywiadService = oWywiadService;
			m_oChooseNewInterviewType = chooseNewInterviewType;
			m_oUserContext = oUserContext;
			m_settingsService = mSettingsService;
			m_oHeliosContext = oHeliosContext;
			m_oConfirmClosingPresenter = oConfirmClosingPresenter;
			m_oEmpatiaWebservice = oEmpatiaWebservice;
			m_oDefaultViewPresenter = oDefaultViewPresenter;
			_notifier = notifier;
			m_oResetPasswordPresenter = oResetPasswordPresenter;
		}

		private void _mainForm_OpenInterview(object sender, EventArgs e)
		{
			// An empty or null stored password blocks opening; the user only gets a notifier
			// message and the view does not change.
			if (String.IsNullOrEmpty(m_oUserContext.LoggedUser.Haslo))
			{
				_notifier.ShowInfo($"Uzytkownik '{m_oUserContext.LoggedUser.Login}' nie jest zautoryzowany. Pobierz liste wywiadow z Helios aby dokonać autoryzacji.","Beldevex");
				return;
			}

			// The confirmation presenter decides whether the current interview may be left; Cancel
			// keeps it.
			DialogResult res = m_oConfirmClosingPresenter.Show();
			if (res == DialogResult.Cancel) { return; }

			setCurrentSelectionPresenter(m_oOpenInterviewPresenter);
		}

		private void setCurrentSelectionPresenter(ISelectInterviewPresenter oPresenter)
		{
			// A null presenter drops back to the default view.
			if (oPresenter == null)
			{
				clearSubView();
			}
			else
			{
				// The previous presenter is unsubscribed first, so closing it later cannot clear
				// the new view. If the same presenter is chosen twice, the remove and add leave
				// exactly one subscription.
				if (m_oCurrentSelectionPresenter != null)
				{
					m_oCurrentSelectionPresenter.ClosePresenterView -= _oInterviewPartsContainerPresenter_ClosePresenterView;
				}

				m_oCurrentSelectionPresenter = oPresenter;
				m_oCurrentSelectionPresenter.Init();
				m_oCurrentSelectionPresenter.ClosePresenterView += new EventHandler(_oInterviewPartsContainerPresenter_ClosePresenterView);
				setMainView(m_oCurrentSelectionPresenter.View);
			}
		}


		private void _mainForm_ClosingDialog(object sender, FormClosingEventArgs e)
		{
			DialogResult res = m_oConfirmClosingPresenter.Show();
			if (res == DialogResult.Cancel)
			{
				// Setting Cancel on FormClosingEventArgs keeps the main window open.
				e.Cancel = true;
			}
		}


		private void _mainForm_NowyWywiad(object sender, EventArgs e)
		{
			DialogResult res = m_oConfirmClosingPresenter.Show();
			if (res == DialogResult.Cancel)
			{
				return;
			}

			// The type chooser runs only after the confirmation; cancelling either step creates
			// nothing.
			if (m_oChooseNewInterviewType.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			// No view is set here; the main area changes only when the interview context raises
			// ModelChanged, which calls showInterview.
			m_oWywiadService.NewWywiad((int)m_oChooseNewInterviewType.InterviewType);
		}

		public void Dispose()
		{
			// Dispose releases only the main form; the other injected services are left alone.
			m_oMainForm.Dispose();
		}

		private void showInterview()
		{
			// A null interview type means no interview is loaded, so the default view is shown and
			// both presenter subscriptions are removed.
			if (m_oInterviewContext.InterviewType == null)
			{
				clearSubView();
				return;
			}

			m_oInterviewType = m_oInterviewContext.InterviewType;
			// The interview type is initialised before the container presenter, because the
			// container builds its pages from the type's InterviewParts.
			m_oInterviewType.Init();
			m_oInterviewPartsContainerPresenter.Init();
			// Removed first, so a ModelChanged with no close since the last one never subscribes it
			// twice.
			m_oInterviewPartsContainerPresenter.ClosePresenterView -= _oInterviewPartsContainerPresenter_ClosePresenterView;
			m_oInterviewPartsContainerPresenter.ClosePresenterView += _oInterviewPartsContainerPresenter_ClosePresenterView;
			setMainView(m_oInterviewPartsContainerPresenter.InterviewPartsContainer);
			m_oMainForm.InterviewTypeName = m_oInterviewContext.InterviewType.DisplayName;
		}

		private void setMainView(ISolvaRo oView)
		{
			// The default presenter is initialised only while it is displayed and is deinitialised
			// whenever another view replaces it.
			if (oView == null)
			{
				m_oDefaultViewPresenter.Init();
				m_oMainForm.SetSolvaRo(m_oDefaultViewPresenter.View);
				return;
			}
			m_oDefaultViewPresenter.DeInit();
			m_oMainForm.SetSolvaRo(oView);
		}

		private void clearSubView()
		{
			m_oMainForm.InterviewTypeName = String.Empty;
			setMainView(null);
			// Both possible senders of ClosePresenterView are detached. The selection presenter is
			// also reset to null, so Escape is ignored afterwards.
			m_oInterviewPartsContainerPresenter.ClosePresenterView -= _oInterviewPartsContainerPresenter_ClosePresenterView;
			if (m_oCurrentSelectionPresenter != null)
			{
				m_oCurrentSelectionPresenter.ClosePresenterView -= _oInterviewPartsContainerPresenter_ClosePresenterView;
				m_oCurrentSelectionPresenter = null;
			}
		}

		/// <summary>
		/// One handler serves both the interview container and every selection presenter, since all
		/// of them close the same way.
		/// </summary>
		private void _oInterviewPartsContainerPresenter_ClosePresenterView(object sender, EventArgs e)
		{
			clearSubView();
		}


		private void mainForm_SendInterview(object sender, EventArgs e)
		{
			// Sending needs the same stored-password check as opening.
			if (String.IsNullOrEmpty(m_oUserContext.LoggedUser.Haslo))
			{
				_notifier.ShowInfo($"Uzytkownik '{m_oUserContext.LoggedUser.Login}' nie jest zautoryzowany. Pobierz liste wywiadow z Helios aby dokonać autoryzacji.", "Beldevex");
				return;
			}

			DialogResult res = m_oConfirmClosingPresenter.Show();
			if (res == DialogResult.Cancel)
			{ return; }

			setCurrentSelectionPresenter(m_oSelectInterviewToSendPresenter);
		}

		public DialogResult Show()
		{
			init();
			// ShowDialog blocks until the main form closes, and its DialogResult becomes the
			// result of Show.
			return m_oMainForm.ShowDialog();
		}

		private void init()
		{
			m_oMainForm.NowyWywiad += new EventHandler(_mainForm_NowyWywiad);
			m_oMainForm.OpenInterview += new EventHandler(_mainForm_OpenInterview);
			m_oMainForm.ClosingDialog += new FormClosingEventHandler(_mainForm_ClosingDialog);

			m_oMainForm.CloseDialog += new EventHandler(mainForm_CloseDialog);
			m_oMainForm.SendInterview += new EventHandler(mainForm_SendInterview);
			m_oMainForm.SaveInterview += new EventHandler(mainForm_SaveInterview);
			m_oMainForm.OpeningHeliosMenu += new EventHandler(mainForm_OpeningHeliosMenu);
			m_oMainForm.ReceiveInterview += new EventHandler(mainForm_ReceiveInterview);
			m_oMainForm.EscapeClicked += new EventHandler(mainForm_EscapeClicked);

			m_oInterviewContext.ModelChanging += new EventHandler(interviewContext_ModelChanging);
			m_oInterviewContext.ModelChanged += new EventHandler(interviewContext_ModelChanged);
			m_oInterviewContext.UpdateRespondentToolstrip += new EventHandler(interviewContext_UpdateRespondentToolstrip);
			setMainView(null);
			// With no logged user, the null-conditional operator leaves Login null instead of
			// throwing.
			m_oMainForm.Login = m_oUserContext.LoggedUser?.Login;

			// Administrator-only handlers are attached just in this branch; for other users the
			// items are hidden and have no handlers.
			if (m_oUserContext.IsAdministrator)
			{
				m_oMainForm.ExportXmlVisible = true;
				m_oMainForm.ImportXmlVisible = true;
				m_oMainForm.ResetPasswordVisible = true;
				m_oMainForm.HeliosSeparatorVisible = true;
				m_oMainForm.ImportInterview += new EventHandler(mainForm_ImportInterview);
				m_oMainForm.ExportInterview += new EventHandler(mainForm_ExportInterview);
				m_oMainForm.ResetPassword += new EventHandler(mainForm_ResetPassword);
			}
			else
			{
				m_oMainForm.ExportXmlVisible = false;
				m_oMainForm.ImportXmlVisible = false;
				m_oMainForm.ResetPasswordVisible = false;
				m_oMainForm.HeliosSeparatorVisible = false;
			}
		}

		private void mainForm_ResetPassword(object sender, EventArgs eventArgs)
		{
			m_oResetPasswordPresenter.ShowResetPasswordDialog();
		}

		private void mainForm_ExportInterview(object sender, EventArgs e)
		{
			DialogResult res = m_oConfirmClosingPresenter.Show();
			if (res == DialogResult.Cancel)
			{ return; }

			// Export reuses the selection flow: after confirmation, the export presenter becomes
			// the current view.
			setCurrentSelectionPresenter(m_oExportPresenter);
		}

		private void mainForm_ImportInterview(object sender, EventArgs e)
		{
			var oDialog = new OpenFileDialog();
			oDialog.CheckFileExists = true;
			oDialog.Filter = "XML|*.xml";
			// The file is chosen before the confirmation, so cancelling either step returns before
			// anything is read.
			if (oDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			DialogResult res = m_oConfirmClosingPresenter.Show();
			if (res == DialogResult.Cancel) { return; }


			int cnt = 0;
			// The using block disposes the reader, and with it the file stream, right after the
			// import returns its count.
			using (System.IO.StreamReader stream = new StreamReader(oDialog.OpenFile()))
			{
				cnt=m_oWywiadService.ImportInterviewFromXML(stream);
			}
			// A count of zero gets an exclamation message; otherwise the count is formatted into
			// the information message.
			if (cnt == 0)
			{
				System.Windows.Forms.MessageBox.Show(Strings.IMPORTED_ZERO_INTERVIEWS, Strings.IMPORTING_INTERVIEW_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(string.Format(Strings.NUMBER_OF_IMPORTED_INTERVIEWS, cnt), Strings.IMPORTING_INTERVIEW_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void mainForm_EscapeClicked(object sender, EventArgs e)
		{
			// Escape is forwarded only while a selection presenter is current.
			if (m_oCurrentSelectionPresenter != null)
			{
				m_oCurrentSelectionPresenter.DoEscape();
			}
		}

		private void mainForm_SaveInterview(object sender, EventArgs e)
		{
			m_oWywiadService?.SaveInteview();
		}

		private void mainForm_CloseDialog(object sender, EventArgs e)
		{
			m_oMainForm.Close();
		}

		private void interviewContext_UpdateRespondentToolstrip(object sender, EventArgs e)
		{
			// Joins first and last name with a space. For example, "A" and "B" give "A B"; a
			// missing model or respondent yields a single space, because null strings concatenate
			// as empty.
			m_oMainForm.RespondentNameToolstrip = m_oInterviewContext?.Model?.Respondent?.Imie + " " + m_oInterviewContext?.Model?.Respondent?.Nazwisko;
		}

		#region IInterviewContext
		private void interviewContext_ModelChanged(object sender, EventArgs e)
		{
			showInterview();
		}

		private void interviewContext_ModelChanging(object sender, EventArgs e)
		{
		}
		#endregion

		private void mainForm_ReceiveInterview(object sender, EventArgs e)
		{
			// Any exception from the webservice is shown and logged, and the handler returns
			// without reporting a count.
			int cnt = 0;
			try
			{
				cnt = m_oEmpatiaWebservice.ReciveInterviews();
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, Strings.EMPATIA_RECIVE_PROBLEM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				_notifier.LogError(exception.Message);
				return;
			}
			if (cnt == 0)
			{
				System.Windows.Forms.MessageBox.Show(Strings.IMPORTED_ZERO_INTERVIEWS, Strings.IMPORTING_INTERVIEW_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(string.Format(Strings.NUMBER_OF_IMPORTED_INTERVIEWS, cnt), Strings.IMPORTING_INTERVIEW_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void mainForm_OpeningHeliosMenu(object sender, EventArgs e)
		{
		}
	}
}
