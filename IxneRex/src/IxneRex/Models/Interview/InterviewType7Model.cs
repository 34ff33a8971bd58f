/*
 * Part 7 interview model: CzescWywiadu is set to 7 and SytuacjaKryzysowa is created at
 * construction, so its own nested objects exist too.
 */
using System;
using System.Xml.Serialization;
using IxneRex.Models.Interview.Type7;
using TelvaRia.Models.Interview;

namespace IxneRex.Models.Interview
{
    [XmlRootAttribute("Dokument")]
    public class InterviewType7Model : WywiadMainModel
    {
        public InterviewType7Model()
        {
            this.CzescWywiadu = 7;
            this.SytuacjaKryzysowa = new SytuacjaKryzysowa();
        }

        public SytuacjaKryzysowa SytuacjaKryzysowa { get; set; }
    }
}
