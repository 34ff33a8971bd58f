/*
 * Holds a free-text Opis and OsobaBezrobotna entries addressed by Index, looked up or claimed
 * through GetOsobaBezrobotna.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IxneRex.Models.Interview.Type1.Type1Tab1
{
    public class SytuacjaZawodowa
    {
        public SytuacjaZawodowa()
        {
            this.OsobyBezrobotne = new List<OsobaBezrobotna>();
        }

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String Opis { get; set; }

        public List<OsobaBezrobotna> OsobyBezrobotne { get; set; }

        /// <summary>
        /// An existing entry, then an unassigned -1 entry, then a new one.
        /// </summary>
        public OsobaBezrobotna GetOsobaBezrobotna(int nIndex)
        {
            // Example: the list holds Index 2 and -1; asking for 5 misses, so the -1 entry becomes
            // 5; a later miss with no -1 entry left adds a new one.
            OsobaBezrobotna osoba = this.OsobyBezrobotne.Find(p => p.Index == nIndex);
            if (osoba == null)
            {
                osoba = this.OsobyBezrobotne.Find(p => p.Index == -1);
                if (osoba == null)
                {
                    osoba = new OsobaBezrobotna();
                    this.OsobyBezrobotne.Add(osoba);
                }
                osoba.Index = nIndex;
            }
            return osoba;
        }

        /// <summary>
        /// Ensures the 10 slots the form shows.
        /// </summary>
        public void PostCreated()
        {
            // From an empty list this adds 10 entries; a repeat call adds none, since each index
            // already matches.
            for (int i = 0; i < 10; ++i)
            {
                GetOsobaBezrobotna(i);
            }
        }
    }
}
