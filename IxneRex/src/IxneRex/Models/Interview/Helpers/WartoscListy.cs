/*
 * Wraps one string, so lists serialize as elements whose text is Wartosc. Id stays out of XML.
 */
using System;
using System.Xml.Serialization;

namespace IxneRex.Models.Interview.Helpers
{
    public class WartoscListy
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor.
        /// </summary>
        public WartoscListy()
        {
        }

        public WartoscListy(String strWartosc)
        {
            Wartosc = strWartosc;
        }


        #region Properties

        [XmlIgnore()]
        public Int64 Id { get; set; }

        [XmlText()]
        public String Wartosc { get; set; }

        #endregion
    }
}
