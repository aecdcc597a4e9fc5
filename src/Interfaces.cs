/*
 * Declares the COM contracts that client programs program against: request objects that carry a
 * doctor plus inputs, response objects that carry an outcome and errors, and two service
 * interfaces that turn each request into its response. Every request exposes Medico as read-only,
 * so callers fill the instance the implementation supplies. Collections are exposed as read-only
 * Array properties, and items are added through Aggiungi methods where one exists. Several entity
 * interfaces mirror field for field the web service types declared in the service namespaces.
 */
using System;
using System.Runtime.InteropServices;

using TelbeLio.Services;

namespace TelbeLio
{
	#region Interfaccia IRichiestaElencoAssistiti

	[ComVisible(true)]
	public interface IRichiestaElencoAssistiti
	{
		/// <summary>
		/// Read-only here and on every other request interface that has a Medico.
		/// </summary>
		Medico Medico { get; }
	}
	#endregion

	#region Interfaccia IRichiestaInvioRicette

	[ComVisible(true)]
	public interface IRichiestaInvioRicette
	{
		Medico Medico { get; }
		/// <summary>
		/// There is no setter, so AggiungiRicetta is the only way to add prescriptions to the
		/// request.
		/// </summary>
		Array Ricette { get; }
		string CartellaRicette { get; set; }
		void AggiungiRicetta(Ricetta ricetta);
	}
	#endregion

	#region Interfaccia IRichiestaEsitoInvioRicette

	[ComVisible(true)]
	public interface IRichiestaEsitoInvioRicette
	{
		Medico Medico { get; }
		/// <summary>
		/// These map to dataInizio, dataFine and protocolloSAC of
		/// visualizzaElencoStatoRicetteRequest.
		/// </summary>
		DateTime DataInizio { get; set; }
		DateTime DataFine { get; set; }
		string ProtocolloSAC { get; set; }
	}
	#endregion

	#region Interfaccia IMedico

	[ComVisible(true)]
	public interface IMedico
	{
		/// <summary>
		/// These are the doctor's identity and account fields; every request that exposes Medico
		/// carries one instance of this type.
		/// </summary>
		string CodiceFiscale { get; set; }
		string Utente { get; set; }
		string Password { get; set; }
		string PIN { get; set; }
		string CodiceASL { get; set; }
		string CodiceRegione { get; set; }
	}
	#endregion

	#region Interfaccia IResidenza

	[ComVisible(true)]
	public interface IResidenza
	{
		/// <summary>
		/// Used for both Domicilio and Reperibilita on the certificate requests and responses.
		/// </summary>
		string Indirizzo { get; set; }
		string CAP { get; set; }
		string Comune { get; set; }
		string Provincia { get; set; }
	}
	#endregion

	#region Interfaccia IPaziente

	[ComVisible(true)]
	public interface IPaziente
	{
		/// <summary>
		/// The members match one for one the fields of the assistito type returned by the patient
		/// list service, with names in Pascal case.
		/// </summary>
		string CodiceFiscale { get; set; }
		string Cognome { get; set; }
		string Nome { get; set; }
		string CodiceAsl { get; set; }
		string CodiceAslResidenza { get; set; }
		string CodiceAslResidenzaAnagrafeTributaria { get; set; }
		string CodiceRegione { get; set; }
		string CodiceRegioneResidenza { get; set; }
		string CodiceRegioneResidenzaAnagrafeTributaria { get; set; }
		string Provincia { get; set; }
		string StatoEstero { get; set; }
		DateTime DataNascita { get; set; }
		DateTime DataScadenzaTessera { get; set; }
		DateTime DataInizioAssistenza { get; set; }
		DateTime DataFineAssistenza { get; set; }
		DateTime DataFineAssistenzaSSN { get; set; }
		/// <summary>
		/// Read-only; it corresponds to assistito.esenzioni, whose items have the same three fields
		/// as IEsenzione.
		/// </summary>
		Array Esenzioni { get; }
	}
	#endregion

	#region Interfaccia IErrore

	[ComVisible(true)]
	public interface IErrore
	{
		/// <summary>
		/// Error entries returned in the Errori collections of the responses and of single
		/// prescriptions.
		/// </summary>
		string Codice { get; set; }
		string Descrizione { get; set; }
		string Sezione { get; set; }
	}
	#endregion

	#region Interfaccia IEsitoRicetta

	[ComVisible(true)]
	public interface IEsitoRicetta
	{
		/// <summary>
		/// The members match statoRicetta from the outcome service: data, protocolloSAC, ean1, ean2
		/// and errori.
		/// </summary>
		DateTime Data { get; set; }
		string ProtocolloSAC { get; set; }
		string EAN1 { get; set; }
		string EAN2 { get; set; }
		Array Errori { get; }
	}
	#endregion

	#region Interfaccia IRichiestaElencoRicettari

	[ComVisible(true)]
	public interface IRichiestaElencoRicettari
	{
		Medico Medico { get; }
		/// <summary>
		/// DataConsegna maps to dataConsegna of visualizzaElencoRicettariRequest.
		/// </summary>
		DateTime DataConsegna { get; set; }
	}
	#endregion

	#region Interfaccia IRicettario

	[ComVisible(true)]
	public interface IRicettario
	{
		/// <summary>
		/// The members match the six string fields of the ricettario type returned by the
		/// prescription pad service.
		/// </summary>
		string Anno { get; set; }
		string CodiceAsl { get; set; }
		string CodiceRegione { get; set; }
		string CodiceSpecializzazione { get; set; }
		string CodiceStruttura { get; set; }
		string Progressivo { get; set; }
	}
	#endregion

	#region Interfaccia IRichiestaEsentiReddito

	[ComVisible(true)]
	public interface IRichiestaEsentiReddito
	{
		Medico Medico { get; }
	}
	#endregion

	#region Interfaccia IRispostaRettificaCertificato

	[ComVisible(true)]
	public interface IRispostaRettificaCertificato
	{
		/// <summary>
		/// Errori below is typed object, unlike the Array used by the other responses; the
		/// implementation returns an Errore array built from its list.
		/// </summary>
		EsitoRichiesta Esito { get; set; }
		string IDCertificato { get; set; }
		DateTime DataRicezione { get; set; }
		CertificatoMalattia Certificato { get; set; }
		Paziente Paziente { get; set; }
		Residenza Domicilio { get; set; }
		string ReperibilitaCognome { get; set; }
		Residenza Reperibilita { get; set; }
		object Errori { get; }
	}
	#endregion

	#region Interfaccia IRichiestaRettificaCertificato

	[ComVisible(true)]
	public interface IRichiestaRettificaCertificato
	{
		/// <summary>
		/// Paziente can be replaced but Medico cannot, the same split used by the cancel and send
		/// certificate requests.
		/// </summary>
		Paziente Paziente { get; set; }
		Medico Medico { get; }
		string IDCertificato { get; set; }
		DateTime DataRicezione { get; set; }
		DateTime DataFine { get; set; }
	}
	#endregion

	#region Interfaccia ICertificatoMalattia

	[ComVisible(true)]
	public interface ICertificatoMalattia
	{
		DateTime DataInizio { get; set; }
		DateTime DataFine { get; set; }
		DateTime DataRilascio { get; set; }
		/// <summary>
		/// Diagnosi is read-only, so callers edit the instance the certificate already holds.
		/// </summary>
		Diagnosi Diagnosi { get; }
		TipoCertificatoMalattia Tipologia { get; set; }
		TipoVisita Visita { get; set; }
	}
	#endregion

	#region Interfaccia IDiagnosi

	[ComVisible(true)]
	public interface IDiagnosi
	{
		string Codice { get; set; }
		string Note { get; set; }
	}
	#endregion

	#region Interfaccia IEsenzione

	[ComVisible(true)]
	public interface IEsenzione
	{
		string Codice { get; set; }
		DateTime DataInizio { get; set; }
		DateTime DataScadenza { get; set; }
	}
	#endregion

	#region Interfaccia IRicetta

	[ComVisible(true)]
	public interface IRicetta
	{
		/// <summary>
		/// Paziente, Medico, Dettagli and Errori are read-only; detail lines can only be added
		/// through AggiungiDettaglio.
		/// </summary>
		DateTime Data { get; set; }
		Paziente Paziente { get; }
		Medico Medico { get; }
		Esenzione Esenzione { get; set; }
		Diagnosi Diagnosi { get; set; }
		TipoOperazione TipoOperazione { get; set; }
		PrioritaRichiesta PrioritaRichiesta { get; set; }
		IndicazionePrescrizione IndicazionePrescrizione { get; set; }
		TipoPrescrizione TipoPrescrizione { get; set; }
		TipoVisita TipoVisita { get; set; }
		int IDStudio { get; set; }
		int NumeroPezzi { get; set; }
		string Codice { get; set; }
		string Numero { get; set; }
		string TipoRichiesta { get; set; }
		string Note { get; set; }
		string CodiceRegionale { get; set; }
		string CodiceASL { get; set; }
		string SiglaProvincia { get; set; }
		string ProtocolloSAC { get; set; }
		string EAN1 { get; set; }
		string EAN2 { get; set; }
		bool Reddito { get; set; }
		bool StampaPC { get; set; }
		Array Dettagli { get; }
		Array Errori { get; }
		void AggiungiDettaglio(RicettaDettaglio dettaglio);
	}
	#endregion

	#region Interfaccia IRicettaDettaglio

	[ComVisible(true)]
	public interface IRicettaDettaglio
	{
		/// <summary>
		/// Quantita is an int, while the other three fields are free strings.
		/// </summary>
		string Codice { get; set; }
		string Descrizione { get; set; }
		string Nota { get; set; }
		int Quantita { get; set; }
	}
	#endregion

	#region Interfaccia IRichiestaAnnullamentoCertificato

	[ComVisible(true)]
	public interface IRichiestaAnnullamentoCertificato
	{
		/// <summary>
		/// A certificate is identified by IDCertificato and DataRicezione, the same pair that
		/// IRispostaInviaCertificato returns.
		/// </summary>
		Paziente Paziente { get; set; }
		Medico Medico { get; }
		string IDCertificato { get; set; }
		DateTime DataRicezione { get; set; }
	}
	#endregion

	#region Interfaccia IRichiestaInviaCertificato

	[ComVisible(true)]
	public interface IRichiestaInviaCertificato
	{
		/// <summary>
		/// Certificato is read-only, while Domicilio and Reperibilita take whole Residenza objects.
		/// </summary>
		Paziente Paziente { get; set; }
		Medico Medico { get; }
		CertificatoMalattia Certificato { get; }
		Residenza Domicilio { get; set; }
		string ReperibilitaCognome { get; set; }
		Residenza Reperibilita { get; set; }
	}
	#endregion

	#region Interfaccia IRispostaAnnullamentoCertificato

	[ComVisible(true)]
	public interface IRispostaAnnullamentoCertificato
	{
		EsitoRichiesta Esito { get; set; }
		string IDAnnullamento { get; set; }
		DateTime DataRicezione { get; set; }
		Array Errori { get; }
	}
	#endregion

	#region Interfaccia IRispostaElencoAssistiti

	[ComVisible(true)]
	public interface IRispostaElencoAssistiti
	{
		EsitoRichiesta Esito { get; set; }
		Array Pazienti { get; }
		Array Errori { get; }
	}
	#endregion

	#region Interfaccia IRispostaElencoRicettari

	[ComVisible(true)]
	public interface IRispostaElencoRicettari
	{
		EsitoRichiesta Esito { get; set; }
		Array Ricettari { get; }
		Array Errori { get; }
	}
	#endregion

	#region Interfaccia IRispostaEsentiReddito

	[ComVisible(true)]
	public interface IRispostaEsentiReddito
	{
		EsitoRichiesta Esito { get; set; }
		Array Pazienti { get; }
		Array Errori { get; }
	}
	#endregion

	#region Interfaccia IRispostaEsitoInvioRicette

	[ComVisible(true)]
	public interface IRispostaEsitoInvioRicette
	{
		EsitoRichiesta Esito { get; set; }
		Array Esiti { get; }
		Array Errori { get; }
	}
	#endregion

	#region Interfaccia IRispostaInviaCertificato

	[ComVisible(true)]
	public interface IRispostaInviaCertificato
	{
		EsitoRichiesta Esito { get; set; }
		string IDCertificato { get; set; }
		DateTime DataRicezione { get; set; }
		Array Errori { get; }
	}
	#endregion

	#region Interfaccia IRispostaInvioRicette

	[ComVisible(true)]
	public interface IRispostaInvioRicette
	{
		/// <summary>
		/// The attachment comes back as raw bytes with its name and size as an int; RicetteErrate
		/// lists the rejected prescriptions separately from the general Errori.
		/// </summary>
		string ProtocolloSAC { get; set; }
		DateTime Data { get; set; }
		string NomeAllegato { get; set; }
		int DimensioneAllegato { get; set; }
		byte[] Allegato { get; set; }
		EsitoRichiesta Esito { get; set; }
		Array Errori { get; }
		Array RicetteErrate { get; }
	}
	#endregion

	#region Interfaccia IServizi

	[ComVisible(true)]
	public interface IServizi
	{
		/// <summary>
		/// The three location strings configure validation and encryption for the calls below; each
		/// call takes one request object and returns its matching response.
		/// </summary>
		string ValidationLocation { get; set; }
		string EncryptionToolLocation { get; set; }
		string EncryptionKeyLocation { get; set; }
		RispostaElencoAssistiti ElencoAssistiti(RichiestaElencoAssistiti richiesta);
		RispostaElencoRicettari ElencoRicettari(RichiestaElencoRicettari richiesta);
		RispostaEsentiReddito ElencoEsentiReddito(RichiestaEsentiReddito richiesta);
		RispostaInvioRicette InviaRicette(RichiestaInvioRicette richiesta);
		RispostaEsitoInvioRicette VerificaRicette(RichiestaEsitoInvioRicette richiesta);
	}
	#endregion

	#region Interfaccia IServiziMalattia

	[ComVisible(true)]
	public interface IServiziMalattia
	{
		/// <summary>
		/// The certificate services carry the two encryption settings but have no
		/// ValidationLocation.
		/// </summary>
		string EncryptionToolLocation { get; set; }
		string EncryptionKeyLocation { get; set; }
		RispostaInviaCertificato InviaCertificato(RichiestaInviaCertificato richiesta);
		RispostaAnnullamentoCertificato AnnullaCertificato(RichiestaAnnullamentoCertificato richiesta);
		RispostaRettificaCertificato RettificaCertificato(RichiestaRettificaCertificato richiesta);
	}
	#endregion
}
