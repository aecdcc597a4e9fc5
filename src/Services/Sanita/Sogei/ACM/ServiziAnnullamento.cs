#pragma warning disable 1591

namespace TelbeLio.Services.Sanita.Sogei.ACM {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using TelbeLio.Services.Sanita.Sogei.ICM;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="serviziAnnullamento_ws_v1SoapBinding", Namespace="http://annullamento.ws.cert.mirsac.sanita.finanze.it")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(errore[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(datiComuni))]
    public partial class serviziAnnullamento_ws_v1SoapBindingService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback annullamentoCertificatoOperationCompleted;
        
        /// <remarks/>
        public event annullamentoCertificatoCompletedEventHandler annullamentoCertificatoCompleted;

        /// <remarks/>
        public serviziAnnullamento_ws_v1SoapBindingService() : this(null)
        {
        }

        public serviziAnnullamento_ws_v1SoapBindingService(String wsUrl)
        {
        	this.Url = wsUrl;
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://annullamento.ws.cert.mirsac.sanita.finanze.it", ResponseNamespace="http://annullamento.ws.cert.mirsac.sanita.finanze.it", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ricevutaAnn", Namespace="http://ricevuta.xsd.cert.mirsac.sanita.finanze.it")]
        public ricevutaA annullamentoCertificato([System.Xml.Serialization.XmlElementAttribute("annullamentoCertificato", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] annullamentoCertificatoRequest annullamentoCertificato) {
            object[] results = this.Invoke("annullamentoCertificato", new object[] {
                        annullamentoCertificato});
            return ((ricevutaA)(results[0]));
        }

        /// <remarks/>
        public void annullamentoCertificatoAsync(annullamentoCertificatoRequest annullamentoCertificato) {
            this.annullamentoCertificatoAsync(annullamentoCertificato, null);
        }

        /// <remarks/>
        public void annullamentoCertificatoAsync(annullamentoCertificatoRequest annullamentoCertificato, object userState) {
            if ((this.annullamentoCertificatoOperationCompleted == null)) {
                this.annullamentoCertificatoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnannullamentoCertificatoOperationCompleted);
            }
            this.InvokeAsync("annullamentoCertificato", new object[] {
                        annullamentoCertificato}, this.annullamentoCertificatoOperationCompleted, userState);
        }

        private void OnannullamentoCertificatoOperationCompleted(object arg) {
            if ((this.annullamentoCertificatoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.annullamentoCertificatoCompleted(this, new annullamentoCertificatoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void annullamentoCertificatoCompletedEventHandler(object sender, annullamentoCertificatoCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class annullamentoCertificatoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal annullamentoCertificatoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ricevutaA Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ricevutaA)(this.results[0]));
            }
        }
    }
}
