/*
 * WCF contract and messages for sending prescriptions. The request wraps a BustaTS with the
 * doctor's identity, followed by the array of ricetta elements. The response returns a protocol
 * number, the reception date, a named attachment as bytes, and the rejected prescriptions, each
 * one named by idStudio with its errors. Servizi.InviaRicette builds invioRicetteRequest from the
 * library's Ricetta objects and maps the response back onto them.
 */
namespace TelbeLio.Services.Sanita.Sogei.MMG
{
    using System.ServiceModel;
    using System;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it", ConfigurationName="Services.Sanita.Sogei.MMG.InvioRicette")]
    public interface InvioRicette
    {
        
        /// <summary>
        /// The XmlSerializer is used instead of the data contract serializer, so the XmlType and
        /// XmlArrayItem attributes on these types shape the wire format.
        /// </summary>
        [System.ServiceModel.XmlSerializerFormat]
        [System.ServiceModel.OperationContractAttribute(Action="invioRicette", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownType(typeof(BustaTS))]
        invioRicetteResponse invioRicette(invioRicetteRequest request);
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="invioRicette", WrapperNamespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it", IsWrapped=true)]
    public partial class invioRicetteRequest
    {
        /// <summary>
        /// Order fixes the child order in the invioRicette wrapper: busta first, then ricette.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it", Order=0)]
        public BustaTS busta;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it", IsNullable=false)]
        public ricetta[] ricette;
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="invioRicetteResponse", WrapperNamespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it", IsWrapped=true)]
    public partial class invioRicetteResponse
    {
        /// <summary>
        /// The protocol number returned here is what VerificaRicette later sends to ask about this
        /// sending.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it", Order=0)]
        public string protocolloSAC;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it", Order=1)]
        public DateTime dataRicezione;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it", Order=2)]
        public string nomeAllegato;

        /// <summary>
        /// Carried as base64 text in the XML; Servizi turns a missing attachment into an empty
        /// array before reading its length.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it", Order=3)]
        public byte[] allegato;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it", Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it", IsNullable=false)]
        public ricettaErrata[] ricetteErrate;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it")]
    public partial class ricetta
    {
        /// <summary>
        /// The caller's own key for a prescription: Servizi matches rejected items back with
        /// List.Find on this value, so when two prescriptions share a value, every error goes to
        /// the first one.
        /// </summary>
        public int idStudio { get; set; }
        public DateTime data { get; set; }
        public string codiceFiscaleMedico { get; set; }
        /// <summary>
        /// Servizi fills this with the encrypted fiscal code, not the plain one.
        /// </summary>
        public string codiceFiscaleAssistito { get; set; }
        public string codiceEsenzione { get; set; }
        public string codiceDiagnosi { get; set; }
        public string noteDiagnosi { get; set; }
        public TipoOperazione tipoOperazione { get; set; }
        public PrioritaRichiesta prioritaRichiesta { get; set; }
        public IndicazionePrescrizione indicazionePrescrizione { get; set; }
        public TipoPrescrizione tipoPrescrizione { get; set; }
        public TipoVisita tipoVisita { get; set; }
        public int numeroPezzi { get; set; }
        public string codice { get; set; }
        public string numero { get; set; }
        public string tipoRichiesta { get; set; }
        public string note { get; set; }
        public string codiceRegionale { get; set; }
        public string codiceASL { get; set; }
        public string siglaProvincia { get; set; }
        public string protocolloSAC { get; set; }
        public string ean1 { get; set; }
        public string ean2 { get; set; }
        public bool reddito { get; set; }
        public bool stampaPC { get; set; }
        /// <summary>
        /// Detail lines are item elements as well, here with no namespace set on the item.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public dettaglio[] dettagli { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it")]
    public partial class dettaglio
    {
        public string codice { get; set; }
        public string descrizione { get; set; }
        public string nota { get; set; }
        public int quantita { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://invioricette.ejb.auxservices.mir.sanita.finanze.it")]
    public partial class ricettaErrata
    {
        public int idStudio { get; set; }
        /// <summary>
        /// Errors use the shared errore type from the tipicert namespace.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
        public errore[] errori { get; set; }
    }
}
