/*
 * Starts the application once settings have loaded. It installs the injected notifier as the
 * shared static instance and hooks a process-wide logger for unhandled exceptions. It then opens
 * the database at the configured path, runs the login and, if login succeeds, shows the main
 * window. All collaborators come from the container through the constructor. Any exception during
 * startup is logged as fatal, followed by the current interview serialized to XML when one is
 * loaded.
 */
using System;
using Beldevex.DB;
using IxneRex.Models;
using IxneRex.Services;
using AlmeTec.Interfaces;
using EvsaliaModel.Tools;

namespace Beldevex
{
    public  class BeldevexAppCore
    {
        private readonly Notifier _notifier;
        private IDatabaseService m_oDatabaseService;
        private ILoginPresenter m_oLoginPresenter;
        private IMainWindowPresenter m_oMainWindowPresenter;
        private ISettingsService m_oSettingsService;
        private IInterviewContext m_oInterviewContext;
        private IWywiadService m_oInterviewService;
        private ISettings m_oSettings;
        private IResetPasswordPresenter m_oResetPasswordPresenter;

        public BeldevexAppCore(IDatabaseService oDatabaseService, ILoginPresenter oLoginPresenter,
            IResetPasswordPresenter oResetPasswordPresenter, IMainWindowPresenter oMainWindowPresenter,
            ISettingsService oSettingsService, Notifier notifier, 
            IInterviewContext oInterviewContext, IWywiadService oInterviewService, 
            ISettings oSettings)
        {
            m_oLoginPresenter = oLoginPresenter;
            m_oMainWindowPresenter = oMainWindowPresenter;
            m_oDatabaseService = oDatabaseService;
            m_oSettingsService = oSettingsService;
            m_oInterviewContext = oInterviewContext;
            m_oInterviewService = oInterviewService;
            m_oSettings = oSettings;
            _notifier = notifier;
            m_oResetPasswordPresenter=oResetPasswordPresenter;
        }

        public void Start()
        {
            // When settings did not load, Start returns before the notifier, handler or database
            // are touched, so nothing is logged.
            if (!m_oSettingsService.SettingsLoaded)
            {
                return;
            }
            try
            {
                // This is set before the handler is registered because the handler logs through
                // the static Notifier.Instance, not through the field.
                Notifier.Instance = _notifier;
                AppDomain.CurrentDomain.UnhandledException += unhandledExceptionHandler;
                m_oDatabaseService.OpenDatabase(m_oSettings.DatabaseFilePath);

                // A false login ends Start without showing the main window, and control returns to
                // the caller.
                if (! m_oLoginPresenter.Login())
                {
                    return;
                }
  
                _notifier.LogInfo("Beldevex uruchomiony");


                m_oMainWindowPresenter.Show();

            }
            catch (Exception ex)
            {
                _notifier.LogFatal(ex.Message,ex);
                // The model is checked for null so the debug dump, written after the fatal entry,
                // happens only when an interview is loaded.
                if (m_oInterviewContext.Model != null)
                {
                    var strInterview = m_oInterviewService.SerializeInterviewToXML(m_oInterviewContext.Model);
                    _notifier.LogDebug("Interview: " + strInterview);
                }

            }
        }

        private void unhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = e.ExceptionObject as Exception;
            // ExceptionObject can be a non-Exception object, and such objects are not logged.
            if (exception != null)
            {
                Notifier.Instance.LogFatal(exception.Message, exception);
            }

        }
    }
}
