/*
 * Binders are attached directly to bare TextBox and ComboBox controls, and the tests record each
 * Changed event's sender, which is the property name. The page test places a Page1_1Control on a
 * shown form and clicks its radio buttons.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using IxneRex.Models.Interview.Common;
using IxneRex.Services;
using SolvaRo;
using SolvaRo.Forms.Czesc1;
using SolvaRo.Tools;
using Xunit;

namespace Beldevex.Tests
{
    /// <summary>
    /// The shared binders and the type-1 pages write a user's edits into the model.
    /// </summary>
    public class ViewsCommonTests
    {
        [Fact]
        public void TextBoxBinderWritesTextAndNumbersAndReportsEachChange()
        {
            var oDochod = new ZrodloDochodu();
            var listChanges = new List<object>();
            oDochod.Changed += (s, e) => listChanges.Add(s);
            var oRodzaj = new TextBox();
            var oKwota = new TextBox();
            new TextBoxBinder<ZrodloDochodu>(oRodzaj, oDochod, o => o.Rodzaj);
            new TextBoxBinder<ZrodloDochodu>(oKwota, oDochod, o => o.HaPrzel);

            oRodzaj.Text = "01";
            // The number is formatted with the current culture, so the text uses the same decimal
            // separator that the binder is expected to parse.
            oKwota.Text = 12.5.ToString(CultureInfo.CurrentCulture);
            Assert.Equal(12.5, oDochod.HaPrzel);
            // Text that cannot be parsed writes 0 into the number and still raises a change. This
            // gives three events in total, two of them for HaPrzel.
            oKwota.Text = "x";

            Assert.Equal("01", oDochod.Rodzaj);
            Assert.Equal(0, oDochod.HaPrzel);
            Assert.Equal(new object[] { "Rodzaj", "HaPrzel", "HaPrzel" }, listChanges);
        }

        [Fact]
        public void ComboBoxBinderPreselectsTheStoredKeyAndWritesTheChosenOne()
        {
            var oCzlonek = new CzlonekRodziny { StanCywilny = "03" };
            var listChanges = new List<object>();
            oCzlonek.Changed += (s, e) => listChanges.Add(s);
            var oCombo = new ComboBox();
            new ComboBoxBinder<CzlonekRodziny>(oCombo, Var.MaritalStatus, oCzlonek, o => o.StanCywilny);
            // The stored key "03" preselects its dictionary entry. This preselection raises no
            // Changed event, so only the later selection is recorded.
            Assert.Equal("żonaty", oCombo.Text);

            // Selecting index 1 writes that entry's key, "01", back into the model.
            oCombo.SelectedIndex = 1;

            Assert.Equal("01", oCzlonek.StanCywilny);
            Assert.Equal(new object[] { "StanCywilny" }, listChanges);
        }

        [Fact]
        public void Page1_1RadioButtonsRaiseOpiekunKuratorSelectionChanged()
        {
            var listSelections = new List<bool>();
            using (var oEnv = new BeldevexEnvironment())
            using (var oForm = new Form())
            {
                var oPage = new Page1_1Control(oEnv.Resolve<ICentralDictonaryService>());
                // The page starts with the other option selected, so clicking the kurator button
                // is a real change.
                oPage.IsKuratorSelected = false;
                oPage.OpiekunKuratorSelectionChanged += (s, e) => listSelections.Add(oPage.IsKuratorSelected);
                oForm.Controls.Add(oPage);
                // The form is shown because WinForms ignores PerformClick on a control that cannot
                // be selected, such as one that is not visible.
                oForm.Show();

                ((RadioButton)oPage.Controls.Find("m_rbKurator", true)[0]).PerformClick();
                ((RadioButton)oPage.Controls.Find("m_rbOpiekun", true)[0]).PerformClick();
            }

            // Each event captures IsKuratorSelected as it is raised: true after the kurator click,
            // then false after the opiekun click.
            Assert.Equal(new List<bool> { true, false }, listSelections);
        }
    }
}
