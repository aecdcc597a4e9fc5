/*
 * ASMX SOAP client and data types for rectifying a certificate. The RettificaCertificato client
 * takes its URL from the application settings when it is built, and its single call sends a
 * RettificaCertificato1 as a bare document-literal body. It returns a RicevutaRettifica, whose
 * success part repeats the certificate data and whose failure part lists errore items.
 */
#pragma warning disable 1591

namespace TelbeLio.Services.Sanita.Sogei.RCM {
    using System;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="serviziRettifica_ws_v1SoapBinding", Namespace="http://rettifica.ws.cert.mirsac.sanita.finanze.it")]
    public partial class RettificaCertificato : SoapHttpClientProtocol {

        /// <remarks/>
        public RettificaCertificato() {
            // The URL is read once here; setting Url afterwards points this client elsewhere.
            this.Url = global::TelbeLio.Properties.Settings.Default.RettificaCertificatoURL;
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("", RequestNamespace="http://rettifica.ws.cert.mirsac.sanita.finanze.it", ResponseNamespace="http://rettifica.ws.cert.mirsac.sanita.finanze.it", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ricevutaRett", Namespace="http://ricevuta.xsd.cert.mirsac.sanita.finanze.it")]
        public RicevutaRettifica rettificaCertificato([XmlElementAttribute("rettificaCertificato", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] RettificaCertificato1 rettificaCertificato) {
            // Invoke serialises the one argument as an unqualified rettificaCertificato element
            // and returns the decoded reply parts, the return value first.
            object[] results = this.Invoke("rettificaCertificato", new object[] {
                        rettificaCertificato});
            return ((RicevutaRettifica)(results[0]));
        }
    }

    /// <remarks/>
    [XmlType(Namespace="http://rettifica.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class RettificaCertificato1 {
        /// <summary>
        /// The request names the certificate by ID and reception date, and proves the doctor by
        /// fiscal code and PIN.
        /// </summary>
        public string codiceFiscaleMedico { get; set; }
        public string pincodeMedico { get; set; }
        public string codiceFiscaleLavoratore { get; set; }
        public string idCertificato { get; set; }
        public DateTime dataRicezione { get; set; }

        /// <summary>
        /// By the XmlSerializer convention, dataRicezione is written only while this flag is true.
        /// </summary>
        [XmlIgnore]
        public bool dataRicezioneSpecified { get; set; }
        /// <summary>
        /// The new end date of the certificate; it has no Specified flag, unlike dataRicezione.
        /// </summary>
        public DateTime dataFine { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://ricevuta.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class RicevutaRettifica {
        public ricevutaOkR ricevutaOk { get; set; }

        [XmlArrayItem(IsNullable=false, Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
        public errore[] ricevutaNonOk { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://ricevuta.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class ricevutaOkR {
        public string idCertificato { get; set; }
        public DateTime dataRicezione { get; set; }
        public lavoratore lavoratore { get; set; }
        /// <summary>
        /// The rectified certificate comes back in the receipt, so a caller can read the end date
        /// now stored.
        /// </summary>
        public certificato certificato { get; set; }
        public indirizzo residenzaODomicilioAbituale { get; set; }
        public reperibilita indirizzoDiReperibilita { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class certificato {
        public DateTime dataRilascio { get; set; }
        public DateTime dataInizio { get; set; }
        public DateTime dataFine { get; set; }
        public string codiceDiagnosi { get; set; }
        public string noteDiagnosi { get; set; }
        public tipoCertificato tipoCertificato { get; set; }
        public tipoVisita visita { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class reperibilita {
        public string cognome { get; set; }
        public indirizzo indirizzo { get; set; }
    }
}
