/*
 * Address holding only Miasto; Id is kept out of the XML.
 */
using System;
using System.Xml.Serialization;

namespace TelvaRia.Models.Interview
{
    public class Adres
    {
        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String Miasto { get; set; }
    }
}
