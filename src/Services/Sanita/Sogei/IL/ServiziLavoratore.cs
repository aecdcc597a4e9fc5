#pragma warning disable 1591

namespace TelbeLio.Services.Sanita.Sogei.IL {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="serviziLav_ws_v1SoapBinding", Namespace="http://ws.lav.mirsac.sanita.finanze.it")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(errore[]))]
    public partial class serviziLav_ws_v1SoapBindingService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback interrogazioneLavoratoreOperationCompleted;
        
        /// <remarks/>
        public event interrogazioneLavoratoreCompletedEventHandler interrogazioneLavoratoreCompleted;
        
        /// <remarks/>
        public serviziLav_ws_v1SoapBindingService() : this(null)
        {
        }

        public serviziLav_ws_v1SoapBindingService(String wsUrl)
        {
        	this.Url = wsUrl;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://interrogazionelav.ws.lav.mirsac.sanita.finanze.it", ResponseNamespace="http://interrogazionelav.ws.lav.mirsac.sanita.finanze.it", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ricevuta", Namespace="http://interrogazionelav.xsd.cert.mirsac.sanita.finanze.it")]
        public RicevutaLavoratore interrogazioneLavoratore([System.Xml.Serialization.XmlElementAttribute("interrogazioneLavoratoreRequest", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] interrogazioneLavoratore interrogazioneLavoratore) {
            object[] results = this.Invoke("interrogazioneLavoratore", new object[] {
                        interrogazioneLavoratore});
            return ((RicevutaLavoratore)(results[0]));
        }
        
        /// <remarks/>
        public void interrogazioneLavoratoreAsync(interrogazioneLavoratore interrogazioneLavoratore) {
            this.interrogazioneLavoratoreAsync(interrogazioneLavoratore, null);
        }
        
        /// <remarks/>
        public void interrogazioneLavoratoreAsync(interrogazioneLavoratore interrogazioneLavoratore, object userState) {
            if ((this.interrogazioneLavoratoreOperationCompleted == null)) {
                this.interrogazioneLavoratoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OninterrogazioneLavoratoreOperationCompleted);
            }
            this.InvokeAsync("interrogazioneLavoratore", new object[] {
                        interrogazioneLavoratore}, this.interrogazioneLavoratoreOperationCompleted, userState);
        }
        
        private void OninterrogazioneLavoratoreOperationCompleted(object arg) {
            if ((this.interrogazioneLavoratoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.interrogazioneLavoratoreCompleted(this, new interrogazioneLavoratoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void interrogazioneLavoratoreCompletedEventHandler(object sender, interrogazioneLavoratoreCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class interrogazioneLavoratoreCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal interrogazioneLavoratoreCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RicevutaLavoratore Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RicevutaLavoratore)(this.results[0]));
            }
        }
    }
}
