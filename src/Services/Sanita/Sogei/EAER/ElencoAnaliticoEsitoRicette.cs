namespace TelbeLio.Services.Sanita.Sogei.EAER
{
    using System.ServiceModel;
    using System;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://elencoanaliticoesitoricette.ejb.auxservices.mir.sanita.finanze.it", ConfigurationName="Services.Sanita.Sogei.EAER.ElencoAnaliticoEsitoRicette")]
    public interface ElencoAnaliticoEsitoRicette
    {
        
        // CODEGEN: Parameter 'visualizzaElencoStatoRicetteReturn' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [System.ServiceModel.XmlSerializerFormat]
        [System.ServiceModel.OperationContractAttribute(Action="visualizzaElencoStatoRicette", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownType(typeof(BustaTS))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="visualizzaElencoStatoRicetteReturn")]
        visualizzaElencoStatoRicetteResponse visualizzaElencoStatoRicette(visualizzaElencoStatoRicetteRequest request);
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="visualizzaElencoStatoRicette", WrapperNamespace="http://elencoanaliticoesitoricette.ejb.auxservices.mir.sanita.finanze.it", IsWrapped=true)]
    public partial class visualizzaElencoStatoRicetteRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elencoanaliticoesitoricette.ejb.auxservices.mir.sanita.finanze.it", Order=0)]
        public BustaTS busta;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elencoanaliticoesitoricette.ejb.auxservices.mir.sanita.finanze.it", Order=1)]
        public DateTime dataInizio;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elencoanaliticoesitoricette.ejb.auxservices.mir.sanita.finanze.it", Order=2)]
        public DateTime dataFine;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elencoanaliticoesitoricette.ejb.auxservices.mir.sanita.finanze.it", Order=3)]
        public string protocolloSAC;
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="visualizzaElencoStatoRicetteResponse", WrapperNamespace="http://elencoanaliticoesitoricette.ejb.auxservices.mir.sanita.finanze.it", IsWrapped=true)]
    public partial class visualizzaElencoStatoRicetteResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elencoanaliticoesitoricette.ejb.auxservices.mir.sanita.finanze.it", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://elencoanaliticoesitoricette.ejb.auxservices.mir.sanita.finanze.it", IsNullable=false)]
        public statoRicetta[] visualizzaElencoStatoRicetteReturn;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elencoanaliticoesitoricette.ejb.auxservices.mir.sanita.finanze.it")]
    public partial class statoRicetta
    {
        public DateTime data { get; set; }
        public string protocolloSAC { get; set; }
        public string ean1 { get; set; }
        public string ean2 { get; set; }
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
        public errore[] errori { get; set; }
    }
}
