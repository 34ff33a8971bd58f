/*
 * Holds a free-text Opis and OsobaNiepelnosprawna entries addressed by Index;
 * SytuacjaZdrowotna.PostCreated asks GetOsobaNiepelnosprawna for indexes 0 to 9.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IxneRex.Models.Interview.Type1.Type1Tab1
{
    public class SytuacjaNiepelnosprawnych
    {
        public SytuacjaNiepelnosprawnych()
        {
            this.OsobyNiepelnosprawne = new List<OsobaNiepelnosprawna>();
        }

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String Opis { get; set; }

        public List<OsobaNiepelnosprawna> OsobyNiepelnosprawne { get; set; }

        /// <summary>
        /// An existing entry, then an unassigned -1 entry, then a new one.
        /// </summary>
        public OsobaNiepelnosprawna GetOsobaNiepelnosprawna(int nIndex)
        {
            // Example: entries with Index 0 and -1; asking for 3 finds no match, takes the -1
            // entry and makes it 3, so a second call for 3 returns that same entry. With duplicate
            // indexes the first match wins.
            OsobaNiepelnosprawna osoba = this.OsobyNiepelnosprawne.Find(p => p.Index == nIndex);
            if (osoba == null)
            {
                osoba = this.OsobyNiepelnosprawne.Find(p => p.Index == -1);
                if (osoba == null)
                {
                    osoba = new OsobaNiepelnosprawna();
                    this.OsobyNiepelnosprawne.Add(osoba);
                }
                osoba.Index = nIndex;
            }
            return osoba;
        }
    }
}
