#pragma warning disable 1591

namespace TelbeLio.Services.Sanita.Sogei.ICM2 {
    using System;
    using System.Net;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Security.Cryptography.X509Certificates;
    using System.Net.Security;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="serviziCert_ws_v1SoapBinding", Namespace="http://ws.cert.mirsac.sanita.finanze.it")]
    public partial class serviziCert_ws_v1SoapBindingService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback invioCertificatoOperationCompleted;
        
        /// <remarks/>
        public event invioCertificatoCompletedEventHandler invioCertificatoCompleted;
        
        /// <remarks/>
        public serviziCert_ws_v1SoapBindingService() : this(null)
        {
        }

        public serviziCert_ws_v1SoapBindingService(String wsUrl)
        {
        	this.Url = wsUrl;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://invio.ws.cert.mirsac.sanita.finanze.it", ResponseNamespace="http://invio.ws.cert.mirsac.sanita.finanze.it", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ricevuta", Namespace="http://ricevuta.xsd.cert.mirsac.sanita.finanze.it")]
        public ricevutaI invioCertificato([System.Xml.Serialization.XmlElementAttribute("invioCertificato", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] invioCertificatoRequest invioCertificato) {
        	
        	object[] results = null;
		    try
		    {
        		results = this.Invoke("invioCertificato", new object[] { invioCertificato });
        	} catch (Exception exc) {
        		if (exc is WebException)
        			throw new Exception("Errore invocazione WS\n" + exc.ToString());
        		else
        			throw new Exception("Errore sconosciuto in invocazione WS\n" + exc.ToString());
            }
        	
            return ((ricevutaI)(results[0]));
        }
        
        /// <remarks/>
        public void invioCertificatoAsync(invioCertificatoRequest invioCertificato) {
            this.invioCertificatoAsync(invioCertificato, null);
        }
        
        /// <remarks/>
        public void invioCertificatoAsync(invioCertificatoRequest invioCertificato, object userState) {
            if ((this.invioCertificatoOperationCompleted == null)) {
                this.invioCertificatoOperationCompleted = new System.Threading.SendOrPostCallback(this.OninvioCertificatoOperationCompleted);
            }
            this.InvokeAsync("invioCertificato", new object[] {
                        invioCertificato}, this.invioCertificatoOperationCompleted, userState);
        }
        
        private void OninvioCertificatoOperationCompleted(object arg) {
            if ((this.invioCertificatoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.invioCertificatoCompleted(this, new invioCertificatoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void invioCertificatoCompletedEventHandler(object sender, invioCertificatoCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class invioCertificatoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal invioCertificatoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ricevutaI Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ricevutaI)(this.results[0]));
            }
        }
    }

    /// <remarks/>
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
