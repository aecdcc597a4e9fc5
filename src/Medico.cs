/*
 * Holds six string values (user, password, PIN and three codes) for a COM client. Each property
 * reads or writes its own private field with no checks, so null or empty values are stored and
 * returned unchanged, and no order of calls is needed.
 */
using System.Runtime.InteropServices;

namespace TelbeLio
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach these
    /// members only through IMedico. The fixed Guid keeps the CLSID the same at every registration.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A4E328E9-EC94-4521-87D5-613C30F3E449")]
    [ComVisible(true)]
    public class Medico : IMedico
    {
        private string utente;
        /// <summary>
        /// Password and PIN are kept as plain strings and the getters return them as given.
        /// </summary>
        private string password;
        private string pin;
        private string codiceFiscale;
        private string codiceASL;
        private string codiceRegione;
        public string Utente
        {
            get
            {
                return this.utente;
            }
            set
            {
                this.utente = value;
            }
        }
        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }
        public string PIN
        {
            get
            {
                return this.pin;
            }
            set
            {
                this.pin = value;
            }
        }
        public string CodiceFiscale
        {
            get
            {
                return this.codiceFiscale;
            }
            set
            {
                this.codiceFiscale = value;
            }
        }
        public string CodiceASL
        {
            get
            {
                return this.codiceASL;
            }
            set
            {
                this.codiceASL = value;
            }
        }
        public string CodiceRegione
        {
            get
            {
                return this.codiceRegione;
            }
            set
            {
                this.codiceRegione = value;
            }
        }
    }
}
