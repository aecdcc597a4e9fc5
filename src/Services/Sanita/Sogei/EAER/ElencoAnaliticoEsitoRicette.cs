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
}
