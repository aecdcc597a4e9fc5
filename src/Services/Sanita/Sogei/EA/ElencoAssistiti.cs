namespace TelbeLio.Services.Sanita.Sogei.EA
{
    using System.ServiceModel;
    using System;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://elencoassistiti.ejb.auxservices.mir.sanita.finanze.it", ConfigurationName="Services.Sanita.Sogei.EA.ElencoAssistiti")]
    public interface ElencoAssistiti
    {
        
        // CODEGEN: Parameter 'visualizzaElencoAssistitiReturn' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [System.ServiceModel.XmlSerializerFormat]
        [System.ServiceModel.OperationContractAttribute(Action="visualizzaElencoAssistiti", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownType(typeof(BustaTS))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="visualizzaElencoAssistitiReturn")]
        visualizzaElencoAssistitiResponse visualizzaElencoAssistiti(visualizzaElencoAssistitiRequest request);
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="visualizzaElencoAssistiti", WrapperNamespace="http://elencoassistiti.ejb.auxservices.mir.sanita.finanze.it", IsWrapped=true)]
    public partial class visualizzaElencoAssistitiRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elencoassistiti.ejb.auxservices.mir.sanita.finanze.it", Order=0)]
        public BustaTS busta;
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="visualizzaElencoAssistitiResponse", WrapperNamespace="http://elencoassistiti.ejb.auxservices.mir.sanita.finanze.it", IsWrapped=true)]
    public partial class visualizzaElencoAssistitiResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elencoassistiti.ejb.auxservices.mir.sanita.finanze.it", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://elencoassistiti.ejb.auxservices.mir.sanita.finanze.it", IsNullable=false)]
        public assistito[] visualizzaElencoAssistitiReturn;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elencoassistiti.ejb.auxservices.mir.sanita.finanze.it")]
    public partial class assistito
    {
        public string codiceFiscale { get; set; }
        public string cognome { get; set; }
        public string nome { get; set; }
        public string codiceAsl { get; set; }
        public string codiceAslResidenza { get; set; }
        public string codiceAslResidenzaAnagrafeTributaria { get; set; }
        public string codiceRegione { get; set; }
        public string codiceRegioneResidenza { get; set; }
        public string codiceRegioneResidenzaAnagrafeTributaria { get; set; }
        public string provincia { get; set; }
        public string statoEstero { get; set; }
        public DateTime dataNascita { get; set; }
        public DateTime dataScadenzaTessera { get; set; }
        public DateTime dataInizioAssistenza { get; set; }
        public DateTime dataFineAssistenza { get; set; }
        public DateTime dataFineAssistenzaSSN { get; set; }
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public esenzione[] esenzioni { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elencoassistiti.ejb.auxservices.mir.sanita.finanze.it")]
    public partial class esenzione
    {
        public string codice { get; set; }
        public DateTime dataInizio { get; set; }
        public DateTime dataScadenza { get; set; }
    }
}
