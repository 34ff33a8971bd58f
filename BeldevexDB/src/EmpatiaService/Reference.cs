using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Beldevex.DB.EmpatiaService
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.6.1064.2")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [SoapType(Namespace = "http://mpips.gov.pl/xsd/csizs/otm/sd/Komunikacja")]
    public class terminal
    {
        private string idTerminalaField;
        private string uzytkownikField;

        public string idTerminala
        {
            get { return idTerminalaField; }
            set { idTerminalaField = value; }
        }

        public string uzytkownik
        {
            get { return uzytkownikField; }
            set { uzytkownikField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.6.1064.2")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [SoapType(Namespace = "http://mpips.gov.pl/xsd/csizs/otm/sd/Komunikacja")]
    public class wywiad
    {
        private string rodzajField;
        private int wersjaField;
        private string opisField;
        private byte[] dokumentField;
        private bool uproszczonyField;
        private string odrzuconyField;

        public string rodzaj
        {
            get { return rodzajField; }
            set { rodzajField = value; }
        }

        public int wersja
        {
            get { return wersjaField; }
            set { wersjaField = value; }
        }

        public string opis
        {
            get { return opisField; }
            set { opisField = value; }
        }

        [SoapElement(DataType = "base64Binary")]
        public byte[] dokument
        {
            get { return dokumentField; }
            set { dokumentField = value; }
        }

        public bool uproszczony
        {
            get { return uproszczonyField; }
            set { uproszczonyField = value; }
        }

        public string odrzucony
        {
            get { return odrzuconyField; }
            set { odrzuconyField = value; }
        }
    }
}
