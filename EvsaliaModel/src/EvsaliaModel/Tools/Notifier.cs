/*
 * Wraps log4net and WinForms message boxes behind one notifier. Constructing it reads the log file
 * path from settings, builds console, trace and (when a path is set) rolling file appenders,
 * attaches them to the root logger, and then switches notification flags on. Each appender kind is
 * turned on or off by a static flag. The flag's setter walks the root appenders and sets the
 * threshold of matching types either to Level.Off or back to the level saved in a dictionary when
 * the appender was created. All flags and that dictionary are static, so every Notifier instance
 * and every static member share them. Log methods write through one logger for this class, and
 * Show methods display message boxes unless NotifyMessage is false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Core;
using IxneRex.Services;
using IxneRex.Models;
using TelvaRia.Tools;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace EvsaliaModel.Tools
{
    public class Notifier
    {
        /// <summary>
        /// The logger is named after Notifier: in a static field initializer GetCurrentMethod
        /// returns the type initializer, whose DeclaringType is this class, and events logged
        /// through it reach the appenders attached to the root logger.
        /// </summary>
        private static readonly ILog Log =
          LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        #region Fields

        /// <summary>
        /// These backing flags are static and start false, so until their setters run, every
        /// appender that gets added is switched off by UpdateActivityState.
        /// </summary>
        private static bool _notifyConsole;
        private static bool _notifyLog;
        private const string DefaultFileAppendersName = "FileAppender";
        private const string DefaultConsoleAppendersName = "ConsoleAppender";
        private const string DefaultTraceAppandersName = "TraceAppender";
        private const string DefaultLogFileNameExt = ".log";
        /// <summary>
        /// Holds the name given to LogCopyFileName, with ".log" already appended when it had no
        /// extension.
        /// </summary>
        private static string _logCopyFileName;

        /// <summary>
        /// Shared by all three default appenders; %-5level left-aligns the level in five characters
        /// so INFO and ERROR lines line up, and %newline ends each event.
        /// </summary>
        private const string DefaultLayout = "%date [%thread] %-5level - %message%newline";

        /// <summary>
        /// Remembers each appender's threshold at creation, keyed by the appender object, so
        /// activation can restore it after DeactivateAppender has set Level.Off.
        /// </summary>
        private static readonly Dictionary<log4net.Appender.IAppender, Level> AppendersThreshold =
           new Dictionary<log4net.Appender.IAppender, Level>();

        private static bool _notifyTrace;
        /// <summary>
        /// Read once in the constructor; Init uses only its LogFilePath.
        /// </summary>
        private ISettings _Settings;
        #endregion

        /// <summary>
        /// Order matters: Init runs while the static flags may still be false, so the new appenders
        /// are added switched off, and the setters below turn file and trace appenders back on.
        /// NotifyConsole is not set here, so on a first construction the console appender stays at
        /// Level.Off until NotifyConsole is set to true.
        /// </summary>
        public Notifier(ISettingsService oSettingsService)
        {
            _Settings = oSettingsService.ReadSetting();
            Init();
            NotifyMessage = true;
            NotifyLog = true;
            NotifyTrace = true;
        }

        /// <summary>
        /// Static slot for a shared instance; the constructor does not fill it, so callers must
        /// assign it themselves.
        /// </summary>
        public static Notifier Instance
        {
            get; set;
        }

        #region Public MEthods
        /// <summary>
        /// Console and trace appenders are added on every call, each as a newly created object; the
        /// file appender is added only when the settings give a non-empty path, which is used
        /// exactly as given.
        /// </summary>
        public void Init()
        {
            string sPath = _Settings.LogFilePath;
            AddConsoleAppender(DefaultConsoleAppenderName, DefaultLayout);
            AddTraceAppender(DefaultTraceAppanderName, DefaultLayout);
            if (!string.IsNullOrEmpty(sPath))
            {
                AddFileAppender(DefaultFileAppenderName, true, sPath, DefaultLayout);
                // On Linux this limits the log file to its owner and group once the file exists. If
                // the file does not exist yet, nothing is changed.
                LinuxHelper.SetLinuxOwnerAndGroupPermissionToFile(sPath);
            }
        }

        /// <summary>
        /// Detaches every appender from the root logger, so log calls made afterwards reach no
        /// output.
        /// </summary>
        public static void Release()
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository();
            h.Root.RemoveAllAppenders();

            foreach (log4net.Appender.IAppender appender in h.Root.Appenders)
            {
                appender.Close();
            }
        }

        public static string LogCopyFileName
        {
            get { return _logCopyFileName; }
            set
            {
                _logCopyFileName = value;
                // Adds ".log" only when the name has no extension: "session" becomes
                // "session.log", "session.txt" stays as it is, and null or empty is stored
                // unchanged.
                if (!string.IsNullOrEmpty(_logCopyFileName) && string.IsNullOrEmpty(Path.GetExtension(_logCopyFileName)))
                    _logCopyFileName += DefaultLogFileNameExt;
            }
        }

        public static string DefaultFileAppenderName
        {
            get { return DefaultFileAppendersName; }
        }

        public static string DefaultConsoleAppenderName
        {
            get { return DefaultConsoleAppendersName; }
        }

        public static string DefaultTraceAppanderName
        {
            get { return DefaultTraceAppandersName; }
        }

        /// <summary>
        /// Gates only the OK-button Show methods; ShowOkCancel and ShowYesNo do not read it.
        /// </summary>
        public static bool NotifyMessage
        {
            get;
            set;
        }

        /// <summary>
        /// The setter acts at once on appenders already attached to the root; appenders added later
        /// pick up the flag through UpdateActivityState.
        /// </summary>
        public static bool NotifyConsole
        {
            get { return _notifyConsole; }
            set
            {
                _notifyConsole = value;
                if (value) ActivateConsoleAppenders();
                else DeactivateConsoleAppenders();
            }
        }

        public static bool NotifyTrace
        {
            get { return _notifyTrace; }
            set
            {
                _notifyTrace = value;
                if (value) ActivateTraceAppenders();
                else DeactivateTraceAppenders();
            }
        }

        public static bool NotifyLog
        {
            get { return _notifyLog; }
            set
            {
                _notifyLog = value;
                if (value) ActivateFileAppenders();
                else DeactivateFileAppenders();
            }
        }

        public static bool IsSetUp()
        {
            // NotifyTrace is not part of this check, and since the constructor sets NotifyMessage
            // to true, the check passes after any construction unless flags are cleared later; the
            // non-short-circuit | evaluates all three getters, which have no side effects.
            return NotifyMessage | NotifyLog | NotifyConsole;
        }

        public void Show(string message, string caption)
        {
            Show(message, caption, MessageBoxIcon.None);
        }

        public void ShowInfo(string message, string caption)
        {
            Show(message, caption, MessageBoxIcon.Asterisk);
        }

        public void ShowWarning(string message, string caption)
        {
            Show(message, caption, MessageBoxIcon.Warning);
        }

        public void ShowError(string message, string caption)
        {
            Show(message, caption, MessageBoxIcon.Exclamation);
        }

        public void ShowFatal(string message, string caption)
        {
            Show(message, caption, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Always shows the box whatever NotifyMessage says, with no icon, and returns the button
        /// the user pressed.
        /// </summary>
        public DialogResult ShowOkCancel(string message, string caption, DialogResult defaultResult)
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.OKCancel);
        }

        public DialogResult ShowYesNo(string message, string caption, DialogResult defaultResult)
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// When NotifyMessage is false the message is dropped and nothing else records it.
        /// </summary>
        private static void Show(string message, string caption, MessageBoxIcon messageBoxIcon)
        {
            if (NotifyMessage)
                MessageBox.Show(message, caption, MessageBoxButtons.OK, messageBoxIcon);
        }

        /// <summary>
        /// The enabled check comes first so string.Format runs only when debug events are wanted;
        /// message uses composite placeholders such as {0}, and more placeholders than arguments
        /// makes string.Format throw FormatException.
        /// </summary>
        public void LogDebug(string message, object oParam1)
        {
            if (Log.IsDebugEnabled) Log.Debug(string.Format(message, oParam1));
        }

        public void LogDebug(string message, object oParam1, object oParam2)
        {
            if (Log.IsDebugEnabled) Log.Debug(string.Format(message, oParam1, oParam2));
        }

        public void LogDebug(string message, object oParam1, object oParam2, object oParam3)
        {
            if (Log.IsDebugEnabled) Log.Debug(string.Format(message, oParam1, oParam2, oParam3));
        }

        /// <summary>
        /// Unlike the other levels, the debug overloads skip DebugAssertIsSetUp.
        /// </summary>
        public void LogDebug(string message)
        {
            if (Log.IsDebugEnabled) Log.Debug(message);
        }

        public void LogDebug(string message, Exception e)
        {
            if (Log.IsDebugEnabled) Log.Debug(message, e);
        }

        public void LogInfo(string message)
        {
            // The assertion runs before the level check, so a notifier with all checked flags off
            // is reported in debug builds even when Info is disabled.
            DebugAssertIsSetUp();
            if (Log.IsInfoEnabled) Log.Info(message);
        }

        public void LogInfo(string message, Exception e)
        {
            DebugAssertIsSetUp();
            if (Log.IsInfoEnabled) Log.Info(message, e);
        }

        public void LogWarning(string message)
        {
            DebugAssertIsSetUp();
            if (Log.IsWarnEnabled) Log.Warn(message);
        }

        public void LogWarning(string message, Exception e)
        {
            DebugAssertIsSetUp();
            if (Log.IsWarnEnabled) Log.Warn(message, e);
        }

        public void LogError(string message)
        {
            DebugAssertIsSetUp();
            if (Log.IsErrorEnabled) Log.Error(message);
        }

        public void LogError(string message, Exception e)
        {
            DebugAssertIsSetUp();
            if (Log.IsErrorEnabled) Log.Error(message, e);
        }

        public void LogFatal(string message)
        {
            DebugAssertIsSetUp();
            if (Log.IsFatalEnabled) Log.Fatal(message);
        }

        public void LogFatal(string message, Exception e)
        {
            DebugAssertIsSetUp();
            if (Log.IsFatalEnabled) Log.Fatal(message, e);
        }

        private static void DebugAssertIsSetUp()
        {
            // Debug.Assert is only compiled into builds with DEBUG defined, so release builds skip
            // this check entirely.
            Debug.Assert(IsSetUp(),
                "You try to use notifier but it seems to be not properly initialized or properly set up!");
        }
        #endregion


        #region Appender Options

        /// <summary>
        /// Adds the specified file appender.
        /// </summary>
        /// <param name="appenderName">Name of the appender.</param>
        /// <param name="appendToFile">if set to <c>true</c> [append to file].</param>
        /// <param name="file">The file.</param>
        /// <param name="layout">The layout.</param>
        public static void AddFileAppender(string appenderName, bool appendToFile, string file, string layout)
        {
            // The appender arrives already activated with its threshold saved, so AddAppender only
            // has to apply the current flag and attach it.
            RollingFileAppender rfa = CreateFileAppender(appenderName, appendToFile, file, layout);
            AddAppender(rfa);
        }

        public static void AddConsoleAppender(string appenderName, string layout)
        {
            ConsoleAppender ca = CreateConsoleAppender(appenderName, layout);
            AddAppender(ca);
        }

        public static void AddTraceAppender(string appenderName, string layout)
        {
            TraceAppender ta = CreateTraceAppander(appenderName, layout);
            AddAppender(ta);
        }

        /// <summary>
        /// Restores the saved threshold of the named root appender; a name that is not found, or an
        /// appender not derived from AppenderSkeleton, is ignored.
        /// </summary>
        public static void ActiveteAppender(string appenderName)
        {
            AppenderSkeleton appender = GetAppender(appenderName) as AppenderSkeleton;
            if (appender != null) ActivateAppender(appender);
        }

        public static void DeactivateAppender(string appenderName)
        {
            AppenderSkeleton appender = GetAppender(appenderName) as AppenderSkeleton;
            if (appender != null) DeactivateAppender(appender);
        }

        /// <summary>
        /// Detaches the named appender from the root and then closes it, releasing the file or
        /// stream it holds.
        /// </summary>
        public static void RemoveAppender(string appenderName)
        {
            log4net.Appender.IAppender appender = GetAppender(appenderName);
            RemoveAppender(appender);
            appender.Close();
        }

        public static void SetFileAppenderFileProperty(string appenderName, string file)
        {
            FileAppender appender = GetAppender(appenderName) as FileAppender;
            if (appender != null)
            {
                appender.File = file;
                // ActivateOptions has to follow the change so the appender reopens on the new
                // path; a name that is not found or not a FileAppender leaves everything
                // unchanged.
                appender.ActivateOptions();
            }
        }

        public static void SetFileAppenderAppendToFileProperty(string appenderName, bool appendToFile)
        {
            FileAppender appender = GetAppender(appenderName) as FileAppender;
            if (appender != null)
            {
                appender.AppendToFile = appendToFile;
                appender.ActivateOptions();
            }
        }

        public static void SetFileAppenderPatternLayoutProperty(string appenderName, string layout)
        {
            FileAppender appender = GetAppender(appenderName) as FileAppender;
            if (appender != null)
            {
                // The pattern string becomes a new PatternLayout, and ActivateOptions below
                // applies it to the open appender.
                appender.Layout = new PatternLayout(layout);
                appender.ActivateOptions();
            }
        }

        /// <summary>
        /// Adds the appender.
        /// </summary>
        /// <param name="appender">The appender.</param>
        private static void AddAppender(AppenderSkeleton appender)
        {
            // The threshold is set before attaching, so the appender never receives events while
            // in the wrong on/off state.
            UpdateActivityState(appender);

            Hierarchy h = (Hierarchy)LogManager.GetRepository();
            h.Root.AddAppender(appender);
            // BasicConfigurator attaches the appender to the root again, which keeps one copy, and
            // marks the repository as configured.
            log4net.Config.BasicConfigurator.Configure(appender);
        }

        private static void RemoveAppender(log4net.Appender.IAppender appender)
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository();
            h.Root.RemoveAppender(appender);
        }
        #endregion

        #region Private MEthods
        /// <summary>
        /// Searches only the root logger's appenders and returns null when none has that name.
        /// </summary>
        private static log4net.Appender.IAppender GetAppender(string appenderName)
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository();
            return h.Root.GetAppender(appenderName);
        }

        private static void UpdateActivityState(AppenderSkeleton appender)
        {
            bool isActive = false;
            // RollingFileAppender derives from FileAppender, so the file appenders built here
            // match this first branch; an appender of any other type stays inactive and is set to
            // Level.Off.
            if (appender is FileAppender) isActive = NotifyLog;
            else if (appender is ConsoleAppender) isActive = NotifyConsole;
            else if (appender is TraceAppender) isActive = NotifyTrace;

            if (isActive) ActivateAppender(appender);
            else DeactivateAppender(appender);
        }

        private static void ActivateAppender(AppenderSkeleton appender)
        {
            // Example: a console appender created at Level.All and later set to Level.Off gets
            // Level.All back, and an appender never passed to SaveThreshold also gets Level.All.
            appender.Threshold = GetThreshold(appender);
        }

        private static void DeactivateAppender(AppenderSkeleton appender)
        {
            // Off blocks every event but keeps the appender attached, and its saved threshold is
            // left untouched for later restoring.
            appender.Threshold = Level.Off;
        }

        private static void ActivateFileAppenders()
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository();

            foreach (log4net.Appender.IAppender appender in h.Root.Appenders)
            {
                // Every root appender must derive from AppenderSkeleton; any other type makes this
                // cast throw InvalidCastException and stops the loop.
                AppenderSkeleton oSk = (AppenderSkeleton)appender;
                if (oSk is FileAppender)
                    ActivateAppender(oSk);
            }
        }

        private static void DeactivateFileAppenders()
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository();

            foreach (log4net.Appender.IAppender appender in h.Root.Appenders)
            {
                AppenderSkeleton oSk = (AppenderSkeleton)appender;
                if (oSk is FileAppender)
                    DeactivateAppender(oSk);
            }
        }

        private static void ActivateConsoleAppenders()
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository();

            foreach (log4net.Appender.IAppender appender in h.Root.Appenders)
            {
                AppenderSkeleton oSk = (AppenderSkeleton)appender;
                if (oSk is ConsoleAppender)
                    ActivateAppender(oSk);
            }
        }

        private static void DeactivateConsoleAppenders()
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository();

            foreach (log4net.Appender.IAppender appender in h.Root.Appenders)
            {
                AppenderSkeleton oSk = (AppenderSkeleton)appender;

                if (oSk is ConsoleAppender)
                    DeactivateAppender(oSk);
            }
        }

        private static void ActivateTraceAppenders()
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository();

            foreach (log4net.Appender.IAppender appender in h.Root.Appenders)
            {
                AppenderSkeleton oSk = (AppenderSkeleton)appender;
                if (oSk is TraceAppender)
                    ActivateAppender(oSk);
            }
        }

        private static void DeactivateTraceAppenders()
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository();

            foreach (log4net.Appender.IAppender appender in h.Root.Appenders)
            {
                AppenderSkeleton oSk = (AppenderSkeleton)appender;

                if (oSk is TraceAppender)
                    DeactivateAppender(oSk);
            }
        }

        private static Level GetThreshold(log4net.Appender.IAppender appender)
        {
            // Without a saved entry the appender is opened fully at Level.All.
            if (AppendersThreshold.ContainsKey(appender))
                return AppendersThreshold[appender];
            return Level.All;
        }

        private static void SaveThreshold(AppenderSkeleton appender)
        {
            // Records the current threshold; since it is called right after creation, the stored
            // value is Level.All.
            if (AppendersThreshold.ContainsKey(appender))
                AppendersThreshold[appender] = appender.Threshold;
            else
                AppendersThreshold.Add(appender, appender.Threshold);
        }

        private static RollingFileAppender CreateFileAppender(string appenderName, bool appendToFile, string file, string layout)
        {
            RollingFileAppender result = new RollingFileAppender();

            result.File = file;
            result.Name = appenderName;
            result.AppendToFile = appendToFile;
            // MinimalLock holds the file open only while an event is written, so other processes
            // can open it between writes, at the cost of reopening it for each event.
            result.LockingModel = new FileAppender.MinimalLock();
            result.Layout = new PatternLayout(layout);

            // Each event is flushed to disk as it is written, so nothing waits in a buffer.
            result.ImmediateFlush = true;
            result.Threshold = Level.All;

            result.MaximumFileSize = "100MB";
            // With size-based rolling, the file is rolled over once it grows past 100 MB rather
            // than on a date schedule.
            result.RollingStyle = RollingFileAppender.RollingMode.Size;
            // ActivateOptions must come after all property assignments, since it is what opens the
            // file with them.
            result.ActivateOptions();
            SaveThreshold(result);
            return result;
        }

        private static ConsoleAppender CreateConsoleAppender(string appenderName, string layout)
        {
            ConsoleAppender result = new ConsoleAppender();
            result.Name = appenderName;
            result.Layout = new PatternLayout(layout);
            result.Threshold = Level.All;
            // Console output goes to standard error, not standard output.
            result.Target = ConsoleAppender.ConsoleError;
            result.ActivateOptions();
            SaveThreshold(result);
            return result;
        }

        private static TraceAppender CreateTraceAppander(string appenderName, string layout)
        {
            // TraceAppender passes events to the System.Diagnostics.Trace listeners.
            TraceAppender result = new TraceAppender();

            result.Name = appenderName;
            result.Layout = new PatternLayout(layout);
            result.ImmediateFlush = true;
            result.Threshold = Level.All;
            result.ActivateOptions();
            SaveThreshold(result);
            return result;
        }
        #endregion



    }

    /// <summary>
    /// Named severity levels in ascending order: None is zero and the others count up from 1 in
    /// declaration order, ending with Fatal at 5.
    /// </summary>
    public enum NotificationType
    {
        None = 0,
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }
}
