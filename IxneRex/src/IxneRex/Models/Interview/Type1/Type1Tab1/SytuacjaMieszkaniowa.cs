/*
 * Holds a free-text Opis, one Mieszkanie record and a list of WartoscListy values, all created by
 * the constructor so none starts null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using IxneRex.Models.Interview.Helpers;

namespace IxneRex.Models.Interview.Type1.Type1Tab1
{
    public class SytuacjaMieszkaniowa
    {
        public SytuacjaMieszkaniowa()
        {
            this.Mieszkanie = new Mieszkanie();
            this.Instalacje = new List<WartoscListy>();
        }

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String Opis { get; set; }

        public Mieszkanie Mieszkanie { get; set; }

        /// <summary>
        /// Written as an Instalacje element with one Instalacja child per item.
        /// </summary>
        [XmlArray()]
        [XmlArrayItem("Instalacja")]
        public List<WartoscListy> Instalacje { get; set; }
    }
}
