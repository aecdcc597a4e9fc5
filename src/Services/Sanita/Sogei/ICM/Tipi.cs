/*
 * XML-serialisable types for sending a sick-leave certificate: invioCertificatoRequest gathers the
 * doctor, the worker, the certificate, the home or usual address and the address where the worker
 * can be reached, and ricevutaI is the receipt. A successful receipt returns the new certificate
 * ID with its reception date, and a failed one returns errore items instead. The address type is
 * reused inside reperibilita, so both addresses share one shape.
 */
#pragma warning disable 1591

namespace TelbeLio.Services.Sanita.Sogei.ICM {
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlType(Namespace="http://invio.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class invioCertificatoRequest {
        public medico medico { get; set; }
        public lavoratoreCifrato lavoratore { get; set; }
        public certificato certificato { get; set; }
        public indirizzo residenzaODomicilioAbituale { get; set; }
        public reperibilita indirizzoDiReperibilita { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class medico {
        /// <summary>
        /// The doctor's identity and region and ASL codes; pincode is sent as a string.
        /// </summary>
        public string codiceFiscale { get; set; }
        public string pincode { get; set; }
        public string codiceRegione { get; set; }
        public string codiceAsl { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class lavoratoreCifrato {
        /// <summary>
        /// The worker is identified by fiscal code alone.
        /// </summary>
        public string codiceFiscale { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class certificato {
        public DateTime dataRilascio { get; set; }
        public DateTime dataInizio { get; set; }
        public DateTime dataFine { get; set; }
        /// <summary>
        /// This certificate carries a diagnosis code; the certificato in the ICM2 namespace has the
        /// same members minus this one.
        /// </summary>
        public string codiceDiagnosi { get; set; }
        public string noteDiagnosi { get; set; }
        public tipoCertificato tipoCertificato { get; set; }
        public tipoVisita visita { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class indirizzo {
        public string via { get; set; }
        public string cap { get; set; }
        public string comune { get; set; }
        public string provincia { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class reperibilita {
        /// <summary>
        /// A surname is kept alongside the address, apart from the worker's identity.
        /// </summary>
        public string cognome { get; set; }
        public indirizzo indirizzo { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://ricevuta.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class ricevutaI {
        public ricevutaOkI ricevutaOk { get; set; }

        [XmlArrayItem(IsNullable=false, Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
        public errore[] ricevutaNonOk { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://ricevuta.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class ricevutaOkI {
        /// <summary>
        /// The ID and reception date together name the certificate in later rectification and
        /// cancellation requests.
        /// </summary>
        public string idCertificato { get; set; }
        public DateTime dataRicezione { get; set; }
    }
}
