#pragma warning disable 1591

namespace TelbeLio.Services.Sanita.Sogei.IL {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://interrogazionelavoratoreresponse.xsd.cert.mirsac.sanita.finanze.it")]
    [System.SerializableAttribute()]
    public partial class RicevutaLavoratore {
        
        private datiAnagrafici ricevutaOkField;
        
        private errore[] ricevutaNonOkField;

        /// <remarks/>
        public datiAnagrafici ricevutaOk {
            get {
                return this.ricevutaOkField;
            }
            set {
                this.ricevutaOkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
        public errore[] ricevutaNonOk {
            get {
                return this.ricevutaNonOkField;
            }
            set {
                this.ricevutaNonOkField = value;
            }
        }
    }
}
