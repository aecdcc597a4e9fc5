/*
 * Defines the COM-visible data objects for correcting a sickness certificate, querying
 * prescription outcomes and describing a prescription pad. Each class has a fixed Guid and uses
 * ClassInterfaceType.None, so COM clients reach it only through its matching interface in
 * Interfaces.cs. Request constructors create Medico (and Paziente) up front, because Medico has no
 * setter and callers fill in the existing instance instead of replacing it. The response keeps its
 * errors in one list that outside code reads through a copied array and that code in this assembly
 * fills through an internal property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using TelbeLio.Services;
using TelbeLio.Services.Sanita.Sogei.MMG;
using TelbeLio.Services.Sanita.Sogei.IL;


namespace TelbeLio
{
	/// <summary>
	/// With ClassInterfaceType.None, a public member added here but not to
	/// IRichiestaRettificaCertificato is not visible to COM clients.
	/// </summary>
	[ComVisible(true), Guid("BC5CDCCE-D740-424d-8B72-8B632883D8EC")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RichiestaRettificaCertificato : IRichiestaRettificaCertificato
	{
		/// <summary>
		/// Both objects exist from construction, so a caller can set fields on Medico or Paziente
		/// straight away without a null check.
		/// </summary>
		public RichiestaRettificaCertificato()
		{
			_medico = new Medico();
			_paziente = new Paziente();
		}

		/// <summary>
		/// Unassigned DateTime fields keep DateTime.MinValue, so a date the caller never sets is
		/// sent as that value.
		/// </summary>
		private DateTime _DataRicezione;
		private DateTime _DataFine;
		private string _IDCertificato;

		/// <summary>
		/// Unlike Medico, Paziente has a setter and can be replaced or set to null; the null
		/// initializer is overwritten by the constructor.
		/// </summary>
		private Paziente _paziente = null;
		public Paziente Paziente
		{
			get
			{
				return _paziente;
			}
			set
			{
				_paziente = value;
			}
		}

		private Medico _medico = null;
		public Medico Medico
		{
			get
			{
				return _medico;
			}
		}

		public DateTime DataRicezione { get { return _DataRicezione; } set { _DataRicezione = value; } }
		public DateTime DataFine { get { return _DataFine;} set { _DataFine = value; } }
		public string IDCertificato { get { return _IDCertificato; } set { _IDCertificato = value; } }
	}
	
	[ComVisible(true), Guid("CDB6C3BC-64C1-4f12-8FFA-C981BDCC2152")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RispostaRettificaCertificato : IRispostaRettificaCertificato
	{
		/// <summary>
		/// Only the error list is created here; the object fields stay null, the dates stay
		/// DateTime.MinValue and Esito starts as OK (value 0) until it is set.
		/// </summary>
		public RispostaRettificaCertificato()
		{
			_errori = new List<Errore>();
		}

		private CertificatoMalattia _Certificato;
		private Paziente _Paziente;
		private Residenza _Domicilio;
		private string _ReperibilitaCognome;
		private Residenza _Reperibilita;
		private EsitoRichiesta _Esito;
		private string _IDCertificato;
		private DateTime _DataRicezione;
		/// <summary>
		/// Shared by Errori and ListaErrori; the constructor ensures it is never null.
		/// </summary>
		private List<Errore> _errori = null;

		public CertificatoMalattia Certificato { get { return _Certificato; } set { _Certificato = value; } }
		public Paziente Paziente { get { return _Paziente; } set { _Paziente = value; } }
		public Residenza Domicilio { get { return _Domicilio; } set { _Domicilio = value; } }
		public string ReperibilitaCognome { get { return _ReperibilitaCognome; } set { _ReperibilitaCognome = value; } }
		public Residenza Reperibilita { get { return _Reperibilita; } set { _Reperibilita = value; } }
		public EsitoRichiesta Esito { get { return _Esito; } set { _Esito = value; } }
		public string IDCertificato { get { return _IDCertificato; } set { _IDCertificato = value; } }
		public DateTime DataRicezione { get { return _DataRicezione; } set { _DataRicezione = value; } }

		/// <summary>
		/// Each read returns a new array built by ToArray, typed as object for COM; an empty list
		/// gives a zero-length array, and changing the returned array does not change the response.
		/// </summary>
		public object Errori
		{
			get
			{
				return _errori.ToArray();
			}
		}

		/// <summary>
		/// Returns the live list so code in this assembly can append errors that later show up in
		/// Errori.
		/// </summary>
		internal List<Errore> ListaErrori
		{
			get
			{
				return _errori;
			}
		}
	}

	[ComVisible(true), Guid("556B1F82-B4FA-43f4-9C92-E991244B8280")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RichiestaEsitoInvioRicette : IRichiestaEsitoInvioRicette
	{
		/// <summary>
		/// Medico is getter-only, so this instance is the one the request carries for its whole
		/// life.
		/// </summary>
		public RichiestaEsitoInvioRicette()
		{
			_medico = new Medico();
		}

		/// <summary>
		/// These three values become the dataInizio, dataFine and protocolloSAC inputs of the
		/// outcome query.
		/// </summary>
		private DateTime _DataInizio;
		private DateTime _DataFine;
		private string _ProtocolloSAC;

		private Medico _medico = null;
		public Medico Medico
		{
			get
			{
				return _medico;
			}
		}

		public DateTime DataInizio { get { return _DataInizio; } set { _DataInizio = value; } }
		public DateTime DataFine { get { return _DataFine; } set { _DataFine = value; } }
		public string ProtocolloSAC { get { return _ProtocolloSAC; } set { _ProtocolloSAC = value; } }
	}

	/// <summary>
	/// All six codes are kept as strings, Anno and Progressivo included, and each stays null until
	/// it is set.
	/// </summary>
	[ComVisible(true), Guid("21A347B6-DEB2-40ec-9AD2-3961B55F3344")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Ricettario : IRicettario
	{
		private string _Anno;
		private string _CodiceAsl;
		private string _CodiceRegione;
		private string _CodiceSpecializzazione;
		private string _CodiceStruttura;
		private string _Progressivo;

		public string Anno { get { return _Anno; } set { _Anno = value; } }
		public string CodiceAsl { get { return _CodiceAsl; } set { _CodiceAsl = value; } }
		public string CodiceRegione { get { return _CodiceRegione; } set { _CodiceRegione = value; } }
		public string CodiceSpecializzazione { get { return _CodiceSpecializzazione; } set { _CodiceSpecializzazione = value; } }
		public string CodiceStruttura { get { return _CodiceStruttura; } set { _CodiceStruttura = value; } }
		public string Progressivo { get { return _Progressivo; } set { _Progressivo = value; } }
	}
}
