/*
 * Free-text Opis entry; its Id is left out of the XML.
 */
using System;
using System.Xml.Serialization;

namespace IxneRex.Models.Interview.Type4
{
    public class AktualizacjaSytuacji
    {
        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String Opis { get; set; }
    }
}
