/*
 * Models part 2 of the interview (CzescWywiadu 2) as an XML document with a household member list
 * and a list of three other named persons. The respondent from the base model and household member
 * 0 are kept equal both ways: base-model changes reach ChangeMade, which copies differing fields
 * into member 0, and member changes reach czlonek_Changed, which copies differing fields back to
 * the respondent. Members and other persons are found by their Index property rather than by list
 * position, and Index -1 marks an unassigned entry that the Get methods claim on demand.
 * postConstructed fills the missing slots and attaches the member change handlers, and
 * GetCzlonekRodziny attaches them to members it creates later.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using IxneRex.Model;
using IxneRex.Models.Interview.Common;
using IxneRex.Models.Interview.Type2;
using TelvaRia.Models.Interview;

namespace IxneRex.Models.Interview
{
    /// <summary>
    /// Uses the same XML root as the other interview models. CzescWywiadu is what tells the interview
    /// types apart.
    /// </summary>
    [XmlRootAttribute("Dokument")]
    public class InterviewType2Model : WywiadMainModel, IChangeNotification
    {
        public InterviewType2Model()
        {
            // Matches the part number 2 that IWywiadService.NewWywiad takes for this interview
            // type.
            this.CzescWywiadu = 2;
            this.OsobaUbiegajacaSieOswiadczenia = new Osoba();
            this.PomocOsobyRodziny = new PomocOsobyRodziny();
            // Starts empty; postConstructed adds the 14 indexed slots that are missing.
            this.CzlonkowieRodziny = new List<CzlonekRodziny>();
            this.InneWskazaneOsoby = new List<InnaWskazanaOsoba>();
            this.WnioskiPracownikaSocjalnego = new AktualizacjaWywiadu();
            // Routes base-model changes through ChangeMade so respondent fields reach household
            // member 0.
            base.Changed += new EventHandler(baseModel_Changed);
        }

        void baseModel_Changed(object sender, EventArgs e)
        {
            // A sender that is not a string becomes null, matches none of the synced names in
            // ChangeMade and is re-raised on Changed with a null sender.
            ChangeMade(sender as String);
        }

        /// <summary>
        /// Copies the personal fields of household member 0 back to the respondent, writing only
        /// fields that differ so the echo stops. Unlike InterviewType1Model, no income total is
        /// computed here.
        /// </summary>
        void czlonek_Changed(object sender, EventArgs e)
        {
            // A null sender carries no property name, so there is nothing to sync.
            if (sender == null)
                return;

            // Any one of the seven names triggers a comparison of all seven fields, so a single
            // notification can copy several fields at once.
            if ("Imie".Equals(sender) || "Nazwisko".Equals(sender) || "Pesel".Equals(sender) ||
                "DataUrodzenia".Equals(sender) || "Plec".Equals(sender) || "StanCywilny".Equals(sender)
                || "StopienPokrewienstwa".Equals(sender))
            {
                // This normally finds the existing slot 0, but if slot 0 is missing it claims a -1
                // entry or creates a member, and the list can grow.
                CzlonekRodziny czlonek = GetCzlonekRodziny(0);

                // When only member 0's Imie has changed, only this block writes and calls
                // Respondent.ChangeMade, because the other six comparisons find equal values.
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
        }
        
        /// <summary>
        /// Hides the base Changed event and carries only property names that are not synced.
        /// </summary>
        public new event EventHandler Changed;

        /// <summary>
        /// Ensures 14 household member slots and 3 other-person slots exist, then subscribes to
        /// every member. That includes extra members beyond index 13, such as leftover -1 entries.
        /// </summary>
        protected override void postConstructed()
        {
            // Slots are matched by Index, so members already in the list keep their data whatever
            // their order, and only indices 0 to 13 that are missing are appended. If two members
            // share an Index, Find returns the first and the second is never returned by the
            // lookups here.
            for (int i = 0; i < 14; ++i)
            {
                CzlonekRodziny czlonek = this.CzlonkowieRodziny.Find(p => p.Index == i);
                if (czlonek == null)
                {
                    if (i == 0)
                    {
                        // Seeding slot 0 from the respondent makes both sides start out equal, so
                        // the first sync finds nothing to copy.
                        czlonek = CzlonekRodziny.CopyCzlonekRodziny(this.Respondent);
                    }
                    else
                    {
                        czlonek = new CzlonekRodziny();
                    }
                    czlonek.Index = i;
                    this.CzlonkowieRodziny.Add(czlonek);
                }
            }
            // The three other-person slots carry no change notification.
            for (int i = 0; i < 3; ++i)
            {
                // Other persons use Index 0 to 2 and, unlike members, get no change handler.
                InnaWskazanaOsoba osoba = this.InneWskazaneOsoby.Find(p => p.Index == i);
                if (osoba == null)
                {
                    osoba = new InnaWskazanaOsoba();
                    osoba.Index = i;
                    this.InneWskazaneOsoby.Add(osoba);
                }
            }

            // Subscribing in a separate pass covers every member in the list, including -1 entries
            // that GetCzlonekRodziny may claim later. Calling this method twice would attach the
            // handler twice to each member.
            foreach (CzlonekRodziny czlonek in CzlonkowieRodziny)
            {
                czlonek.Changed += new EventHandler(czlonek_Changed);
            }
        }

        #region Part I

        public String LacznyDochodNaRodzine { get; set; }

        public String DochodNaOsobe { get; set; }

        public String KryteriumDochodoweDlaOsoby { get; set; }

        public String ObciazeniaFinansoweRodziny { get; set; }
        #endregion

        #region Part II
        public Osoba OsobaUbiegajacaSieOswiadczenia { get; set; }

        public PomocOsobyRodziny PomocOsobyRodziny { get; set; }

        /// <summary>
        /// Has no XmlArray attribute, so the default XmlSerializer naming applies: an element
        /// CzlonkowieRodziny with one CzlonekRodziny element per member.
        /// </summary>
        public List<CzlonekRodziny> CzlonkowieRodziny { get; set; }

        /// <summary>
        /// Returns the member with the given Index. If there is none, it claims the first member
        /// with Index -1, and only if that also fails does it create a new member, which is
        /// subscribed to changes. Index 0 is seeded from the respondent.
        /// </summary>
        public CzlonekRodziny GetCzlonekRodziny(int nIndex)
        {
            CzlonekRodziny czlonek = this.CzlonkowieRodziny.Find(p => p.Index == nIndex);
            if (czlonek == null)
            {
                // A claimed -1 entry only gets its Index set here. It reports changes only if it
                // was already in the list when postConstructed ran its subscription loop.
                czlonek = this.CzlonkowieRodziny.Find(p => p.Index == -1);
                if (czlonek == null)
                {
                    // For example, GetCzlonekRodziny(5) with no member at Index 5 and no -1 entry
                    // appends a new empty member with Index 5 and subscribes it.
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
                    // The member did not exist when postConstructed subscribed the list, so
                    // without this line its changes would never reach the respondent.
                    czlonek.Changed += new EventHandler(czlonek_Changed);
                }
                else
                {
                    czlonek.Index = nIndex;
                }
            }

            return czlonek;
        }

        public List<InnaWskazanaOsoba> InneWskazaneOsoby { get; set; }

        /// <summary>
        /// Same lookup rule as GetCzlonekRodziny: an existing entry, then an unassigned -1 entry,
        /// then a new one.
        /// </summary>
        public InnaWskazanaOsoba GetInnaWskazanaOsoba(int nIndex)
        {
            InnaWskazanaOsoba osoba = this.InneWskazaneOsoby.Find(p => p.Index == nIndex);
            if (osoba == null)
            {
                // With no -1 entry, a request for Index 3 or above appends a new person, so the
                // list can grow past the three slots from postConstructed.
                osoba = this.InneWskazaneOsoby.Find(p => p.Index == -1);
                if (osoba == null)
                {
                    // The new person is not subscribed to anything, so its edits raise nothing on
                    // this model.
                    osoba = new InnaWskazanaOsoba();
                    osoba.Index = nIndex;
                    this.InneWskazaneOsoby.Add(osoba);
                }
                else
                {
                    osoba.Index = nIndex;
                }
            }
            return osoba;

        }

        /// <summary>
        /// Pushes respondent personal fields to member 0. Any other property name is raised on this
        /// model's Changed event.
        /// </summary>
        public void ChangeMade(String strPropertyName)
        {
            // Each branch compares before writing, so member 0 is notified only when its value
            // really differs. If the member's notification comes back through czlonek_Changed, all
            // seven fields are already equal and nothing is written.
            if ("Imie".Equals(strPropertyName))
            {
                // A respondent change can create member 0 or claim a -1 entry for it if slot 0 is
                // missing.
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
                                        // Only names outside the synced seven get here, null
                                        // included; a synced name is never re-raised, even when no
                                        // copy was needed. The null check covers a model with no
                                        // subscribers.
                                        if (Changed != null)
                                            this.Changed(strPropertyName, null);
                                    }
        }
        #endregion

        #region Part III
        public AktualizacjaWywiadu WnioskiPracownikaSocjalnego { get; set; }
        #endregion
    }
}
