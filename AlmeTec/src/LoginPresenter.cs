/*
 * Runs the login dialog and checks the entered credentials with the user service when the dialog
 * closes. Login wires the form's events, disables the button and resets passwordOK, then shows the
 * form modally. The close handler calls IUserService.Login and clears passwordOK on refusal, which
 * Login reads once ShowDialog returns. The result is true only when the dialog was not cancelled
 * and the credentials were accepted.
 */
using System;

using SolvaRo;
using SolvaRo.Interfaces;
using AlmeTec.Interfaces;
using IxneRex.Services;

namespace AlmeTec
{
	class LoginPresenter : ILoginPresenter
	{
		ILoginForm m_oLoginForm;
		IUserService m_oUserService;

		public LoginPresenter(ILoginForm oLoginForm, IUserService oUserService)
		{
			m_oLoginForm = oLoginForm;
			m_oUserService = oUserService;
		}

		public bool Login()
		{
			// Removing before adding keeps one subscription per event when Login runs again;
			// removing a handler that is not attached does nothing.
			m_oLoginForm.CloseDialog -= new EventHandler(_loginForm_CloseDialog);
			m_oLoginForm.CloseDialog += new EventHandler(_loginForm_CloseDialog);
			m_oLoginForm.LoginChanged -= new EventHandler(loginForm_LoginChanged);
			m_oLoginForm.LoginChanged += new EventHandler(loginForm_LoginChanged);
			m_oLoginForm.LoginButtonEnabled = false;
			passwordOK = true;
			// ShowDialog blocks while the close handler runs, so passwordOK already reflects the
			// credential check here.
			if (m_oLoginForm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel || !passwordOK)
			{
				return false;

			}

			return true;
		}
		/// <summary>
		/// Set to true as each Login starts and to false when that attempt's credentials are refused.
		/// </summary>
		private bool passwordOK = true;

		private void loginForm_LoginChanged(object sender, EventArgs e)
		{
			// The button stays disabled while the login is null or empty.
			if (String.IsNullOrEmpty(m_oLoginForm.Login))
			{
				m_oLoginForm.LoginButtonEnabled = false;
			}
			else
				m_oLoginForm.LoginButtonEnabled = true;
		}

		private void _loginForm_CloseDialog(object sender, EventArgs e)
		{
			// Cancel closes the form without contacting the user service.
			if (m_oLoginForm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
			{
				m_oLoginForm.Close();
				return;
			}

			if (m_oUserService.Login(m_oLoginForm.Login, m_oLoginForm.Haslo))
			{
				m_oLoginForm.Close();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(Var.NIE_PRAWIDOLOWE_LOGOWANIE, Var.LOGOWANIE_TITLE);
				m_oLoginForm.Close();
				passwordOK = false;
			}
		}
	}
}
