/*
 * Holds the data objects passed across COM for the service calls: patients with exemptions,
 * sick-leave certificates with a diagnosis, prescriptions with detail lines, and a request and a
 * response type per call. Setters store values as given, with no validation. Every collection sits
 * in a private List<T> created by the constructor. A public Array property gives COM clients a
 * copy of it, while an internal List property gives code in the same assembly the live list to
 * fill. Nested objects behind read-only properties are also created by the constructor, so those
 * getters return an object on a fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TelbeLio
{
	/// <summary>
	/// The fixed Guid is the CLSID that COM clients register and create this class by, so changing
	/// it breaks existing registrations. ClassInterfaceType.None stops a class interface being
	/// generated, so COM clients reach the object through the interface it implements. Every class
	/// below uses the same pair of attributes in the same way.
	/// </summary>
	[ComVisible(true), Guid("8506B559-0CE8-489B-A865-619830730CB7")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Paziente : IPaziente
	{
		/// <summary>
		/// Creating the list here lets Esenzioni and ListaEsenzioni work on a new patient: with no
		/// exemptions, Esenzioni gives an empty array, not null.
		/// </summary>
		public Paziente()
		{
			_Esenzioni = new List<Esenzione>();
		}

		private string _CodiceFiscale;
		private string _Cognome;
		private string _Nome;
		private string _CodiceAsl;
		private string _CodiceAslResidenza;
		private string _CodiceAslResidenzaAnagrafeTributaria;
		private string _CodiceRegione;
		private string _CodiceRegioneResidenza;
		private string _CodiceRegioneResidenzaAnagrafeTributaria;
		private string _Provincia;
		private string _StatoEstero;
		/// <summary>
		/// A DateTime field that is never set keeps DateTime.MinValue, 1 January of year 1. Readers
		/// therefore cannot tell an unset date from that value. String fields left unset stay null.
		/// </summary>
		private DateTime _DataNascita;
		private DateTime _DataScadenzaTessera;
		private DateTime _DataInizioAssistenza;
		private DateTime _DataFineAssistenza;
		private DateTime _DataFineAssistenzaSSN;
		private List<Esenzione> _Esenzioni;

		public string CodiceFiscale { get { return _CodiceFiscale; } set { _CodiceFiscale = value; } }
		public string Cognome { get { return _Cognome; } set { _Cognome = value; } }
		public string Nome { get { return _Nome; } set { _Nome = value; } }
		public string CodiceAsl { get { return _CodiceAsl; } set { _CodiceAsl = value; } }
		public string CodiceAslResidenza { get { return _CodiceAslResidenza; } set { _CodiceAslResidenza = value; } }
		public string CodiceAslResidenzaAnagrafeTributaria { get { return _CodiceAslResidenzaAnagrafeTributaria; } set { _CodiceAslResidenzaAnagrafeTributaria = value; } }
		public string CodiceRegione { get { return _CodiceRegione; } set { _CodiceRegione = value; } }
		public string CodiceRegioneResidenza { get { return _CodiceRegioneResidenza; } set { _CodiceRegioneResidenza = value; } }
		public string CodiceRegioneResidenzaAnagrafeTributaria { get { return _CodiceRegioneResidenzaAnagrafeTributaria; } set { _CodiceRegioneResidenzaAnagrafeTributaria = value; } }
		public string Provincia { get { return _Provincia; } set { _Provincia = value; } }
		public string StatoEstero { get { return _StatoEstero; } set { _StatoEstero = value; } }
		public DateTime DataNascita { get { return _DataNascita; } set { _DataNascita = value; } }
		public DateTime DataScadenzaTessera { get { return _DataScadenzaTessera; } set { _DataScadenzaTessera = value; } }
		public DateTime DataInizioAssistenza { get { return _DataInizioAssistenza; } set { _DataInizioAssistenza = value; } }
		public DateTime DataFineAssistenza { get { return _DataFineAssistenza; } set { _DataFineAssistenza = value; } }
		public DateTime DataFineAssistenzaSSN { get { return _DataFineAssistenzaSSN; } set { _DataFineAssistenzaSSN = value; } }
		/// <summary>
		/// ToArray copies the list on every read, so COM gets a snapshot. With two exemptions, each
		/// read returns a new array of length 2. Replacing an element of that array leaves the
		/// patient unchanged, but changing the Codice of an Esenzione taken from it changes the
		/// patient's, because the elements are the same objects.
		/// </summary>
		public Array Esenzioni { get { return _Esenzioni.ToArray(); } }
		/// <summary>
		/// Gives code in the same assembly the live list: items added or removed here show up in
		/// the next read of Esenzioni.
		/// </summary>
		internal List<Esenzione> ListaEsenzioni { get { return _Esenzioni; } }
	}

	[ComVisible(true), Guid("96051601-4013-4CFB-AE5F-7A34283B2313")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Residenza : IResidenza
	{
		/// <summary>
		/// A new Residenza has all four values null, since there is no constructor. CAP and
		/// Provincia are plain strings and are not checked for length or format.
		/// </summary>
		private string _Indirizzo;
		private string _CAP;
		private string _Comune;
		private string _Provincia;

		public string Indirizzo { get { return _Indirizzo; } set { _Indirizzo = value; } }
		public string CAP { get { return _CAP; } set { _CAP = value; } }
		public string Comune { get { return _Comune; } set { _Comune = value; } }
		public string Provincia { get { return _Provincia; } set { _Provincia = value; } }
	}

	[ComVisible(true), Guid("6CF93384-F67A-4535-8B3E-71A0056945B1")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Errore : IErrore
	{
		/// <summary>
		/// Errore is the element type of every Errori list in these classes. Its three strings
		/// start null and are stored as given.
		/// </summary>
		private string _Codice;
		private string _Descrizione;
		private string _Sezione;

		public string Codice { get { return _Codice; } set { _Codice = value; } }
		public string Descrizione { get { return _Descrizione; } set { _Descrizione = value; } }
		public string Sezione { get { return _Sezione; } set { _Sezione = value; } }
	}

	[ComVisible(true), Guid("F520313B-2645-4991-B2DA-38D84297BDD6")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Esenzione : IEsenzione
	{
		private string _Codice;
		/// <summary>
		/// DataInizio and DataScadenza are not checked against each other, so a scadenza before the
		/// inizio is stored as is.
		/// </summary>
		private DateTime _DataInizio;
		private DateTime _DataScadenza;

		public string Codice { get { return _Codice; } set { _Codice = value; } }
		public DateTime DataInizio { get { return _DataInizio; } set { _DataInizio = value; } }
		public DateTime DataScadenza { get { return _DataScadenza; } set { _DataScadenza = value; } }
	}

	[ComVisible(true), Guid("E5648258-3CEB-4308-84AF-F56345E045A8")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Diagnosi : IDiagnosi
	{
		/// <summary>
		/// Every CertificatoMalattia owns one Diagnosi, created with it. A Ricetta has none until a
		/// caller assigns one.
		/// </summary>
		private string _Codice;
		private string _Note;

		public string Codice { get { return _Codice; } set { _Codice = value; } }
		public string Note { get { return _Note; } set { _Note = value; } }
	}

	[ComVisible(true), Guid("8FDC7593-8B8C-4945-931F-DC4D758E16B1")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CertificatoMalattia : ICertificatoMalattia
	{
		/// <summary>
		/// The diagnosis is created up front because the Diagnosi property has no setter. Callers
		/// fill Codice and Note on this instance instead of assigning a new one.
		/// </summary>
		public CertificatoMalattia()
		{
			_Diagnosi = new Diagnosi();
		}

		/// <summary>
		/// The three dates are not checked against each other. A DataFine earlier than DataInizio
		/// is kept as given.
		/// </summary>
		private DateTime _DataInizio;
		private DateTime _DataFine;
		private DateTime _DataRilascio;
		/// <summary>
		/// Enum fields left unset hold the value 0 of their enum type, whether or not the enum
		/// names a member with that value.
		/// </summary>
		private TipoCertificatoMalattia _Tipologia;
		private TipoVisita _Visita;
		private Diagnosi _Diagnosi;

		public DateTime DataInizio { get { return _DataInizio; } set { _DataInizio = value; } }
		public DateTime DataFine { get { return _DataFine; } set { _DataFine = value; } }
		public DateTime DataRilascio { get { return _DataRilascio; } set { _DataRilascio = value; } }
		public TipoCertificatoMalattia Tipologia { get { return _Tipologia; } set { _Tipologia = value; } }
		public TipoVisita Visita { get { return _Visita; } set { _Visita = value; } }
		public Diagnosi Diagnosi { get { return _Diagnosi; } }
	}

	[ComVisible(true), Guid("5A37116B-621B-4826-9436-20BD7EE6787B")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Ricetta : IRicetta
	{
		/// <summary>
		/// Paziente, Medico and both lists are created here, so their read-only properties never
		/// return null. Esenzione and Diagnosi are not created and stay null until a caller assigns
		/// them.
		/// </summary>
		public Ricetta()
		{
			_Paziente = new Paziente();
			_Medico = new Medico();
			_Dettagli = new List<RicettaDettaglio>();
			_Errori = new List<Errore>();
		}

		private DateTime _Data;
		private Esenzione _Esenzione;
		private Diagnosi _Diagnosi;
		private TipoOperazione _TipoOperazione;
		private PrioritaRichiesta _PrioritaRichiesta;
		private IndicazionePrescrizione _IndicazionePrescrizione;
		private TipoPrescrizione _TipoPrescrizione;
		private TipoVisita _TipoVisita;
		/// <summary>
		/// IDStudio and NumeroPezzi start at 0 and accept any int, negative values included.
		/// </summary>
		private int _IDStudio;
		private int _NumeroPezzi;
		private string _Codice;
		private string _Numero;
		private string _TipoRichiesta;
		private string _Note;
		private string _CodiceRegionale;
		private string _CodiceASL;
		private string _SiglaProvincia;
		private string _ProtocolloSAC;
		private string _EAN1;
		private string _EAN2;
		/// <summary>
		/// Both flags start false.
		/// </summary>
		private bool _Reddito;
		private bool _StampaPC;
		private Paziente _Paziente;
		private Medico _Medico;
		private List<RicettaDettaglio> _Dettagli;
		private List<Errore> _Errori;

		public DateTime Data { get { return _Data; } set { _Data = value; } }
		public Esenzione Esenzione { get { return _Esenzione; } set { _Esenzione = value; } }
		public Diagnosi Diagnosi { get { return _Diagnosi; } set { _Diagnosi = value; } }
		public TipoOperazione TipoOperazione { get { return _TipoOperazione; } set { _TipoOperazione = value; } }
		public PrioritaRichiesta PrioritaRichiesta { get { return _PrioritaRichiesta; } set { _PrioritaRichiesta = value; } }
		public IndicazionePrescrizione IndicazionePrescrizione { get { return _IndicazionePrescrizione; } set { _IndicazionePrescrizione = value; } }
		public TipoPrescrizione TipoPrescrizione { get { return _TipoPrescrizione; } set { _TipoPrescrizione = value; } }
		public TipoVisita TipoVisita { get { return _TipoVisita; } set { _TipoVisita = value; } }
		public int IDStudio { get { return _IDStudio; } set { _IDStudio = value; } }
		public int NumeroPezzi { get { return _NumeroPezzi; } set { _NumeroPezzi = value; } }
		public string Codice { get { return _Codice; } set { _Codice = value; } }
		public string Numero { get { return _Numero; } set { _Numero = value; } }
		public string TipoRichiesta { get { return _TipoRichiesta; } set { _TipoRichiesta = value; } }
		public string Note { get { return _Note; } set { _Note = value; } }
		public string CodiceRegionale { get { return _CodiceRegionale; } set { _CodiceRegionale = value; } }
		public string CodiceASL { get { return _CodiceASL; } set { _CodiceASL = value; } }
		public string SiglaProvincia { get { return _SiglaProvincia; } set { _SiglaProvincia = value; } }
		public string ProtocolloSAC { get { return _ProtocolloSAC; } set { _ProtocolloSAC = value; } }
		public string EAN1 { get { return _EAN1; } set { _EAN1 = value; } }
		public string EAN2 { get { return _EAN2; } set { _EAN2 = value; } }
		public bool Reddito { get { return _Reddito; } set { _Reddito = value; } }
		public bool StampaPC { get { return _StampaPC; } set { _StampaPC = value; } }
		/// <summary>
		/// This property is read-only, so the same Paziente lives as long as the Ricetta. Callers
		/// fill it in place through its own setters.
		/// </summary>
		public Paziente Paziente { get { return _Paziente; } }
		public Medico Medico { get { return _Medico; } }
		/// <summary>
		/// Works like Paziente.Esenzioni: each read builds a new array. A loop that reads Dettagli
		/// on every pass copies the list each time, so read it once and keep the array.
		/// </summary>
		public Array Dettagli { get { return _Dettagli.ToArray(); } }
		internal List<RicettaDettaglio> ListaDettagli { get { return _Dettagli; } }
		/// <summary>
		/// No public member adds to this list. Only code in the same assembly fills it, through
		/// ListaErrori.
		/// </summary>
		public Array Errori { get { return _Errori.ToArray(); } }
		internal List<Errore> ListaErrori { get { return _Errori; } }

		/// <summary>
		/// Appends with no check. A null is stored as a null element, and passing the same
		/// RicettaDettaglio twice lists it twice: two calls with one detail give a Dettagli array
		/// of length 2 holding that object twice.
		/// </summary>
		public void AggiungiDettaglio(RicettaDettaglio dettaglio)
		{
			_Dettagli.Add(dettaglio);
		}
	}

	[ComVisible(true), Guid("1713FF2B-F282-4F8A-B062-EEFFFF2F9BB4")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RicettaDettaglio : IRicettaDettaglio
	{
		private string _Codice;
		private string _Descrizione;
		private string _Nota;
		/// <summary>
		/// Quantita starts at 0 and accepts any int.
		/// </summary>
		private int _Quantita;

		public string Codice { get { return _Codice; } set { _Codice = value; } }
		public string Descrizione { get { return _Descrizione; } set { _Descrizione = value; } }
		public string Nota { get { return _Nota; } set { _Nota = value; } }
		public int Quantita { get { return _Quantita; } set { _Quantita = value; } }
	}

	[ComVisible(true), Guid("0A2D0A8A-B5D4-4024-B839-D258F015B2D0")]
	[ClassInterface(ClassInterfaceType.None)]
	public class EsitoRicetta : IEsitoRicetta
	{
		/// <summary>
		/// Starting with an empty list makes Errori return an empty array, not null, for an outcome
		/// that has no errors.
		/// </summary>
		public EsitoRicetta()
		{
			_Errori = new List<Errore>();
		}

		/// <summary>
		/// These values repeat the same-named members of Ricetta but are separate fields. Nothing
		/// in this class links an EsitoRicetta to the Ricetta it belongs to.
		/// </summary>
		private DateTime _Data;
		private string _ProtocolloSAC;
		private string _EAN1;
		private string _EAN2;
		private List<Errore> _Errori;

		public DateTime Data { get { return _Data; } set { _Data = value; } }
		public string ProtocolloSAC { get { return _ProtocolloSAC; } set { _ProtocolloSAC = value; } }
		public string EAN1 { get { return _EAN1; } set { _EAN1 = value; } }
		public string EAN2 { get { return _EAN2; } set { _EAN2 = value; } }
		public Array Errori { get { return _Errori.ToArray(); } }
		internal List<Errore> ListaErrori { get { return _Errori; } }
	}

	[ComVisible(true), Guid("0C6A2EE2-85F9-45FE-B595-FC4A78D1A0DE")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RichiestaElencoAssistiti : IRichiestaElencoAssistiti
	{
		/// <summary>
		/// Each request that carries a doctor creates its own Medico, and the property has no
		/// setter. Filling one request's Medico therefore never affects another request.
		/// </summary>
		public RichiestaElencoAssistiti()
		{
			_Medico = new Medico();
		}

		private Medico _Medico;

		public Medico Medico { get { return _Medico; } }
	}

	[ComVisible(true), Guid("11614315-3E7D-40CE-A520-6B39D453D4E7")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RichiestaElencoRicettari : IRichiestaElencoRicettari
	{
		public RichiestaElencoRicettari()
		{
			_Medico = new Medico();
		}

		private DateTime _DataConsegna;
		private Medico _Medico;

		/// <summary>
		/// A DataConsegna that is never set stays DateTime.MinValue.
		/// </summary>
		public DateTime DataConsegna { get { return _DataConsegna; } set { _DataConsegna = value; } }
		public Medico Medico { get { return _Medico; } }
	}

	[ComVisible(true), Guid("1F8F7D37-73F8-40F5-89A0-14ED725B63F9")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RichiestaEsentiReddito : IRichiestaEsentiReddito
	{
		public RichiestaEsentiReddito()
		{
			_Medico = new Medico();
		}

		private Medico _Medico;

		public Medico Medico { get { return _Medico; } }
	}

	[ComVisible(true), Guid("DA506AF0-3476-4257-94E4-4501266811EA")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RichiestaInvioRicette : IRichiestaInvioRicette
	{
		public RichiestaInvioRicette()
		{
			// Medico and the prescription list are created here, so Medico and Ricette work on a
			// new request, and Ricette is empty until AggiungiRicetta is called.
			_Medico = new Medico();
			_Ricette = new List<Ricetta>();
		}

		private string _CartellaRicette;
		private Medico _Medico;
		private List<Ricetta> _Ricette;

		public string CartellaRicette { get { return _CartellaRicette; } set { _CartellaRicette = value; } }
		public Medico Medico { get { return _Medico; } }
		/// <summary>
		/// Same snapshot rule as the other Array properties: reading Ricette copies the list, and
		/// the returned array cannot add prescriptions to the request.
		/// </summary>
		public Array Ricette { get { return _Ricette.ToArray(); } }
		internal List<Ricetta> ListaRicette { get { return _Ricette; } }

		/// <summary>
		/// Appends without checking for null or duplicates. The same Ricetta added twice appears
		/// twice in Ricette and in ListaRicette.
		/// </summary>
		public void AggiungiRicetta(Ricetta ricetta)
		{
			_Ricette.Add(ricetta);
		}
	}

	[ComVisible(true), Guid("7FB5F85C-D46D-4EC4-B991-2992A78B3197")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RichiestaAnnullamentoCertificato : IRichiestaAnnullamentoCertificato
	{
		/// <summary>
		/// Both objects are created up front. Medico cannot be replaced, while Paziente, which has
		/// a setter, can.
		/// </summary>
		public RichiestaAnnullamentoCertificato()
		{
			_Medico = new Medico();
			_Paziente = new Paziente();
		}

		private string _IDCertificato;
		private DateTime _DataRicezione;
		private Medico _Medico;
		private Paziente _Paziente;

		public string IDCertificato { get { return _IDCertificato; } set { _IDCertificato = value; } }
		public DateTime DataRicezione { get { return _DataRicezione; } set { _DataRicezione = value; } }
		/// <summary>
		/// Unlike Medico, the patient can be replaced, even with null. After construction it is an
		/// empty Paziente, but it may be null later.
		/// </summary>
		public Paziente Paziente { get { return _Paziente; } set { _Paziente = value; } }
		public Medico Medico { get { return _Medico; } }
	}

	[ComVisible(true), Guid("F903E228-8275-4DDB-BCAF-CE462BE83C31")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RichiestaInviaCertificato : IRichiestaInviaCertificato
	{
		public RichiestaInviaCertificato()
		{
			_Medico = new Medico();
			_Certificato = new CertificatoMalattia();
			_Paziente = new Paziente();
		}

		/// <summary>
		/// Domicilio and Reperibilita are not created by the constructor. They stay null until a
		/// caller assigns them, unlike Medico, Certificato and Paziente.
		/// </summary>
		private Residenza _Domicilio;
		private string _ReperibilitaCognome;
		private Residenza _Reperibilita;
		private Medico _Medico;
		private CertificatoMalattia _Certificato;
		private Paziente _Paziente;

		public Residenza Domicilio { get { return _Domicilio; } set { _Domicilio = value; } }
		public string ReperibilitaCognome { get { return _ReperibilitaCognome; } set { _ReperibilitaCognome = value; } }
		public Residenza Reperibilita { get { return _Reperibilita; } set { _Reperibilita = value; } }
		public Paziente Paziente { get { return _Paziente; } set { _Paziente = value; } }
		public Medico Medico { get { return _Medico; } }
		public CertificatoMalattia Certificato { get { return _Certificato; } }
	}

	[ComVisible(true), Guid("BE91944D-D980-4185-BC6B-289561EFA3BF")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RispostaAnnullamentoCertificato : IRispostaAnnullamentoCertificato
	{
		public RispostaAnnullamentoCertificato()
		{
			// Every response type creates its error list in its constructor. Errori is therefore
			// an empty array, not null, when no errors were recorded.
			_Errori = new List<Errore>();
		}

		private EsitoRichiesta _Esito;
		private string _IDAnnullamento;
		private DateTime _DataRicezione;
		private List<Errore> _Errori;

		/// <summary>
		/// Esito holds the value 0 of EsitoRichiesta until set. The value is not derived from
		/// whether ListaErrori has entries, so the two are kept in step only by whoever fills the
		/// response.
		/// </summary>
		public EsitoRichiesta Esito { get { return _Esito; } set { _Esito = value; } }
		public string IDAnnullamento { get { return _IDAnnullamento; } set { _IDAnnullamento = value; } }
		public DateTime DataRicezione { get { return _DataRicezione; } set { _DataRicezione = value; } }
		public Array Errori { get { return _Errori.ToArray(); } }
		internal List<Errore> ListaErrori { get { return _Errori; } }
	}

	[ComVisible(true), Guid("DF07256C-9F02-4583-A27F-7F31A728C7FD")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RispostaInviaCertificato : IRispostaInviaCertificato
	{
		public RispostaInviaCertificato()
		{
			_Errori = new List<Errore>();
		}

		private EsitoRichiesta _Esito;
		private string _IDCertificato;
		private DateTime _DataRicezione;
		private List<Errore> _Errori;

		public EsitoRichiesta Esito { get { return _Esito; } set { _Esito = value; } }
		public string IDCertificato { get { return _IDCertificato; } set { _IDCertificato = value; } }
		public DateTime DataRicezione { get { return _DataRicezione; } set { _DataRicezione = value; } }
		public Array Errori { get { return _Errori.ToArray(); } }
		internal List<Errore> ListaErrori { get { return _Errori; } }
	}

	[ComVisible(true), Guid("A1D093BF-A4B1-4AAC-A040-9D50777495EA")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RispostaElencoAssistiti : IRispostaElencoAssistiti
	{
		public RispostaElencoAssistiti()
		{
			// The patient list and the error list are separate and both start empty. A response
			// can carry patients and errors at the same time.
			_Pazienti = new List<Paziente>();
			_Errori = new List<Errore>();
		}

		private EsitoRichiesta _Esito;
		private List<Paziente> _Pazienti;
		private List<Errore> _Errori;

		public EsitoRichiesta Esito { get { return _Esito; } set { _Esito = value; } }
		public Array Pazienti { get { return _Pazienti.ToArray(); } }
		internal List<Paziente> ListaPazienti { get { return _Pazienti; } }
		public Array Errori { get { return _Errori.ToArray(); } }
		internal List<Errore> ListaErrori { get { return _Errori; } }
	}

	[ComVisible(true), Guid("9C4E0CC3-C2E9-4A38-AA98-4FCA2154ED77")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RispostaElencoRicettari : IRispostaElencoRicettari
	{
		public RispostaElencoRicettari()
		{
			// Ricettario items reach this list only through ListaRicettari. COM clients get a copy
			// of it through Ricettari.
			_Ricettari = new List<Ricettario>();
			_Errori = new List<Errore>();
		}

		private EsitoRichiesta _Esito;
		private List<Ricettario> _Ricettari;
		private List<Errore> _Errori;

		public EsitoRichiesta Esito { get { return _Esito; } set { _Esito = value; } }
		public Array Ricettari { get { return _Ricettari.ToArray(); } }
		internal List<Ricettario> ListaRicettari { get { return _Ricettari; } }
		public Array Errori { get { return _Errori.ToArray(); } }
		internal List<Errore> ListaErrori { get { return _Errori; } }
	}

	[ComVisible(true), Guid("BA545FE9-59AD-48B6-ADAD-2F45A513B1DE")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RispostaEsentiReddito : IRispostaEsentiReddito
	{
		public RispostaEsentiReddito()
		{
			// Built like RispostaElencoAssistiti: two independent lists, created empty here and
			// filled through the internal properties.
			_Pazienti = new List<Paziente>();
			_Errori = new List<Errore>();
		}

		private EsitoRichiesta _Esito;
		private List<Paziente> _Pazienti;
		private List<Errore> _Errori;

		public EsitoRichiesta Esito { get { return _Esito; } set { _Esito = value; } }
		public Array Pazienti { get { return _Pazienti.ToArray(); } }
		internal List<Paziente> ListaPazienti { get { return _Pazienti; } }
		public Array Errori { get { return _Errori.ToArray(); } }
		internal List<Errore> ListaErrori { get { return _Errori; } }
	}

	[ComVisible(true), Guid("2843C674-9AD8-45BB-BC2F-59185F2BB7C5")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RispostaEsitoInvioRicette : IRispostaEsitoInvioRicette
	{
		public RispostaEsitoInvioRicette()
		{
			// Each EsitoRicetta in this list carries its own error list, separate from the
			// response-level Errori below.
			_Esiti = new List<EsitoRicetta>();
			_Errori = new List<Errore>();
		}

		private EsitoRichiesta _Esito;
		private List<EsitoRicetta> _Esiti;
		private List<Errore> _Errori;

		public EsitoRichiesta Esito { get { return _Esito; } set { _Esito = value; } }
		public Array Esiti { get { return _Esiti.ToArray(); } }
		internal List<EsitoRicetta> ListaEsiti { get { return _Esiti; } }
		public Array Errori { get { return _Errori.ToArray(); } }
		internal List<Errore> ListaErrori { get { return _Errori; } }
	}

	[ComVisible(true), Guid("CAF938FD-27D4-4B8A-A42C-0D91DC500D43")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RispostaInvioRicette : IRispostaInvioRicette
	{
		public RispostaInvioRicette()
		{
			_Errori = new List<Errore>();
			// RicetteErrate holds whole Ricetta objects, so a reader gets back every field of each
			// prescription it lists.
			_RicetteErrate = new List<Ricetta>();
		}

		private string _ProtocolloSAC;
		private DateTime _Data;
		private string _NomeAllegato;
		/// <summary>
		/// DimensioneAllegato is stored separately and is not derived from Allegato. It matches
		/// Allegato.Length only if whoever fills the response sets both.
		/// </summary>
		private int _DimensioneAllegato;
		private byte[] _Allegato;
		private EsitoRichiesta _Esito;
		private List<Errore> _Errori;
		private List<Ricetta> _RicetteErrate;

		public string ProtocolloSAC { get { return _ProtocolloSAC; } set { _ProtocolloSAC = value; } }
		public DateTime Data { get { return _Data; } set { _Data = value; } }
		public string NomeAllegato { get { return _NomeAllegato; } set { _NomeAllegato = value; } }
		public int DimensioneAllegato { get { return _DimensioneAllegato; } set { _DimensioneAllegato = value; } }
		/// <summary>
		/// The getter returns the stored array itself, not a copy, so a caller writing into it
		/// changes this response's attachment. Allegato is null until it is set, unlike the
		/// list-backed properties.
		/// </summary>
		public byte[] Allegato { get { return _Allegato; } set { _Allegato = value; } }
		public EsitoRichiesta Esito { get { return _Esito; } set { _Esito = value; } }
		public Array Errori { get { return _Errori.ToArray(); } }
		internal List<Errore> ListaErrori { get { return _Errori; } }
		public Array RicetteErrate { get { return _RicetteErrate.ToArray(); } }
		internal List<Ricetta> ListaRicetteErrate { get { return _RicetteErrate; } }
	}
}
