/*
 * Drives WinForms controls the way a user would: setting text, changing the tab selection and
 * calling PerformClick on child controls found by name. Each test then checks the events raised,
 * in order, and the state shown. The find helper searches the whole control tree, and show hosts a
 * bare control on a new visible Form. Each test disposes its form in a using block. The list test
 * also switches the current culture to pl-PL and restores the old one in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxneRex.Models.Interview;
using SolvaRo.Forms;
using TelvaRia.Models;
using Xunit;

namespace Beldevex.Tests
{
    /// <summary>
    /// The forms raise their events from the controls a user presses; buttons only click while
    /// their form is shown.
    /// </summary>
    public class FormsTests
    {
        /// <summary>
        /// Takes the first match of a recursive search. A missing name throws
        /// IndexOutOfRangeException, and a control of another type throws InvalidCastException.
        /// </summary>
        private static T find<T>(Control oParent, string strName) where T : Control
        {
            return (T)oParent.Controls.Find(strName, true)[0];
        }

        /// <summary>
        /// The caller disposes the returned form, and WinForms disposes the hosted control with it.
        /// </summary>
        private static Form show(Control oControl)
        {
            var oForm = new Form();
            oForm.Controls.Add(oControl);
            oForm.Show();
            return oForm;
        }

        [Fact]
        public void LoginFormRaisesLoginChangedAndCloseDialogWithTheChosenResult()
        {
            using (var oForm = new LoginForm())
            {
                int nLoginChanged = 0;
                var listResults = new List<DialogResult>();
                oForm.LoginChanged += (s, e) => nLoginChanged++;
                oForm.CloseDialog += (s, e) => listResults.Add(oForm.DialogResult);
                // The form is shown before any click so that PerformClick takes effect.
                oForm.Show();

                find<TextBox>(oForm, "m_tbLogin").Text = "jan";
                find<Button>(oForm, "m_btLogin").PerformClick();
                find<Button>(oForm, "m_btCancel").PerformClick();

                // One change of the login text raises LoginChanged exactly once. Each button
                // raises CloseDialog with DialogResult already set: OK for the login button,
                // Cancel for the cancel button.
                Assert.Equal(1, nLoginChanged);
                Assert.Equal(new List<DialogResult> { DialogResult.OK, DialogResult.Cancel }, listResults);
            }
        }

        [Fact]
        public void PageContainerMovesBetweenPagesWithinItsCount()
        {
            var oCtrl = new InteviewPageContainerControl();
            using (show(oCtrl))
            {
                // PageNr and MaxPageCount are set before the handler is attached, so any event
                // they raise is not recorded.
                oCtrl.PageNr = 1;
                oCtrl.MaxPageCount = 3;
                var listPages = new List<int>();
                oCtrl.PageIndexChanged += (s, e) => listPages.Add(oCtrl.PageNr);
                Button oNext = find<Button>(oCtrl, "m_btNext");

                oNext.PerformClick();
                oNext.PerformClick();
                oNext.PerformClick();
                find<Button>(oCtrl, "m_btPrevious").PerformClick();

                // Three Next clicks from page 1 of 3 record only 2 and 3, so the third click at
                // the last page raises nothing. Previous then records 2.
                Assert.Equal(new[] { 2, 3, 2 }, listPages);
                // The label text is built from the current PageNr and MaxPageCount.
                Assert.Equal("Strona 2 z 3", find<Label>(oCtrl, "m_lbPageNr").Text);
            }
        }

        [Fact]
        public void PartsContainerSwitchesTabsAndRaisesItsButtons()
        {
            var oCtrl = new InterviewPartsContainerControl();
            using (show(oCtrl))
            {
                oCtrl.AddPageContainer("Część I", new InteviewPageContainerControl());
                oCtrl.AddPageContainer("Część II", new InteviewPageContainerControl());
                var listEvents = new List<string>();
                oCtrl.InterviewPartChanged += (s, e) => listEvents.Add("Part" + oCtrl.CurrentInteviewIndex);
                oCtrl.SaveClicked += (s, e) => listEvents.Add("Save");
                oCtrl.SignClicked += (s, e) => listEvents.Add("Sign");
                oCtrl.CloseClicked += (s, e) => listEvents.Add("Close");
                TabControl oTabs = find<TabControl>(oCtrl, "m_tcParts");

                // Selecting the second tab raises InterviewPartChanged with CurrentInteviewIndex
                // already 1.
                oTabs.SelectedIndex = 1;
                find<Button>(oCtrl, "m_btSave").PerformClick();
                find<Button>(oCtrl, "m_btSign").PerformClick();
                find<Button>(oCtrl, "m_btClose").PerformClick();

                Assert.Equal(new[] { "Part1", "Save", "Sign", "Close" }, listEvents);
                // ClearPageContainers removes every tab page, not just the selected one.
                oCtrl.ClearPageContainers();
                Assert.Empty(oTabs.TabPages);
            }
        }

        /// <summary>
        /// Builds an unsaved type 3 interview with only a creator login, a creation date and a
        /// surname set.
        /// </summary>
        private static InterviewType3Model interview(string strNazwisko, DateTime dtStworzony)
        {
            var oInterview = new InterviewType3Model { Stworzony = dtStworzony, User = new User { Login = "jan" } };
            oInterview.Respondent.Nazwisko = strNazwisko;
            return oInterview;
        }

        [Fact]
        public void InterviewListShowsTheCreatorUnderItsHeaderAndSortsDatesByDate()
        {
            CultureInfo oCulture = CultureInfo.CurrentCulture;
            // pl-PL is set so dates are formatted day first. The saved culture goes back in
            // finally even when an assert fails.
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
            var oCtrl = new OpenInterviewContainerControl();
            try
            {
                using (show(oCtrl))
                {
                    ListView oList = find<ListView>(oCtrl, "m_lvInterviews");
                    var aoInterviews = new[] { interview("Nowak", new DateTime(2020, 2, 1)), interview("Kos", new DateTime(2020, 1, 2)) };
                    // Finds a column by its header text and returns that column's cell from every
                    // row, in the order shown.
                    Func<string, string[]> oColumn = strHeader => oList.Items.Cast<ListViewItem>()
                        .Select(i => i.SubItems[oList.Columns.Cast<ColumnHeader>().Single(c => c.Text == strHeader).Index].Text).ToArray();

                    oCtrl.RestoreInterviewVisible = false;
                    // Interviews is assigned again after each RestoreInterviewVisible change, and
                    // under both settings the creator is found under its header.
                    oCtrl.Interviews = aoInterviews;
                    Assert.Equal(new[] { "jan", "jan" }, oColumn("Sporządził"));

                    oCtrl.RestoreInterviewVisible = true;
                    oCtrl.Interviews = aoInterviews;
                    // OnColumnClick is protected, so it is called through reflection, as a click
                    // on the header of column 3 would call it. Kos is expected before Nowak,
                    // matching creation dates of 2 January and 1 February 2020. pl-PL writes those
                    // day first, so a plain text comparison would give the reverse order.
                    typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(oList, new object[] { new ColumnClickEventArgs(3) });
                    Assert.Equal(new[] { "jan", "jan" }, oColumn("Sporządził"));
                    Assert.Equal(new[] { "", "" }, oColumn("Data wysłania"));
                    Assert.Equal(new[] { "Kos", "Nowak" }, oColumn("Nazwisko"));
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = oCulture;
            }
        }
    }
}
