/*
 * Read-only string settings: a server name, three file paths for database, dictionary and log, and
 * a terminal id.
 */
namespace IxneRex.Models
{
    public interface ISettings
    {
        string HeliosServer { get; }
        string DatabaseFilePath { get; }
        string CentralDictonaryFilePath { get; }
        string TerminalId { get; }
        string LogFilePath { get; }
    }
}
