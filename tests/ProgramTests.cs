/*
 * Each test builds a BeldevexEnvironment, resolves services and presenters from it and disposes it
 * at the end. Modal dialogs are answered before the call that opens them: a callback passed to
 * BeldevexEnvironment.AnswerNextDialog receives the form and returns the button to press, or null
 * for a form it does not handle. The tests cover the container registrations, a login that is
 * refused and then accepted, and the three answers to the interview-close prompt.
 */
using System.Linq;
using System.Windows.Forms;
using AlmeTec.Interfaces;
using Beldevex.DB;
using IxneRex.Presenter;
using IxneRex.Services;
using SolvaRo.Forms;
using SolvaRo.Forms.MessageBox;
using Xunit;

namespace Beldevex.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ContainerResolvesTheCoreAndEveryNamedInterviewType()
        {
            using (var oEnv = new BeldevexEnvironment())
            {
                Assert.NotNull(oEnv.Resolve<BeldevexAppCore>());
                var oDIService = oEnv.Resolve<IDependencyInjectionService>();
                // Each listed key must resolve through the injection service to an interview type
                // whose display name starts with the same prefix.
                foreach (string strTyp in new[] { "1", "2", "3", "4", "7" })
                {
                    Assert.StartsWith("Część", oDIService.GetInstance<IInterviewType>(strTyp).DisplayName);
                }
            }
        }

        /// <summary>
        /// Fills the login dialog when it opens; a refused password's message is confirmed.
        /// </summary>
        private static void answerLogin(string strLogin, string strHaslo, bool bRefused)
        {
            BeldevexEnvironment.AnswerNextDialog(f =>
            {
                if (!(f is LoginForm))
                    return null;
                f.Controls.Find("m_tbLogin", true)[0].Text = strLogin;
                f.Controls.Find("m_tbHaslo", true)[0].Text = strHaslo;
                // The second answer is queued only after the login form has been filled in. It
                // skips the login form and presses the first button of the next form, which is the
                // message reporting the refusal.
                if (bRefused)
                    BeldevexEnvironment.AnswerNextDialog(m => m is LoginForm ? null : m.Controls.OfType<Button>().First());
                return (Button)f.Controls.Find("m_btLogin", true)[0];
            });
        }

        [Fact]
        public void LoginAfterARefusedPasswordLetsTheNextOneIn()
        {
            using (var oEnv = new BeldevexEnvironment())
            {
                var oPresenter = oEnv.Resolve<ILoginPresenter>();
                // With a wrong password, Login returns false and the user context stays empty.
                answerLogin("Administrator", "zle", true);
                Assert.False(oPresenter.Login());
                Assert.Null(oEnv.Resolve<IUserContext>().LoggedUser);

                // The same presenter instance is reused, so this checks that an earlier refusal
                // does not block a later valid login.
                answerLogin("jan", "", false);
                Assert.True(oPresenter.Login());
                Assert.Equal("jan", oEnv.Resolve<IUserContext>().LoggedUser.Login);
            }
        }

        /// <summary>
        /// Yes saves the interview and closes it, giving one saved interview and no open model. No
        /// closes it without saving. Cancel keeps the model open and saves nothing.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.Yes, false, 1)]
        [InlineData(DialogResult.No, false, 0)]
        [InlineData(DialogResult.Cancel, true, 0)]
        public void ClosingAnswerSavesAndClosesClosesOrKeepsTheInterview(DialogResult eAnswer, bool bStillOpen, int nSaved)
        {
            using (var oEnv = new BeldevexEnvironment().LogIn("jan"))
            {
                var oService = oEnv.Resolve<IWywiadService>();
                // An interview is opened first so that the close prompt has a model to act on.
                oService.NewWywiad(4);
                // This presses the message-box button whose DialogResult equals the answer under
                // test.
                BeldevexEnvironment.AnswerNextDialog(f => ((MessageBoxDlg)f).Controls.OfType<Button>().First(b => b.DialogResult == eAnswer));

                Assert.Equal(eAnswer, oEnv.Resolve<IConfirmInterviewClosePresenter>().Show());
                Assert.Equal(bStillOpen, oEnv.Resolve<IInterviewContext>().Model != null);
                Assert.Equal(nSaved, oService.WywiadyFromUser().Count);
            }
        }
    }
}
