/*
 * Builds single interview pages with their presenters, constructed directly from the interview
 * context, and drives their controls on a visible form. show calls Init on the presenter before
 * hosting its PageView control. The type 4 test checks that a radio pair switches one shared
 * person control between two model fields. The type 2 test checks that a row's text box writes to
 * the matching slot and that each edit raises PageModified.
 */
using System.Windows.Forms;
using AlmeTec.Interfaces;
using AlmeTec.InteviewPages;
using AlmeTec.InteviewPages.Type2;
using IxneRex.Models.Interview;
using IxneRex.Services;
using SolvaRo.Forms.Common;
using Beldevex.DB;
using Xunit;

namespace Beldevex.Tests
{
    /// <summary>
    /// Pages of interview types 2, 3, 4 and 7, built by their real presenters.
    /// </summary>
    public class PagesTests
    {
        private static T find<T>(Control oParent, string strName) where T : Control
        {
            return (T)oParent.Controls.Find(strName, true)[0];
        }

        private static Form show(IInterviewPagePresenter oPresenter)
        {
            oPresenter.Init();
            var oForm = new Form { Size = new System.Drawing.Size(800, 700) };
            oForm.Controls.Add(oPresenter.PageView.ViewControl);
            oForm.Show();
            return oForm;
        }

        [Fact]
        public void Type4GuardianRadioSwitchesThePersonBeingEdited()
        {
            using (var oEnv = new BeldevexEnvironment().LogIn("jan"))
            {
                oEnv.Resolve<IWywiadService>().NewWywiad(4);
                var oContext = oEnv.Resolve<IInterviewContext>();
                var oModel = (InterviewType4Model)oContext.Model;
                var oPresenter = new Type4Page1_1Presenter(oContext, oEnv.Resolve<ICentralDictonaryService>());
                int nUpdates = 0;
                oPresenter.FireUpdate += (s, e) => nUpdates++;
                using (Form oForm = show(oPresenter))
                {
                    // One OsobaControl edits either Opiekun or Kurator, as chosen by the radio
                    // buttons. oImie is the same text box throughout, so reading it after each
                    // click shows which person is loaded.
                    TextBox oImie = find<TextBox>(find<OsobaControl>(oForm, "m_oOpiekunControl"), "m_tbImie");
                    oImie.Text = "Anna";
                    find<RadioButton>(oForm, "m_rbKurator").PerformClick();
                    string strKuratorShown = oImie.Text;
                    oImie.Text = "Jan";
                    find<RadioButton>(oForm, "m_rbOpiekun").PerformClick();
                    find<TextBox>(find<OsobaControl>(oForm, "m_oRespondentControl"), "m_tbNazwisko").Text = "Nowak";

                    // Switching to Kurator showed an empty name, and switching back showed Anna
                    // again, while each typed name stayed in its own object.
                    Assert.Equal("", strKuratorShown);
                    Assert.Equal("Anna", oImie.Text);
                    Assert.Equal(new[] { "Anna", "Jan", "Nowak" }, new[] { oModel.Opiekun.Imie, oModel.Kurator.Imie, oModel.Respondent.Nazwisko });
                    // KuratorCzyOpiekun is false after m_rbOpiekun was clicked last.
                    Assert.False(oModel.KuratorCzyOpiekun);
                    // The three text edits and two radio clicks raise FireUpdate only once in
                    // total.
                    Assert.Equal(1, nUpdates);
                }
            }
        }

        [Fact]
        public void Type2OtherPersonRowEditLandsInItsSlotAndMarksThePageModified()
        {
            using (var oEnv = new BeldevexEnvironment().LogIn("jan"))
            {
                oEnv.Resolve<IWywiadService>().NewWywiad(2);
                var oContext = oEnv.Resolve<IInterviewContext>();
                var oModel = (InterviewType2Model)oContext.Model;
                var oPresenter = new Type2Page4_1Presenter(oContext);
                int nModified = 0;
                using (Form oForm = show(oPresenter))
                {
                    // The handler is attached after show, so anything Init raises is not counted.
                    // The two edits below give exactly 2.
                    oPresenter.PageModified += (s, e) => nModified++;
                    find<TextBox>(oForm, "m_tbTelefon2").Text = "600100200";
                    find<TextBox>(oForm, "m_tbMiejscowosc").Text = "Radom";

                    // m_tbTelefon2 writes to the slot at index 1, and the slot at index 0 keeps a
                    // null Telefon.
                    Assert.Equal("600100200", oModel.GetInnaWskazanaOsoba(1).Telefon);
                    Assert.Null(oModel.GetInnaWskazanaOsoba(0).Telefon);
                    Assert.Equal("Radom", oModel.WnioskiPracownikaSocjalnego.MiejscowoscData.Miejscowosc);
                    Assert.Equal(2, nModified);
                }
            }
        }
    }
}
