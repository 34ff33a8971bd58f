/*
 * Holds two WartoscListy lists and three single-Opis records, each created by the constructor so a
 * new object has none null; only Id is left out of the XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using IxneRex.Models.Interview.Helpers;

namespace IxneRex.Models.Interview.Type1.Type1Tab1
{
    public class SytuacjaRodzinna
    {
        public SytuacjaRodzinna()
        {
            this.Konflikty = new List<WartoscListy>();
            this.KontaktyZKrewnymi = new List<WartoscListy>();
            this.Przemoc = new Przemoc();
            this.PlacowkaWychowawcza = new PlacowkaWychowawcza();
            this.ZakladKarny = new ZakladKarny();
        }

        [XmlIgnore()]
        public Int64 Id { get; set; }

        /// <summary>
        /// Serialised as a Konflikty element with one Konflikt child per value; KontaktyZKrewnymi
        /// below does the same with Kontakt children.
        /// </summary>
        [XmlArray()]
        [XmlArrayItem("Konflikt")]
        public List<WartoscListy> Konflikty { get; set; }

        [XmlArray()]
        [XmlArrayItem("Kontakt")]
        public List<WartoscListy> KontaktyZKrewnymi { get; set; }

        public Przemoc Przemoc { get; set; }

        public PlacowkaWychowawcza PlacowkaWychowawcza { get; set; }

        public ZakladKarny ZakladKarny { get; set; }
    }
}
