/*
 * A plain record of a named person with address and phone. Index starts at -1, and Id is not
 * serialized.
 */
using System;
using System.Xml.Serialization;

namespace IxneRex.Models.Interview.Type2
{
    public class InnaWskazanaOsoba
    {
        public InnaWskazanaOsoba()
        {
            Index = -1;
        }

        #region Properties

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public Int32 Index { get; set; }

        public String ImieNazwisko { get; set; }

        public String Adres { get; set; }

        public String Telefon { get; set; }

        #endregion
    }
}
