/*
 * Person record written as child elements, with Id alone kept out of the XML; the constructor
 * gives it a start birth date and a non-null address.
 */
using System;
using System.Xml.Serialization;

namespace TelvaRia.Models.Interview
{
    /// <summary>
    /// Personal data of a person named in the interview.
    /// </summary>
    public class Osoba
    {
        public Osoba()
        {
            // Both seeds are replaced when a loaded document carries DataUrodzenia or
            // AdresZamieszkania elements.
            DataUrodzenia = GlobalConsts.GetDefaultDateTime();
            AdresZamieszkania = new Adres();
        }

        #region Properties

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String Imie { get; set; }

        public String Nazwisko { get; set; }

        public String Pesel { get; set; }

        public DateTime DataUrodzenia { get; set; }

        public String ImieRodzic1 { get; set; }

        public String ImieRodzic2 { get; set; }

        public String Obywatelstwo { get; set; }

        public String SeriaNrDok { get; set; }

        public Adres AdresZamieszkania { get; set; }

        #endregion
    }
}
