/*
 * Free-text Opis entry; its Id is left out of the XML.
 */
using System;
using System.Xml.Serialization;

namespace IxneRex.Models.Interview.Type1.Type1Tab1
{
    public class ZakladKarny
    {
        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String Opis { get; set; }
    }
}
