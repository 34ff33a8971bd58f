using IxneRex.Models;

namespace Beldevex.DB.Contexts
{
    /// <summary>
    /// Implementation of ISettings.
    /// </summary>
    public class Settings : ISettings
    {
        /// <summary>
        /// IP address of Helios server.
        /// </summary>
        public string HeliosServer { get; internal set; }

        /// <summary>
        /// Directory of database file.
        /// </summary>
        public string DatabaseFilePath { get; set; }

        /// <summary>
        /// Directory of logs.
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
