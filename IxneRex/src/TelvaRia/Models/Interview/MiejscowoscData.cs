using System;
using System.Xml.Serialization;

namespace TelvaRia.Models.Interview
{
    /// <summary>
    /// Place and date under a part of the interview.
    /// </summary>
    public class MiejscowoscData
    {
        public MiejscowoscData()
        {
            Data = GlobalConsts.GetDefaultDateTime();
        }

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String Miejscowosc { get; set; }

        public DateTime Data { get; set; }
    }
}
