namespace TelbeLio.Services.Sanita.Sogei.LER {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ListaEsentiRedditoSoapBinding", Namespace="http://ejbs")]
    public class ListaEsentiRedditoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback listaEsentiPerRedditoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ListaEsentiRedditoService() {
            this.Url = global::TelbeLio.Properties.Settings.Default.ListaEsentiRedditoURL;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public event listaEsentiPerRedditoCompletedEventHandler listaEsentiPerRedditoCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("listaEsentiPerReddito", RequestNamespace="http://ejbs", ResponseNamespace="http://ejbs", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("listaEsentiPerRedditoReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public ListaEsentiRedditoDTO listaEsentiPerReddito() {
            object[] results = this.Invoke("listaEsentiPerReddito", new object[0]);
            return ((ListaEsentiRedditoDTO)(results[0]));
        }
        
        /// <remarks/>
        public void listaEsentiPerRedditoAsync() {
            this.listaEsentiPerRedditoAsync(null);
        }
        
        /// <remarks/>
        public void listaEsentiPerRedditoAsync(object userState) {
            if ((this.listaEsentiPerRedditoOperationCompleted == null)) {
                this.listaEsentiPerRedditoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistaEsentiPerRedditoOperationCompleted);
            }
            this.InvokeAsync("listaEsentiPerReddito", new object[0], this.listaEsentiPerRedditoOperationCompleted, userState);
        }
        
        private void OnlistaEsentiPerRedditoOperationCompleted(object arg) {
            if ((this.listaEsentiPerRedditoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listaEsentiPerRedditoCompleted(this, new listaEsentiPerRedditoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
