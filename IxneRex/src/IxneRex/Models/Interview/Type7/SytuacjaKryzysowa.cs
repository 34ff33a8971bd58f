/*
 * Holds three free-text fields plus AktualizacjaSytuacji and MiejscowoscData, both created by the
 * constructor, so MiejscowoscData.Data starts at today's date; Id alone stays out of the XML.
 */
using System;
using System.Xml.Serialization;
using IxneRex.Models.Interview.Type4;
using TelvaRia.Models.Interview;

namespace IxneRex.Models.Interview.Type7
{
    public class SytuacjaKryzysowa
    {
        public SytuacjaKryzysowa()
        {
            this.AktualizacjaSytuacji = new AktualizacjaSytuacji();
            this.MiejscowoscData = new MiejscowoscData();
        }

        [XmlIgnore()]
        public Int64 Id { get; set; }

        public String Opis { get; set; }

        public String Straty { get; set; }

        public String Potrzeby { get; set; }

        public AktualizacjaSytuacji AktualizacjaSytuacji { get; set; }

        public MiejscowoscData MiejscowoscData { get; set; }
    }
}
