namespace Beldevex.DB.Emaptia {
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("Item", Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class reference {
        
        private string hrefField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("wywiad", Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class wywiad {
        
        private string rodzajField;
        
        private int wersjaField;
        
        private string opisField;
        
        private byte[] dokumentField;
        
        private bool uproszczonyField;
        
        private string odrzuconyField;
        
        private string idField;
        
        /// <remarks/>
        public string rodzaj {
            get {
                return this.rodzajField;
            }
            set {
                this.rodzajField = value;
            }
        }
        
        /// <remarks/>
        public int wersja {
            get {
                return this.wersjaField;
            }
            set {
                this.wersjaField = value;
            }
        }
        
        /// <remarks/>
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] dokument {
            get {
                return this.dokumentField;
            }
            set {
                this.dokumentField = value;
            }
        }
        
        /// <remarks/>
        public bool uproszczony {
            get {
                return this.uproszczonyField;
            }
            set {
                this.uproszczonyField = value;
            }
        }
        
        /// <remarks/>
        public string odrzucony {
            get {
                return this.odrzuconyField;
            }
            set {
                this.odrzuconyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.xmlsoap.org/soap/encoding/", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Body {
        
        private wyslijWywiady wyslijWywiadyField;
        
        private dajSzablony dajSzablonyField;
        
        private terminal terminalField;
        
        private Array arrayField;
        
        private wywiad[] wywiadField;
        
        private int? statusField;
        
        /// <remarks/>
        public wyslijWywiady wyslijWywiady {
            get {
                return this.wyslijWywiadyField;
            }
            set {
                this.wyslijWywiadyField = value;
            }
        }
        
        /// <remarks/>
        public dajSzablony dajSzablony {
            get {
                return this.dajSzablonyField;
            }
            set {
                this.dajSzablonyField = value;
            }
        }
        
        /// <remarks/>
        public terminal terminal {
            get {
                return this.terminalField;
            }
            set {
                this.terminalField = value;
            }
        }
        
        /// <remarks/>
        public Array Array {
            get {
                return this.arrayField;
            }
            set {
                this.arrayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wywiad")]
        public wywiad[] wywiad {
            get {
                return this.wywiadField;
            }
            set {
                this.wywiadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="", IsNullable=true)]
        public int? status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
}
