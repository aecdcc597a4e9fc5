/*
 * XML-serialisable types for cancelling a certificate: datiComuni holds the doctor's fiscal code
 * and PIN and the worker's fiscal code, annullamentoCertificatoRequest adds which certificate to
 * cancel, and ricevutaA is the receipt, with either a success part or a list of errore items.
 */
#pragma warning disable 1591

namespace TelbeLio.Services.Sanita.Sogei.ACM {
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlType(Namespace="http://annullamento.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class datiComuni {
        public string codiceFiscaleMedico { get; set; }
        public string pincodeMedico { get; set; }
        public string codiceFiscaleLavoratore { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://annullamento.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class annullamentoCertificatoRequest : datiComuni {
        public string idCertificato { get; set; }
        public DateTime dataRicezione { get; set; }

        /// <summary>
        /// By the XmlSerializer convention, dataRicezione is written only while this flag is true;
        /// left false, the date is dropped from the request even when it is set.
        /// </summary>
        [XmlIgnore]
        public bool dataRicezioneSpecified { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://ricevuta.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class ricevutaA {
        public ricevutaOkA ricevutaOk { get; set; }

        /// <summary>
        /// Each error is an element in the tipicert namespace, of the errore type shared with the
        /// other receipts.
        /// </summary>
        [XmlArrayItem(IsNullable=false, Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
        public errore[] ricevutaNonOk { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://ricevuta.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class ricevutaOkA {
        public string idAnnullamento { get; set; }
        public DateTime dataRicezione { get; set; }
    }
}
