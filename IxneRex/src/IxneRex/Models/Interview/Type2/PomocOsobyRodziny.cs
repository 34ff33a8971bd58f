/*
 * A plain data section of three text fields and a MiejscowoscData. The constructor creates
 * MiejscowoscData, so it is not null right after construction, and Id is not serialized.
 */
using System;
using System.Xml.Serialization;
using TelvaRia.Models.Interview;

namespace IxneRex.Models.Interview.Type2
{
    public class PomocOsobyRodziny
    {
        public PomocOsobyRodziny()
        {
            MiejscowoscData = new MiejscowoscData();
        }

        #region Properties

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String DotychczasUdzielanaPomoc { get; set; }

        public String StosunekDoOsobyRodziny { get; set; }

        public String UstalonaFormaWielkoscPomocy { get; set; }

        public MiejscowoscData MiejscowoscData { get; set; }
        #endregion
    }
}
