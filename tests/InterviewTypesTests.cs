/*
 * Builds each interview type's parts and pages as the environment's container resolves them, and
 * edits interview data by typing into named controls on a visible form. initParts calls Init on
 * the context's InterviewType and returns its parts. It is called again after an interview is
 * reopened, and those new parts are the ones shown and checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AlmeTec.Interfaces;
using Beldevex.DB;
using IxneRex.Models.Interview;
using SolvaRo.Forms.Common;
using SolvaRo.Others;
using Xunit;

namespace Beldevex.Tests
{
    /// <summary>
    /// Interview types, parts and pages as the program's container builds them.
    /// </summary>
    public class InterviewTypesTests
    {
        private static T find<T>(Control oParent, string strName) where T : Control
        {
            return (T)oParent.Controls.Find(strName, true)[0];
        }

        /// <summary>
        /// Hosts the part's page container view on a 1000 by 800 form and shows it so its buttons
        /// respond. The caller disposes the form.
        /// </summary>
        private static Form show(IInterviewPartPresenter oPart)
        {
            var oForm = new Form { Size = new System.Drawing.Size(1000, 800) };
            oForm.Controls.Add(oPart.InterviewPagesContainer.ViewControl);
            oForm.Show();
            return oForm;
        }

        /// <summary>
        /// The open interview's type, initialised as MainPresenter does on ModelChanged.
        /// </summary>
        private static IInterviewPartPresenter[] initParts(BeldevexEnvironment oEnv)
        {
            var oType = oEnv.Resolve<IInterviewContext>().InterviewType;
            oType.Init();
            return oType.InterviewParts.ToArray();
        }

        /// <summary>
        /// Each InlineData gives the page count of every part of that type, in order; type 1, for
        /// example, has six parts with 4, 1, 3, 2, 4 and 1 pages. The same counts must hold after
        /// reopening, and the parts container must show one tab per part.
        /// </summary>
        [Theory]
        [InlineData(1, new[] { 4, 1, 3, 2, 4, 1 })]
        [InlineData(2, new[] { 1, 1, 1, 1 })]
        [InlineData(3, new[] { 1, 1 })]
        [InlineData(4, new[] { 2, 1 })]
        [InlineData(7, new[] { 1, 1, 1 })]
        public void NewInterviewGivesAllPagesTakesAnEditAndReopensWithIt(int nTyp, int[] anPages)
        {
            using (var oEnv = new BeldevexEnvironment().LogIn("jan"))
            {
                var oService = oEnv.Resolve<IWywiadService>();
                oService.NewWywiad(nTyp);
                var aoParts = initParts(oEnv);
                Assert.Equal(anPages, aoParts.Select(p => p.InterviewPagesContainer.MaxPageCount));
                int nModified = 0;
                aoParts[0].PageModified += (s, e) => nModified++;
                Form oNewForm = show(aoParts[0]);
                // Typing into the respondent's surname box updates the model at once and raises
                // PageModified on the first part.
                find<TextBox>(find<OsobaControl>(oNewForm, "m_oRespondentControl"), "m_tbNazwisko").Text = "Kowalska";
                Assert.Equal("Kowalska", oEnv.Resolve<IInterviewContext>().Model.Respondent.Nazwisko);
                Assert.True(nModified > 0);

                oService.SaveInteview();
                oService.CloseInteview();
                oNewForm.Dispose();
                // The first form was disposed only after closing. The check below uses a second
                // form built from the parts of the reopened interview.
                oService.SetInterview(oService.WywiadyFromUser().Single());
                aoParts = initParts(oEnv);
                Assert.Equal(anPages, aoParts.Select(p => p.InterviewPagesContainer.MaxPageCount));
                var oPartsPresenter = oEnv.Resolve<IInterviewPartsContainerPresenter>();
                oPartsPresenter.Init();
                Assert.Equal(anPages.Length, ((TabControl)oPartsPresenter.InterviewPartsContainer.ViewControl.Controls.Find("m_tcParts", true)[0]).TabCount);
                using (Form oForm = show(aoParts[0]))
                {
                    Assert.Equal("Kowalska", find<TextBox>(find<OsobaControl>(oForm, "m_oRespondentControl"), "m_tbNazwisko").Text);
                }
            }
        }

        [Fact]
        public void RespondentReachesMemberZeroAndIncomeReachesTheTotal()
        {
            using (var oEnv = new BeldevexEnvironment().LogIn("jan"))
            {
                oEnv.Resolve<IWywiadService>().NewWywiad(1);
                var oPart = initParts(oEnv)[0];
                using (Form oForm = show(oPart))
                {
                    Button oNext = find<Button>(oForm, "m_btNext");
                    find<TextBox>(find<OsobaControl>(oForm, "m_oRespondentControl"), "m_tbImie").Text = "Ewa";
                    // After one Next, the control named m_oCzlonekRodziny1 shows the first name
                    // typed for the respondent.
                    oNext.PerformClick();
                    Assert.Equal("Ewa", find<TextBox>(find<CzlonekRodzinyControl>(oForm, "m_oCzlonekRodziny1"), "m_tbImie").Text);
                    oNext.PerformClick();
                    // The second DoubleTextBox directly inside Page1_3Control gets 800. The total
                    // shown on the following page is that 800 alone, formatted by the current
                    // culture.
                    oForm.Controls.Find("Page1_3Control", true)[0].Controls.OfType<DoubleTextBox>().ElementAt(1).Text = "800";
                    oNext.PerformClick();
                    Assert.Equal((800.0).ToString(), find<TextBox>(oForm, "m_tbDochodKwota").Text);
                }
            }
        }
    }
}
