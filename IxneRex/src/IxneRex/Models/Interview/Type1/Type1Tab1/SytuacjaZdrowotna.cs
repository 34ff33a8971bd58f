/*
 * Holds a free-text Opis, a nested SytuacjaNiepelnosprawnych, OsobaUzalezniona entries addressed
 * by Index and a list of WartoscListy values, all created by the constructor. GetOsobaUzalezniona
 * finds or claims an entry by index, and PostCreated fills indexes 0 to 9 of both person lists.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using IxneRex.Models.Interview.Helpers;

namespace IxneRex.Models.Interview.Type1.Type1Tab1
{
    public class SytuacjaZdrowotna
    {
        public SytuacjaZdrowotna()
        {
            this.SytuacjaNiepelnosprawnych = new SytuacjaNiepelnosprawnych();
            this.OsobyUzaleznione = new List<OsobaUzalezniona>();
            this.RodzajeSchorzen = new List<WartoscListy>();
        }

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String Opis { get; set; }

        public SytuacjaNiepelnosprawnych SytuacjaNiepelnosprawnych { get; set; }

        public List<OsobaUzalezniona> OsobyUzaleznione { get; set; }

        /// <summary>
        /// Written as RodzajeSchorzen with one RodzajSchorzenia child per value.
        /// </summary>
        [XmlArray()]
        [XmlArrayItem("RodzajSchorzenia")]
        public List<WartoscListy> RodzajeSchorzen { get; set; }

        /// <summary>
        /// An existing entry, then an unassigned -1 entry, then a new one.
        /// </summary>
        public OsobaUzalezniona GetOsobaUzalezniona(int nIndex)
        {
            // A miss reuses the first -1 entry before adding one, so entries read back without an
            // Index are filled in before the list grows.
            OsobaUzalezniona osoba = this.OsobyUzaleznione.Find(p => p.Index == nIndex);
            if (osoba == null)
            {
                osoba = this.OsobyUzaleznione.Find(p => p.Index == -1);
                if (osoba == null)
                {
                    osoba = new OsobaUzalezniona();
                    this.OsobyUzaleznione.Add(osoba);
                }
                osoba.Index = nIndex;
            }
            return osoba;
        }

        /// <summary>
        /// Ensures the 10 slots of both person lists the forms show.
        /// </summary>
        public void PostCreated()
        {
            for (int i = 0; i < 10; ++i)
            {
                GetOsobaUzalezniona(i);
                // Needs SytuacjaNiepelnosprawnych set; were it null, this call would throw.
                SytuacjaNiepelnosprawnych.GetOsobaNiepelnosprawna(i);
            }
        }
    }
}
