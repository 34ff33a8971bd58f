using IxneRex.Models;

namespace Beldevex.DB.Contexts
{
    /// <summary>
    /// Implementation of ISettings.
    /// </summary>
    public class Settings : ISettings
    {
        /// <summary>
        /// Address (URL) of Helios server.
        /// </summary>
        public string HeliosServer { get; internal set; }

        /// <summary>
        /// Path of database file.
        /// </summary>
        public string DatabaseFilePath { get; set; }

        /// <summary>
        /// Path of log file.
        /// </summary>
        public string LogFilePath { get; internal set; }

        /// <summary>
        /// Path of central dictionary file.
        /// </summary>
        public string CentralDictonaryFilePath { get; internal set; }

        /// <summary>
        /// TerminalId
        /// </summary>
        public string TerminalId { get; internal set; }
    }
}
