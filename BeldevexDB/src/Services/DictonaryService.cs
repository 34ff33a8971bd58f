/*
 * Builds code-to-description dictionaries from a central XML file whose path comes from settings.
 * The file is loaded once, on the first lookup. Each finished dictionary is cached under its code,
 * so later calls for the same code return the same instance without querying the document again.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using IxneRex.Models;
using IxneRex.Services;
using EvsaliaModel.Tools;

namespace Beldevex.DB.Services
{
    class DictonaryService : ICentralDictonaryService
    {
        /// <summary>
        /// string.Format puts the code into the predicate without quotes, and each matching Pozycja
        /// supplies one Kod/Opis pair.
        /// </summary>
        private const string SLOWNIK_PATH = "/P_SLOCEN/Słowniki/Słownik[Kod={0}]/Pozycje/Pozycja";
        private ISettings m_oSettings;

        public DictonaryService(ISettings oSettings)
        {
            m_oSettings = oSettings;
        }

        XmlDocument m_oXmlDocument = null;

        IDictionary<string, IDictionary<string, string>> m_oCache
            = new Dictionary<string, IDictionary<string, string>>();

        public IDictionary<string, string> GetDictonary(string strKodSlownika)
        {
            IDictionary<string, string> dictResult = null;

            if (m_oCache.TryGetValue(strKodSlownika, out dictResult))
                return dictResult;

            openDocument();

            XPathNodeIterator itePozycje = m_oXmlDocument.CreateNavigator()
                .Select(string.Format(SLOWNIK_PATH, strKodSlownika));

            dictResult = new Dictionary<string, string>();

            while (itePozycje.MoveNext())
            {
                string strKod = string.Empty, strOpis = string.Empty;
                strKod = itePozycje.Current.SelectSingleNode("Kod")?.Value;
                strOpis = itePozycje.Current.SelectSingleNode("Opis")?.Value;
                // Positions without a Kod are skipped, and a missing Opis is stored as null.
                if (string.IsNullOrEmpty(strKod))
                    continue;

                // A repeated Kod makes Add throw. The cache entry is written only after the loop,
                // so the next call for that code rebuilds the dictionary from scratch.
                dictResult.Add(strKod, strOpis);

            }

            m_oCache.Add(strKodSlownika, dictResult);
            return dictResult;
        }


        void openDocument()
        {
            if (m_oXmlDocument != null) return;
            m_oXmlDocument = new XmlDocument();
            // With no resolver, external resources referenced by the file, such as a DTD, are not
            // fetched.
            m_oXmlDocument.XmlResolver = null;
            m_oXmlDocument.Load(m_oSettings.CentralDictonaryFilePath);
        }
    }
}
