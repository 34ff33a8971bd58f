/*
 * Part 3 interview model: CzescWywiadu is set to 3, the number that tells the type under the
 * shared Dokument root, and AktualizacjaWywiadu starts non-null.
 */
using System;
using System.Xml.Serialization;
using IxneRex.Models.Interview.Common;
using TelvaRia.Models.Interview;

namespace IxneRex.Models.Interview
{
    [XmlRootAttribute("Dokument")]
    public class InterviewType3Model : WywiadMainModel
    {
        public InterviewType3Model()
        {
            this.CzescWywiadu = 3;
            this.AktualizacjaWywiadu = new AktualizacjaWywiadu();
        }

        public AktualizacjaWywiadu AktualizacjaWywiadu { get; set; }
    }
}
