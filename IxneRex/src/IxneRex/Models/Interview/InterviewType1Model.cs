/*
 * Holds the part-1 interview (CzescWywiadu 1), serialized under the root "Dokument", and keeps
 * Respondent and the family member with Index 0 in step. The constructor fills every section with
 * empty objects and routes the base model's Changed event into ChangeMade. postConstructed then
 * makes sure family slots 0 to 13 exist and subscribes czlonek_Changed to each slot. Respondent
 * fields flow through ChangeMade into member 0 and back through czlonek_Changed; each side writes
 * only when a value differs, which ends the round trip. A "Dochod" change recomputes the household
 * income total.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using IxneRex.Model;
using IxneRex.Models.Interview.Common;
using IxneRex.Models.Interview.Helpers;
using IxneRex.Models.Interview.Type1.Type1Tab1;
using TelvaRia;
using TelvaRia.Models.Interview;

namespace IxneRex.Models.Interview
{
    [XmlRootAttribute("Dokument")]
    public class InterviewType1Model : WywiadMainModel, IChangeNotification
    {
        public InterviewType1Model()
        {
            this.CzescWywiadu = 1;
            this.Opiekun = new Osoba();
            this.Kurator = new Osoba();
            this.Przyczyny = new List<WartoscListy>();
            this.AktualnaPomoc = new AktualnaPomoc();
            this.CzlonkowieRodziny = new List<CzlonekRodziny>();
            this.DaneMalzonkaWstepnychZstepnych = String.Empty;
            this.DochodWydatki = new DochodWydatki();
            this.Alimenty = new Alimenty();
            this.SytuacjaMieszkaniowa = new SytuacjaMieszkaniowa();
            this.SytuacjaRodzinna = new SytuacjaRodzinna();
            this.SytuacjaZawodowa = new SytuacjaZawodowa();
            this.SytuacjaZdrowotna = new SytuacjaZdrowotna();
            this.PotrzebyOczekiwania = new PotrzebyOczekiwania();
            this.PierwszeZgloszenie = this.OstatnieZgloszenie = GlobalConsts.GetDefaultDateTime();
            // Base notifications go into ChangeMade, which copies respondent fields to member 0
            // and re-raises every other property name on this type's Changed event.
            base.Changed += new EventHandler(baseModel_Changed);
        }

        void baseModel_Changed(object sender, EventArgs e)
        {
            // The base passes the property name as sender. A sender that is not a string becomes
            // null, matches no name, and is re-raised as null.
            ChangeMade(sender as String);
        }

        /// <summary>
        /// Handles Changed from every family member. For any of the seven respondent fields it
        /// copies member 0's values into Respondent, whichever member raised the event, and
        /// notifies Respondent only for the fields that differ.
        /// </summary>
        void czlonek_Changed(object sender, EventArgs e)
        {
            // The sender carries the property name; without one there is nothing to match.
            if (sender == null)
                return;

            if ("Imie".Equals(sender) || "Nazwisko".Equals(sender) || "Pesel".Equals(sender) ||
                "DataUrodzenia".Equals(sender) || "Plec".Equals(sender) || "StanCywilny".Equals(sender)
                || "StopienPokrewienstwa".Equals(sender))
            {
                // GetCzlonekRodziny creates and adds member 0 if it is missing.
                CzlonekRodziny czlonek = GetCzlonekRodziny(0);

                // Comparing first skips unchanged fields and ends the echo from ChangeMade, which
                // has already set member 0 from Respondent.
                if (Respondent.Imie != czlonek.Imie)
                {
                    Respondent.Imie = czlonek.Imie;
                    Respondent.ChangeMade("Imie");
                }
                if (Respondent.Nazwisko != czlonek.Nazwisko)
                {
                    Respondent.Nazwisko = czlonek.Nazwisko;
                    Respondent.ChangeMade("Nazwisko");
                }

                if (Respondent.Pesel != czlonek.Pesel)
                {
                    Respondent.Pesel = czlonek.Pesel;
                    Respondent.ChangeMade("Pesel");
                }

                if (Respondent.DataUrodzenia != czlonek.DataUrodzenia)
                {
                    Respondent.DataUrodzenia = czlonek.DataUrodzenia;
                    Respondent.ChangeMade("DataUrodzenia");
                }

                if (Respondent.Plec != czlonek.Plec)
                {
                    Respondent.Plec = czlonek.Plec;
                    Respondent.ChangeMade("Plec");
                }

                if (Respondent.StanCywilny != czlonek.StanCywilny)
                {
                    Respondent.StanCywilny = czlonek.StanCywilny;
                    Respondent.ChangeMade("StanCywilny");
                }

                if (Respondent.StopienPokrewienstwa != czlonek.StopienPokrewienstwa)
                {
                    Respondent.StopienPokrewienstwa = czlonek.StopienPokrewienstwa;
                    Respondent.ChangeMade("StopienPokrewienstwa");
                }
            }

            // Sums HaPrzel over every entry of every member. For example, entries 1200.5 and 300
            // on member 0 plus 500 on member 2 give 2000.5, and members with an empty Dochod add
            // 0. The total is stored as text formatted with the current culture.
            if ("Dochod".Equals(sender))
            {
                double nSum = 0.0;
                foreach (CzlonekRodziny czlonek in CzlonkowieRodziny)
                {
                    foreach (ZrodloDochodu zrodlo in czlonek.Dochod)
                    {
                        nSum += zrodlo.HaPrzel;
                    }
                }

                DochodWydatki.DochodKwota = nSum.ToString();
                DochodWydatki.ChangeMade("DochodWydatki");
            }
        }
        
        /// <summary>
        /// Hides the base Changed event. Only names that ChangeMade does not handle as respondent
        /// fields are raised here.
        /// </summary>
        public new event EventHandler Changed;

        /// <summary>
        /// Ensures one family member for each Index from 0 to 13. Loaded members keep their data,
        /// and missing slots are added: slot 0 is copied from Respondent and the rest start empty.
        /// Only these 14 slots get czlonek_Changed, so entries with any other Index, such as -1,
        /// stay unsubscribed.
        /// </summary>
        protected override void postConstructed()
        {
            for (int i = 0; i < 14; ++i)
            {
                CzlonekRodziny czlonek = this.CzlonkowieRodziny.Find(p => p.Index == i);
                if (czlonek == null)
                {
                    if (i == 0)
                    {
                        czlonek = CzlonekRodziny.CopyCzlonekRodziny(this.Respondent);
                    }
                    else
                    {
                        czlonek = new CzlonekRodziny();
                    }
                    czlonek.Index = i;
                    this.CzlonkowieRodziny.Add(czlonek);
                }
                czlonek.Changed += new EventHandler(czlonek_Changed);
            }

            this.SytuacjaZawodowa.PostCreated();
            this.SytuacjaZdrowotna.PostCreated();
        }


        #region Part I
        /// <summary>
        /// Not written to XML, so after loading it holds false.
        /// </summary>
        [XmlIgnore()]
        public Boolean KuratorCzyOpiekun { get; set; }

        public Osoba Opiekun { get; set; }

        public Osoba Kurator { get; set; }

        /// <summary>
        /// Serialized as a Przyczyny element whose items are named Przyczyna, each carrying its
        /// WartoscListy text.
        /// </summary>
        [XmlArray()]
        [XmlArrayItem("Przyczyna")]
        public List<WartoscListy> Przyczyny { get; set; }

        public AktualnaPomoc AktualnaPomoc { get; set; }

        public Boolean CzyKorzystalZPomocy { get; set; }

        /// <summary>
        /// Both dates start at GlobalConsts.GetDefaultDateTime() until they are set or loaded.
        /// </summary>
        public DateTime PierwszeZgloszenie { get; set; }

        public DateTime OstatnieZgloszenie { get; set; }

        [XmlArray]
        public List<CzlonekRodziny> CzlonkowieRodziny { get; set; }

        /// <summary>
        /// Looks up in this order: the member with the given Index, then the first member with
        /// Index -1, which is claimed by giving it nIndex, then a new member that is added and
        /// subscribed (for index 0 it is copied from Respondent). A claimed -1 entry gets no
        /// subscription here. For example, once slots 0 to 13 exist, nIndex 3 returns slot 3
        /// unchanged.
        /// </summary>
        public CzlonekRodziny GetCzlonekRodziny(int nIndex)
        {
            CzlonekRodziny czlonek = this.CzlonkowieRodziny.Find(p => p.Index == nIndex);
            if (czlonek == null)
            {
                czlonek = this.CzlonkowieRodziny.Find(p=>p.Index == -1);
                if (czlonek == null)
                {
                    if (nIndex == 0)
                    {
                        czlonek = CzlonekRodziny.CopyCzlonekRodziny(this.Respondent);
                    }
                    else
                    {
                        czlonek = new CzlonekRodziny();
                    }
                    czlonek.Index = nIndex;
                    this.CzlonkowieRodziny.Add(czlonek);
                    czlonek.Changed += new EventHandler(czlonek_Changed);
                }
                else
                {
                    czlonek.Index = nIndex;
                }
            }

            return czlonek;
        }

        /// <summary>
        /// For the seven respondent fields it copies a differing value into member 0, which then
        /// raises the same name. Where member 0 is subscribed, that runs czlonek_Changed, which
        /// finds nothing left to copy. These names are not re-raised on Changed.
        /// </summary>
        public void ChangeMade(String strPropertyName)
        {
            if ("Imie".Equals(strPropertyName))
            {
                CzlonekRodziny czlonek = GetCzlonekRodziny(0);
                if (czlonek.Imie != Respondent.Imie)
                {
                    czlonek.Imie = Respondent.Imie;
                    czlonek.ChangeMade(strPropertyName);
                }
            }
            else
            if ("Nazwisko".Equals(strPropertyName))
            {
                CzlonekRodziny czlonek = GetCzlonekRodziny(0);
                if (czlonek.Nazwisko != Respondent.Nazwisko)
                {
                    czlonek.Nazwisko = Respondent.Nazwisko;
                    czlonek.ChangeMade(strPropertyName);
                }
            }
            else
            if ("Pesel".Equals(strPropertyName))
            {
                CzlonekRodziny czlonek = GetCzlonekRodziny(0);
                if (czlonek.Pesel != Respondent.Pesel)
                {
                    czlonek.Pesel = Respondent.Pesel;
                    czlonek.ChangeMade(strPropertyName);
                }
            }
            else
            if ("DataUrodzenia".Equals(strPropertyName))
            {
                CzlonekRodziny czlonek = GetCzlonekRodziny(0);
                if (czlonek.DataUrodzenia != Respondent.DataUrodzenia)
                {
                    czlonek.DataUrodzenia = Respondent.DataUrodzenia;
                    czlonek.ChangeMade(strPropertyName);
                }
            }
            else
            if ("Plec".Equals(strPropertyName))
            {
                CzlonekRodziny czlonek = GetCzlonekRodziny(0);
                if (czlonek.Plec != Respondent.Plec)
                {
                    czlonek.Plec = Respondent.Plec;
                    czlonek.ChangeMade(strPropertyName);
                }
            }
            else
            if ("StanCywilny".Equals(strPropertyName))
            {
                CzlonekRodziny czlonek = GetCzlonekRodziny(0);
                if (czlonek.StanCywilny != Respondent.StanCywilny)
                {
                    czlonek.StanCywilny = Respondent.StanCywilny;
                    czlonek.ChangeMade(strPropertyName);
                }
            }
            else
            if ("StopienPokrewienstwa".Equals(strPropertyName))
            {
                CzlonekRodziny czlonek = GetCzlonekRodziny(0);
                if (czlonek.StopienPokrewienstwa != Respondent.StopienPokrewienstwa)
                {
                    czlonek.StopienPokrewienstwa = Respondent.StopienPokrewienstwa;
                    czlonek.ChangeMade(strPropertyName);
                }
            }
            else
            {
                // Names outside the respondent set, including null, are passed on to this type's
                // subscribers.
                if (Changed != null)
                    this.Changed(strPropertyName, null);
            }
        }
        #endregion

        #region Part II

        public String DaneMalzonkaWstepnychZstepnych { get; set; }

        public DochodWydatki DochodWydatki { get; set; }

        public Alimenty Alimenty { get; set; }

        public SytuacjaMieszkaniowa SytuacjaMieszkaniowa { get; set; }

        public SytuacjaRodzinna SytuacjaRodzinna { get; set; }

        public SytuacjaZawodowa SytuacjaZawodowa { get; set; }

        public SytuacjaZdrowotna SytuacjaZdrowotna { get; set; }

        public PotrzebyOczekiwania PotrzebyOczekiwania { get; set; }
        #endregion
    }
}
