/*
 * A plain data section of four text fields and a MiejscowoscData. The constructor creates
 * MiejscowoscData, so it is not null right after construction, and Id is not written to XML.
 */
using System;
using System.Xml.Serialization;
using TelvaRia;
using TelvaRia.Models.Interview;

namespace IxneRex.Models.Interview.Common
{
    public class AktualizacjaWywiadu
    {
        public AktualizacjaWywiadu()
        {
            MiejscowoscData = new MiejscowoscData();
        }

        #region Properties

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String DaneOsobyFormaPomocy { get; set; }

        public String DochodNaOsobe { get; set; }

        public String OkolicznosciZmianyPomocy { get; set; }

        public String Wnioski { get; set; }

        public MiejscowoscData MiejscowoscData { get; set; }

        #endregion
    }
}
