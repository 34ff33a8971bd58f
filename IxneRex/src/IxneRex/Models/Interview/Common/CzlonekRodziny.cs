/*
 * One family member: an Osoba extended with a slot Index, status fields, a list of ZrodloDochodu
 * entries and a change event. Index -1 marks an entry not yet placed in a slot, which
 * InterviewType1Model.GetCzlonekRodziny can claim.
 */
using System;
using System.Xml.Serialization;
using IxneRex.Model;
using TelvaRia;
using TelvaRia.Models.Interview;
using System.Collections.Generic;

namespace IxneRex.Models.Interview.Common
{
    public class CzlonekRodziny : Osoba, IChangeNotification
    {
        public CzlonekRodziny()
        {
            DataUrodzenia = GlobalConsts.GetDefaultDateTime();
            Dochod = new List<ZrodloDochodu>();
            Index = -1;
        }

        /// <summary>
        /// Copies only the listed Osoba fields. Dochod stays the new empty list, and Plec,
        /// StanCywilny and the other status fields stay null.
        /// </summary>
        public CzlonekRodziny(Osoba osoba)
            : this()
        {
            Imie = osoba.Imie;
            Nazwisko = osoba.Nazwisko;
            Pesel = osoba.Pesel;
            AdresZamieszkania = osoba.AdresZamieszkania;
            DataUrodzenia = osoba.DataUrodzenia;
            ImieRodzic1 = osoba.ImieRodzic1;
            ImieRodzic2 = osoba.ImieRodzic2;
            Obywatelstwo = osoba.Obywatelstwo;
            SeriaNrDok = osoba.SeriaNrDok;
        }

        /// <summary>
        /// Adds Plec, StanCywilny and StopienPokrewienstwa on top of the Osoba copy. The education,
        /// work and health fields and Dochod are not copied, and Index stays -1.
        /// </summary>
        public static CzlonekRodziny CopyCzlonekRodziny(CzlonekRodziny source)
        {
            CzlonekRodziny czlonek = new CzlonekRodziny(source);
            czlonek.Plec = source.Plec;
            czlonek.StanCywilny = source.StanCywilny;
            czlonek.StopienPokrewienstwa = source.StopienPokrewienstwa;
            return czlonek;
        }

        public Int32 Index { get; set; }

        public String Plec { get; set; }

        public String StanCywilny { get; set; }

        public String StopienPokrewienstwa { get; set; }

        public String WyksztalcenieZawod { get; set; }

        public String MiejscePracyNauki { get; set; }

        public String PozycjaNaRynkuPracy { get; set; }

        public String SytuacjaZdrowotna { get; set; }

        public List<ZrodloDochodu> Dochod { get; set; }

        #region IChangeNotification Members

        public event EventHandler Changed;

        /// <summary>
        /// The property name travels as the event sender, with null EventArgs.
        /// </summary>
        public void ChangeMade(string strPropertyName)
        {
            if (this.Changed != null)
                this.Changed(strPropertyName, null);
        }

        #endregion
    }
}
