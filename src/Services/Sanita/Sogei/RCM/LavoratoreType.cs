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
    public partial class lavoratore
    {
        
        private string codiceFiscaleField;
        
        public string codiceFiscale
        {
            get
            {
                return this.codiceFiscaleField;
            }
            set
            {
                this.codiceFiscaleField = value;
            }
        }
    }
}
