/*
 * Part 4 interview model: the constructor sets CzescWywiadu to 4 and creates both Osoba records,
 * AktualizacjaSytuacji and MiejscowoscData, so each nested object exists before a form binds to
 * it.
 */
using System;
using System.Xml.Serialization;
using IxneRex.Models.Interview.Type4;
using TelvaRia.Models.Interview;

namespace IxneRex.Models.Interview
{
    [XmlRootAttribute("Dokument")]
    public class InterviewType4Model : WywiadMainModel
    {
        public InterviewType4Model()
        {
            this.CzescWywiadu = 4;
            this.Opiekun = new Osoba();
            this.Kurator = new Osoba();
            this.AktualizacjaSytuacji = new AktualizacjaSytuacji();
            this.MiejscowoscData = new MiejscowoscData();
        }

        public Osoba Opiekun { get; set; }

        public Osoba Kurator { get; set; }

        /// <summary>
        /// Kept out of the XML document, so a loaded model has it false until code sets it.
        /// </summary>
        [XmlIgnore()]
        public Boolean KuratorCzyOpiekun { get; set; }

        public String DotychczasoweSwiadczenia { get; set; }

        public String WysokoscDochodu { get; set; }

        public String WysokoscDochoduNaOsobe { get; set; }

        public String Potrzeby { get; set; }

        public AktualizacjaSytuacji AktualizacjaSytuacji { get; set; }

        public MiejscowoscData MiejscowoscData { get; set; }
    }
}
