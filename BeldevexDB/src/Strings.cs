/*
 * Holds the DB layer's message texts as compile-time string constants.
 */
namespace Beldevex.DB
{
    /// <summary>
    /// Provider of string messages.
    /// </summary>
    internal static class Strings
    {
        public const string DB_FILE_NOT_FOUND = "";
        /// <summary>
        /// Polish text reporting a problem during data exchange with 'Empatia'.
        /// </summary>
        public const string EMPATIA_STATUS_MISSING = "Wystąpił problem w trakcie wymiany danych z systemem 'Empatia'.";
        /// <summary>
        /// Polish text reporting a problem while fetching data from 'Empatia'.
        /// </summary>
        public const string EMPATIA_RECIVING_STATUS_ERROR = "Wystąpił problem w trakcie pobierania danych z systemem 'Empatia'.";
    }
}
