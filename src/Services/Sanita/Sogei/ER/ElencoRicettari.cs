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
}
