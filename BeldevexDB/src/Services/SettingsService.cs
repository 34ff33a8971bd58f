/*
 * Reads application settings from an XML file in the working directory into a shared Settings
 * object and records whether the read succeeded. Each of five child elements of the root maps to
 * one setting, and a missing element gives an empty string. A private helper can write a starter
 * file whose database and log paths point into a per-machine data folder.
 */
using System;
using System.Windows.Forms;
using IxneRex.Services;
using System.Xml.Linq;
using IxneRex.Models;
using System.IO;

namespace Beldevex.DB.Services
{
    class SettingsService : ISettingsService
    {
        /// <summary>
        /// The path is relative, so it resolves against the process's working directory.
        /// </summary>
        private const string SettingsFilePath = "BeldevexConfiguration.xml";
        private const string HeliosServerNameXmlElement = "HeliosServerName";
        private const string DatabasePathXmlElement = "DatabaseFilePath";
        private const string LogFileXmlElement = "LogFilePath";
        private const string TerminalId = "TerminalId";
        private const string CentralDictonaryFilePath = "CentralDictonaryFilePath";
        private const string LinuxDataDirPath = "/var/lib";
        private const string CompanyName = "DORVEREN";
        private const string AppDbFolderName = "Beldevex";
        private const string DbFileName = "Beldevex.db";
        private const string LogFileName = "Beldevex.log";

        private Contexts.Settings _settings;

        public SettingsService(Contexts.Settings oSettings)
        {
            _settings = oSettings;
        }

        /// <summary>
        /// Set to true only after all five values are read; nothing here sets it back to false.
        /// </summary>
        private bool m_bSettingsLoaded = false;

        public bool SettingsLoaded
        {
            get
            {
                return m_bSettingsLoaded;
            }
        }

        public ISettings ReadSetting()
        {
            try
            {
                // Wczytaj plik konfiguracyjny.
                XDocument settingsDocument = XDocument.Load(SettingsFilePath);

                // Element looks only at direct children of the root and matches the name exactly,
                // without a namespace.
                XElement elementHeliosServer = settingsDocument.Root.Element(HeliosServerNameXmlElement);
                string strHeliosServer = elementHeliosServer != null ? elementHeliosServer.Value : string.Empty;
                _settings.HeliosServer = strHeliosServer;

                XElement elementDatabaseFilePath = settingsDocument.Root.Element(DatabasePathXmlElement);
                string strDatabaseFilePath = elementDatabaseFilePath != null
                    ? elementDatabaseFilePath.Value
                    : string.Empty;
                _settings.DatabaseFilePath = strDatabaseFilePath;

                XElement elementLogFilePath = settingsDocument.Root.Element(LogFileXmlElement);
                string strLogFilePath = elementLogFilePath != null ? elementLogFilePath.Value : string.Empty;
                _settings.LogFilePath = strLogFilePath;

                // The constant named TerminalId holds an element name, not a terminal id value.
                XElement elementTerminalId = settingsDocument.Root.Element(TerminalId);
                string strTerminalId = elementTerminalId != null ? elementTerminalId.Value : string.Empty;
                _settings.TerminalId = strTerminalId;

                XElement elementCentralDict = settingsDocument.Root.Element(CentralDictonaryFilePath);
                string strCentralDict = elementCentralDict != null ? elementCentralDict.Value : string.Empty;
                _settings.CentralDictonaryFilePath = strCentralDict;

                m_bSettingsLoaded = true;
            }
            catch (Exception oException)
            {
                // Any failure, such as a missing file or malformed XML, shows a message box and
                // leaves SettingsLoaded false. Values assigned before the failure stay in the
                // settings object.
                MessageBox.Show(
                    $"Nie można odczytać pliku konfiguracyjnego.\n\nSzczegóły: {oException.Message}",
                    "Błąd", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
            // The same object is returned whether or not the read succeeded, so callers need
            // SettingsLoaded to tell the cases apart.
            return _settings;
        }


        private void CreateSettinsFile()
        {
            string strDatabaseFilePath = ComposeDataPath(DbFileName);
            string strLogFilePath = ComposeDataPath(LogFileName);
            // The written file has an empty HeliosServerName and no TerminalId or
            // CentralDictonaryFilePath elements, so reading it back yields empty strings for those
            // three settings.
            XElement rootElement = new XElement("Root", new XElement(HeliosServerNameXmlElement, ""),
                new XElement(DatabasePathXmlElement, strDatabaseFilePath), new XElement(LogFileXmlElement, strLogFilePath));
            XDocument settingsDocument = new XDocument();
            settingsDocument.Add(rootElement);
            settingsDocument.Save(SettingsFilePath);
        }

        private string ComposeDataPath(string fileName)
        {
            string strFolderPath = string.Empty;
            // On Unix the base folder is /var/lib; elsewhere it is the common application data
            // folder. For example, on Unix "Beldevex.log" becomes /var/lib, then the company
            // folder, then "Beldevex", then "Beldevex.log".
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                strFolderPath = LinuxDataDirPath;
            else
                strFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            strFolderPath = Path.Combine(strFolderPath, CompanyName, AppDbFolderName, fileName);
            return strFolderPath;
        }
    }
}
