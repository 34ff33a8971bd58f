using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Beldevex.DB.Emaptia
{
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class terminal
    {
        private string idTerminalaField;
        private string uzytkownikField;
        private string[] textField;
        private string hrefField;
        private string idField;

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

        [XmlText]
        public string[] Text
        {
            get { return textField; }
            set { textField = value; }
        }

        [XmlAttribute]
        public string href
        {
            get { return hrefField; }
            set { hrefField = value; }
        }

        [XmlAttribute]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class wywiady
    {
        private string hrefField;
        private string valueField;

        [XmlAttribute]
        public string href
        {
            get { return hrefField; }
            set { hrefField = value; }
        }

        [XmlText]
        public string Value
        {
            get { return valueField; }
            set { valueField = value; }
        }
    }
}
