/*
 * Holds fixed Polish user-interface texts and the code lists used to fill list controls and map
 * stored codes to labels. Each ListBoxElement pairs a displayed label with the two-digit string
 * key kept in the model, the key that binders such as CheckedListItemBinder compare with stored
 * values. The Tuple lists carry the same kind of label and code pairs as Item1 and Item2. Members
 * are constants or static read-only fields, but read-only guards only the field, so the lists
 * themselves can still be changed by any code that reaches them.
 */
using SolvaRo.Tools;
using System;
using System.Collections.Generic;

namespace SolvaRo
{
	public class Var
	{

		#region Login
		/// <summary>
		/// Login prompts: ask for login and password, report invalid login data, and title the
		/// login window.
		/// </summary>
		public const string ProszePodacLoginHaslo = "Proszę podać Login i Hasło";
		public const string NIE_PRAWIDOLOWE_LOGOWANIE = "Nieprawidłowe dane logowania!";
		public const string LOGOWANIE_TITLE = "Logowanie";
		#endregion

		/// <summary>
		/// Stored yes/no values; TakNie uses them as keys, so a model value must match these
		/// strings exactly, including case, to select an item.
		/// </summary>
		public const string TAK_VALUE = "Tak";
		public const string NIE_VALUE = "Nie";
        /// <summary>
        /// Composite format for amounts with two decimals and the złoty sign; for example 12.5
        /// gives "12,50 zł" under Polish culture and "12.50 zł" where the decimal separator is a
        /// dot.
        /// </summary>
        public const string CURRENCY_FORMAT = "{0:F2} zł";

        /// <summary>
        /// Marital statuses coded "00" (no data) to "12"; mariageStatusesDict repeats the same
        /// labels and codes, so a change here has to be made there too to keep both in step.
        /// </summary>
        internal static readonly List<ListBoxElement> MaritalStatus = new List<ListBoxElement>
			{
				new ListBoxElement("brak danych", "00"),
				new ListBoxElement("kawaler", "01"),
				new ListBoxElement("panna", "02"),
				new ListBoxElement("żonaty", "03"),
				new ListBoxElement("zamężna", "04"),
				new ListBoxElement("wdowiec", "05"),
				new ListBoxElement("wdowa", "06"),
				new ListBoxElement("rozwiedziony", "07"),
				new ListBoxElement("rozwiedziona", "08"),
				new ListBoxElement("konkubent", "09"),
				new ListBoxElement("konkubina", "10"),
				new ListBoxElement("separowany", "11"),
				new ListBoxElement("separowana", "12")
			};

        /// <summary>
        /// Yes/no items whose keys are the stored values TAK_VALUE and NIE_VALUE.
        /// </summary>
        internal static readonly List<ListBoxElement> TakNie = new List<ListBoxElement>
			{
				new ListBoxElement("Tak", TAK_VALUE),
				new ListBoxElement("Nie", NIE_VALUE)
			};

        /// <summary>
        /// Fixed lists of the type-1 pages that have no central dictionary; the key is the code
        /// stored in the model.
        /// </summary>
        internal static readonly List<ListBoxElement> Instalacje = new List<ListBoxElement>
			{
				new ListBoxElement("wodociąg", "01"),
				new ListBoxElement("kanalizacja", "02"),
				new ListBoxElement("ciepła woda", "03"),
				new ListBoxElement("łazienka", "04"),
				new ListBoxElement("centralne ogrzewanie", "05"),
				new ListBoxElement("gaz", "06"),
				new ListBoxElement("energia elektryczna", "07")
			};

        /// <summary>
        /// Family conflict types with codes "01" to "04"; several may be held at once when bound to
        /// a checked list.
        /// </summary>
        internal static readonly List<ListBoxElement> Konflikty = new List<ListBoxElement>
			{
				new ListBoxElement("konflikty między małżonkami", "01"),
				new ListBoxElement("konflikty z dziećmi", "02"),
				new ListBoxElement("konflikty z dalszą rodziną", "03"),
				new ListBoxElement("konflikty z sąsiadami", "04")
			};

        /// <summary>
        /// Contacts with relatives, codes "01" to "04"; the last one records that relatives give
        /// help rather than a contact frequency.
        /// </summary>
        internal static readonly List<ListBoxElement> KontaktyZKrewnymi = new List<ListBoxElement>
			{
				new ListBoxElement("kontakty stałe", "01"),
				new ListBoxElement("kontakty sporadyczne", "02"),
				new ListBoxElement("brak kontaktów", "03"),
				new ListBoxElement("krewni udzielają pomocy", "04")
			};

        /// <summary>
        /// Relationship codes as label in Item1 and code in Item2: "00" to "27" run in order, then
        /// "90", "91", "98" and "99" stand apart for other, a child placed in RZ, not applicable
        /// and none, so the codes are not contiguous.
        /// </summary>
        public static readonly List<Tuple<string, string>> relationshipsDict = new List<Tuple<string, string>>
          {
            new Tuple<string, string>("brak danych", "00"),
            new Tuple<string, string>("ojciec", "01"),
            new Tuple<string, string>("matka", "02"),
            new Tuple<string, string>("syn, również przysposobiony lub drugiego małżonka", "03"),
            new Tuple<string, string>("córka, również przysposobiona lub drugiego małżonka", "04"),
            new Tuple<string, string>("brat", "05"),
            new Tuple<string, string>("siostra", "06"),
            new Tuple<string, string>("dziadek", "07"),
            new Tuple<string, string>("babcia", "08"),
            new Tuple<string, string>("wnuk", "09"),
            new Tuple<string, string>("wnuczka", "10"),
            new Tuple<string, string>("wuj", "11"),
            new Tuple<string, string>("ciotka", "12"),
            new Tuple<string, string>("kuzyn", "13"),
            new Tuple<string, string>("kuzynka", "14"),
            new Tuple<string, string>("mąż", "15"),
            new Tuple<string, string>("żona", "16"),
            new Tuple<string, string>("teść", "17"),
            new Tuple<string, string>("teściowa", "18"),
            new Tuple<string, string>("zięć", "19"),
            new Tuple<string, string>("synowa", "20"),
            new Tuple<string, string>("ojczym", "21"),
            new Tuple<string, string>("macocha", "22"),
            new Tuple<string, string>("osoba przysposabiająca", "23"),
            new Tuple<string, string>("dziecko obce przyjęte na wychowanie", "24"),
            new Tuple<string, string>("inni krewni wstępni", "25"),
            new Tuple<string, string>("prawnuk", "26"),
            new Tuple<string, string>("prawnuczka", "27"),
            new Tuple<string, string>("inne", "90"),
            new Tuple<string, string>("dziecko umieszczone w RZ", "91"),
            new Tuple<string, string>("nie dotyczy", "98"),
            new Tuple<string, string>("żadne", "99"),
          };

        /// <summary>
        /// Same labels and codes as MaritalStatus, in Tuple form for code-to-label lookups outside
        /// list controls.
        /// </summary>
        public static readonly List<Tuple<string, string>> mariageStatusesDict = new List<Tuple<string, string>>
          {
            new Tuple<string, string>("brak danych", "00"),
            new Tuple<string, string>("kawaler", "01"),
            new Tuple<string, string>("panna", "02"),
            new Tuple<string, string>("żonaty", "03"),
            new Tuple<string, string>("zamężna", "04"),
            new Tuple<string, string>("wdowiec", "05"),
            new Tuple<string, string>("wdowa", "06"),
            new Tuple<string, string>("rozwiedziony", "07"),
            new Tuple<string, string>("rozwiedziona", "08"),
            new Tuple<string, string>("konkubent", "09"),
            new Tuple<string, string>("konkubina", "10"),
            new Tuple<string, string>("separowany", "11"),
            new Tuple<string, string>("separowana", "12"),
          };
	}
}
