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
    [XmlType(AnonymousType = true, Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    [XmlRoot("Envelope", Namespace = "http://schemas.xmlsoap.org/soap/envelope/", IsNullable = false)]
    public class Envelope
    {
        private Body bodyField;

        public Body Body
        {
            get { return bodyField; }
            set { bodyField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class dajSzablony
    {
        private reference terminalField;

        public reference terminal
        {
            get { return terminalField; }
            set { terminalField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class wyslijWywiady
    {
        private reference terminalField;
        private reference wywiadyField;

        public reference terminal
        {
            get { return terminalField; }
            set { terminalField = value; }
        }

        public reference wywiady
        {
            get { return wywiadyField; }
            set { wywiadyField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "http://schemas.xmlsoap.org/soap/encoding/", IsNullable = false)]
    public class Array
    {
        private reference[] itemField;
        private string idField;

        [XmlElement("Item")]
        public reference[] Item
        {
            get { return itemField; }
            set { itemField = value; }
        }

        [XmlAttribute]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
    }
}
