/*
 * Polish user-interface texts for the presenters, kept in one place.
 */
namespace AlmeTec
{
    /// <summary>
    /// Const values are compiled into every assembly that reads them, so changing one needs those
    /// callers rebuilt too.
    /// </summary>
    public class Strings
    {
        public const string CONNECTED_TEXT = "Podłączony";
        public const string NOTCONNECTED_TEXT = "Brak połączenia";
        public const string INTERVIEW_CLOSING_SHOULD_SAVE = "Czy zapisać zmiany w otwartym wywiadzie?";
        public const string INTERVIEW_TITLE = "Wywiad";
        public const string IMPORTING_INTERVIEW_TITLE = "Import wywiadów";
        /// <summary>
        /// Holds a {0} placeholder for the imported count, meant for string.Format.
        /// </summary>
        public const string NUMBER_OF_IMPORTED_INTERVIEWS = "Zaimportowano pomyślnie {0} wywiadów.";
        public const string IMPORTED_ZERO_INTERVIEWS = "Zaimportowano 0 wywiadów!";
        public const string INTERVIEW_SAVED = "Wywiad został zapisany poprawnie.";
        public const string INTERVIEW_SAVED_TITLE = "Zapis wywiadu";
        public const string INTERVIEW_SEND_CHOOSE_TEXT = "Wyślij";
        public const string INTERVIEW_EXPORT_CHOOSE_TEXT = "Zapisz";
        public const string INTERVIEW_OPEN_CHOOSE_TEXT = "Otwórz";
        /// <summary>
        /// Same text as EMPATIA_SENDING_TITLE; the send presenter uses this one for its failure
        /// warning.
        /// </summary>
        public const string EMPATIA_SENDING_PROBLEM_TITLE = "Wysyłanie wywiadów";
        public const string EMPATIA_SENDING_TITLE = "Wysyłanie wywiadów";
        public const string EMPATIA_SENDING_SUCCESS = "Wywiady zostały przesłane do systemu Helios - pomoc społeczna.";
        public const string EMPATIA_RECIVE_PROBLEM_TITLE = "Pobieranie wywiadów";
        public const string SIGN_INTERVIEW_QUESTION = "Wygenerowanie podpisu spowoduje, że wywiadu nie będzie mozna już edytować! Czy wygenerować podpis?";
        /// <summary>
        /// This is static readonly rather than const because Environment.NewLine is read at run
        /// time, so the line breaks match the current platform. InterviewSignPresenter uses it on
        /// Linux.
        /// </summary>
        public static readonly string SIGN_INTERVIEW_QUESTION_L = $"Wygenerowanie podpisu spowoduje, że wywiadu{System.Environment.NewLine}nie będzie mozna już edytować!{System.Environment.NewLine}Czy wygenerować podpis?";
        public const string SIGN_INTERVIEW_TITLE = "Generacja podpisu";
    }
}
