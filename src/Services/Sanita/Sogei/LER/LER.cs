namespace TelbeLio.Services.Sanita.Sogei.LER {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void listaEsentiPerRedditoCompletedEventHandler(object sender, listaEsentiPerRedditoCompletedEventArgs e);
}
