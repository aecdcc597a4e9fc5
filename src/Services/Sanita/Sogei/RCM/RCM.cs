namespace TelbeLio.Services.Sanita.Sogei.RCM {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum tipoCertificato {
        
        /// <remarks/>
        I,
        
        /// <remarks/>
        C,
        
        /// <remarks/>
        R,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tipicert.xsd.cert.mirsac.sanita.finanze.it")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum tipoVisita {
        
        /// <remarks/>
        A,
        
        /// <remarks/>
        D,
    }
}
