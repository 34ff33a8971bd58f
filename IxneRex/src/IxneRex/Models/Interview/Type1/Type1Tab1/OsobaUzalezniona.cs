/*
 * Entry of SytuacjaZdrowotna's person list, found by Index. XmlSerializer runs the constructor, so
 * an entry read without an Index element stays at -1.
 */
using System;
using System.Xml.Serialization;

namespace IxneRex.Models.Interview.Type1.Type1Tab1
{
    /// <summary>
    /// Index -1 marks an unassigned slot.
    /// </summary>
    public class OsobaUzalezniona
    {
        public OsobaUzalezniona()
        {
            Index = -1;
        }

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public Int32 Index { get; set; }

        public String ImieNazwisko { get; set; }

        public String Opis { get; set; }
    }
}
