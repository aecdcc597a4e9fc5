/*
 * Types shared by the service namespaces: errore is the error record that receipts and rejected
 * prescriptions carry, which Servizi.ErroreDa converts, and BustaTS is the doctor envelope
 * Servizi.Busta fills, whose pincode holds the encrypted PIN.
 */
#pragma warning disable 1591

namespace TelbeLio.Services.Sanita.Sogei {
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlType(Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
    public partial class errore {
        public string tipoErrore { get; set; }
        public string descrizione { get; set; }
        public string sezioneErrata { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://bustats.xsd.auxservices.mir.sanita.finanze.it")]
    public partial class BustaTS {
        public string codiceFiscaleMedico { get; set; }
        public string pincode { get; set; }
        public string codiceRegione { get; set; }
        public string codiceAsl { get; set; }
    }
}
