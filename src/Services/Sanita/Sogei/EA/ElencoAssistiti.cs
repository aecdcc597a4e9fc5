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
}
