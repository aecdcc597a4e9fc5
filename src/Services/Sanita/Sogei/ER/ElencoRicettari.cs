namespace TelbeLio.Services.Sanita.Sogei.ER
{
    using System.ServiceModel;
    using System;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://elencoricettari.ejb.auxservices.mir.sanita.finanze.it", ConfigurationName="Services.Sanita.Sogei.ER.ElencoRicettari")]
    public interface ElencoRicettari
    {
        
        // CODEGEN: Parameter 'visualizzaElencoRicettariReturn' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [System.ServiceModel.XmlSerializerFormat]
        [System.ServiceModel.OperationContractAttribute(Action="visualizzaElencoRicettari", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownType(typeof(BustaTS))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="visualizzaElencoRicettariReturn")]
        visualizzaElencoRicettariResponse visualizzaElencoRicettari(visualizzaElencoRicettariRequest request);
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="visualizzaElencoRicettari", WrapperNamespace="http://elencoricettari.ejb.auxservices.mir.sanita.finanze.it", IsWrapped=true)]
    public partial class visualizzaElencoRicettariRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elencoricettari.ejb.auxservices.mir.sanita.finanze.it", Order=0)]
        public BustaTS busta;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elencoricettari.ejb.auxservices.mir.sanita.finanze.it", Order=1)]
        public DateTime dataConsegna;
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="visualizzaElencoRicettariResponse", WrapperNamespace="http://elencoricettari.ejb.auxservices.mir.sanita.finanze.it", IsWrapped=true)]
    public partial class visualizzaElencoRicettariResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elencoricettari.ejb.auxservices.mir.sanita.finanze.it", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://elencoricettari.ejb.auxservices.mir.sanita.finanze.it", IsNullable=false)]
        public ricettario[] visualizzaElencoRicettariReturn;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elencoricettari.ejb.auxservices.mir.sanita.finanze.it")]
    public partial class ricettario
    {
        public string anno { get; set; }
        public string codiceAsl { get; set; }
        public string codiceRegione { get; set; }
        public string codiceSpecializzazione { get; set; }
        public string codiceStruttura { get; set; }
        public string progressivo { get; set; }
    }
}
