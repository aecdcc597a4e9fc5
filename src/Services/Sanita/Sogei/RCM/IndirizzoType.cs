using System.CodeDom.Compiler;
using System.Diagnostics;
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TelbeLio.Services.Sanita.Sogei.RCM
{

    
    [XmlTypeAttribute(Namespace = "http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public partial class indirizzo
    {
        
        private string viaField;
        
        private string capField;
        
        private string codiceCatastaleField;
        
        private string comuneField;
        
        private string provinciaField;

        public string via
        {
            get
            {
                return this.viaField;
            }
            set
            {
                this.viaField = value;
            }
        }

        public string cap
        {
            get
            {
                return this.capField;
            }
            set
            {
                this.capField = value;
            }
        }

        public string codiceCatastale
        {
            get
            {
                return this.codiceCatastaleField;
            }
            set
            {
                this.codiceCatastaleField = value;
            }
        }

        public string comune
        {
            get
            {
                return this.comuneField;
            }
            set
            {
                this.comuneField = value;
            }
        }

        public string provincia
        {
            get
            {
                return this.provinciaField;
            }
            set
            {
                this.provinciaField = value;
            }
        }
}
}
