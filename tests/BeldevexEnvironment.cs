/*
 * Builds the same Autofac container that Program.Main builds, by invoking Program's private
 * RegisterModules through reflection and reading its private _builder field, then adds test
 * doubles before calling Build. Each environment works in a fresh temporary folder (or one it is
 * given), copies the configuration and dictionary from the test output into it, makes it the
 * current directory and opens the database at the path the settings give. Tests run one at a time,
 * since the current directory and Notifier.Instance are shared by the whole process.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autofac;
using Beldevex;
using Beldevex.DB;
using Beldevex.Forms;
using EvsaliaModel.Tools;
using IxneRex.Models;
using IxneRex.Presenter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Beldevex.Tests
{
    /// <summary>
    /// The container that Program builds, in a temporary folder holding the shipped configuration and
    /// dictionary, with the database opened; dialogs the tests cannot answer are replaced by doubles.
    /// </summary>
    public sealed class BeldevexEnvironment : IDisposable
    {
        public readonly string Folder;
        public readonly ILifetimeScope Scope;
        public readonly FakeSignPresenter SignPresenter = new FakeSignPresenter();
        private readonly IContainer m_oContainer;

        public BeldevexEnvironment(string strFolder = null, Action<ContainerBuilder> oRegistrations = null)
        {
            // With no folder given, the name is "beldevex-" plus the Guid's 32 hex digits; a given
            // folder is reused, and the copies below overwrite files already there.
            Folder = strFolder ?? Path.Combine(Path.GetTempPath(), "beldevex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "data"));
            string strOutput = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(strOutput, "BeldevexConfiguration.xml"), Path.Combine(Folder, "BeldevexConfiguration.xml"), true);
            File.Copy(Path.Combine(strOutput, "data", "P_SLOCEN.xml"), Path.Combine(Folder, "data", "P_SLOCEN.xml"), true);
            Directory.SetCurrentDirectory(Folder);

            // Both names must match Program's private members; after a rename GetMethod or
            // GetField returns null and this line throws NullReferenceException.
            typeof(Program).GetMethod("RegisterModules", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            var oBuilder = (ContainerBuilder)typeof(Program).GetField("_builder", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Registered after the scanned modules, so Autofac's last-registration-wins default
            // makes these doubles replace the real presenters; oRegistrations runs last, so a test
            // can override them too.
            oBuilder.RegisterInstance(SignPresenter).As<IBeldevexInterviewSignPresenter>();
            oBuilder.RegisterType<SilentSummaryPresenter>().As<ISaveInterviewSummaryPresenter>();
            oRegistrations?.Invoke(oBuilder);
            m_oContainer = oBuilder.Build();
            Scope = m_oContainer.BeginLifetimeScope();
            // Must come before anything resolves through GetInstance, as in Program.RunDI.
            Scope.Resolve<DependencyInjectionService>().SetScope(Scope);

            Notifier.Instance = Scope.Resolve<Notifier>();
            Notifier.NotifyMessage = false;
            Resolve<IDatabaseService>().OpenDatabase(Resolve<ISettings>().DatabaseFilePath);
        }

        public T Resolve<T>()
        {
            return Scope.Resolve<T>();
        }

        /// <summary>
        /// Logs in through the real user service; a new login is created with an empty password.
        /// </summary>
        public BeldevexEnvironment LogIn(string strLogin, string strHaslo = "")
        {
            Assert.True(Resolve<IxneRex.Services.IUserService>().Login(strLogin, strHaslo));
            return this;
        }

        public void Dispose()
        {
            // Disposed in the reverse order of creation: the scope, then the container that owns
            // it.
            Scope.Dispose();
            m_oContainer.Dispose();
        }

        /// <summary>
        /// Answers the modal dialog that opens next by pressing the button the test chooses; a dialog
        /// for which it chooses none is left to another answer.
        /// </summary>
        public static void AnswerNextDialog(Func<Form, Button> oChoose)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it fires while the
            // modal dialog's own loop is running, checking the open forms every 50 ms until one
            // choice is made.
            var oTimer = new Timer { Interval = 50 };
            oTimer.Tick += (s, e) =>
            {
                foreach (Form oForm in Application.OpenForms)
                {
                    // Non-modal forms are skipped without asking oChoose.
                    Button oButton = oForm.Modal ? oChoose(oForm) : null;
                    if (oButton != null)
                    {
                        // Stopped before the click, so a later tick cannot click again while the
                        // button's handler runs.
                        oTimer.Stop();
                        oButton.PerformClick();
                        return;
                    }
                }
            };
            oTimer.Start();
        }
    }

    public class FakeSignPresenter : IBeldevexInterviewSignPresenter
    {
        /// <summary>
        /// Returned by AskIfSign; a test sets it to false to decline signing.
        /// </summary>
        public bool Agree = true;
        /// <summary>
        /// Holds the last hash passed to Show, or null if Show was never called.
        /// </summary>
        public string ShownHash;

        public bool AskIfSign()
        {
            return Agree;
        }

        public void Show(string strHashCode)
        {
            ShownHash = strHashCode;
        }
    }

    class SilentSummaryPresenter : ISaveInterviewSummaryPresenter
    {
        /// <summary>
        /// Empty, so saving an interview finishes without waiting for a summary dialog.
        /// </summary>
        public void Show()
        {
        }
    }
}
