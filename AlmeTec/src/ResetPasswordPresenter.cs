using IxneRex.Services;
using AlmeTec.Interfaces;
using SolvaRo.Interfaces;
using System;
using System.Windows.Forms;

namespace AlmeTec
{
	/// <summary>
	/// The presenter is registered as a single instance, so each call to the dialog detaches its
	/// LoginChanged handler before attaching it again.
	/// </summary>
	internal class ResetPasswordPresenter : IResetPasswordPresenter
	{
		private IResetPasswordForm resetForm;
		private IUserService m_oUserService;

		public ResetPasswordPresenter(IResetPasswordForm oResetPasswordForm, IUserService oUserService)
		{
			resetForm = oResetPasswordForm;
			m_oUserService = oUserService;
		}

		public bool ShowResetPasswordDialog()
		{
			resetForm.LoginChanged -= new EventHandler(resetForm_LoginChanged);
			resetForm.LoginChanged += new EventHandler(resetForm_LoginChanged);
			resetForm.ResetButtonEnabled = false;

			// Any result other than Cancel counts as confirmation. The result is true only when the
			// reset succeeded.
			if (resetForm.ShowDialog() != DialogResult.Cancel)
			{
				bool bReset = m_oUserService.ResetPassword(resetForm.Login);
				if (bReset)
					System.Windows.Forms.MessageBox.Show($"Zresetowano hasło dla użytkownika '{resetForm.Login}'", "Beldevex");
				else
				{
					System.Windows.Forms.MessageBox.Show($"Nie udało się zresetować hasła dla użytkownika '{resetForm.Login}'", "Beldevex");
				}
				return bReset;
			}
			return false;
		}

		private void resetForm_LoginChanged(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(resetForm.Login))
			{
				resetForm.ResetButtonEnabled = false;
			}
			else
			{
				// The reset button is enabled only for a login the user service recognises, so a
				// reset is never attempted for an unknown name.
				resetForm.ResetButtonEnabled = m_oUserService.LoginExist(resetForm.Login);
			}
		}
	}
}
