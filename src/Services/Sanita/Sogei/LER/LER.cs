namespace TelbeLio.Services.Sanita.Sogei.LER {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void listaEsentiPerRedditoCompletedEventHandler(object sender, listaEsentiPerRedditoCompletedEventArgs e);
}
namespace TelbeLio.Services.Sanita.Sogei.LER {
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class listaEsentiPerRedditoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal listaEsentiPerRedditoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ListaEsentiRedditoDTO Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ListaEsentiRedditoDTO)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [XmlType(Namespace="http://dto.ejbs")]
    public partial class ListaEsentiRedditoDTO {
        [XmlArrayItem("esente", IsNullable=false)]
        public EsenteRedditoDTO[] esenti { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://dto.ejbs")]
    public partial class EsenteRedditoDTO {
        public string codiceFiscale { get; set; }
        public string cognome { get; set; }
        public string nome { get; set; }
        public string codiceEsenzione { get; set; }
        public DateTime dataInizio { get; set; }
        public DateTime dataScadenza { get; set; }
    }
}
