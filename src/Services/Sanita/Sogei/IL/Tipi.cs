#pragma warning disable 1591

namespace TelbeLio.Services.Sanita.Sogei.IL {

    /// <remarks/>
    public partial class datiAnagrafici {
    }

    /// <remarks/>
    public partial class interrogazioneLavoratore {
    }
}
