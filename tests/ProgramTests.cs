using System.Linq;
using System.Windows.Forms;
using AlmeTec.Interfaces;
using Beldevex.DB;
using IxneRex.Presenter;
using IxneRex.Services;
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
                foreach (string strTyp in new[] { "1", "2", "3", "4", "7" })
                {
                    Assert.StartsWith("Część", oDIService.GetInstance<IInterviewType>(strTyp).DisplayName);
                }
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes, false, 1)]
        [InlineData(DialogResult.No, false, 0)]
        [InlineData(DialogResult.Cancel, true, 0)]
        public void ClosingAnswerSavesAndClosesClosesOrKeepsTheInterview(DialogResult eAnswer, bool bStillOpen, int nSaved)
        {
            using (var oEnv = new BeldevexEnvironment().LogIn("jan"))
            {
                var oService = oEnv.Resolve<IWywiadService>();
                oService.NewWywiad(4);
                BeldevexEnvironment.AnswerNextDialog(f => ((MessageBoxDlg)f).Controls.OfType<Button>().First(b => b.DialogResult == eAnswer));

                Assert.Equal(eAnswer, oEnv.Resolve<IConfirmInterviewClosePresenter>().Show());
                Assert.Equal(bStillOpen, oEnv.Resolve<IInterviewContext>().Model != null);
                Assert.Equal(nSaved, oService.WywiadyFromUser().Count);
            }
        }
    }
}
