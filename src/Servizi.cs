/*
 * COM-visible gateway to the assistiti, ricettari and ricette services. Each public method reads
 * the key bytes through LeggiChiave and builds a BustaTS whose PIN is encrypted by an internal
 * ServiziMalattia. It then makes one call, on a WCF channel from Canale or on an ASMX client for
 * the income-exemption list, and copies the reply into the library's types. Any exception raised
 * during the call or the mapping comes back as Esito Fallita with one Errore; the key read and the
 * request building come before the try, so failures there reach the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

using TelbeLio.Services.Sanita.Sogei;
using EA = TelbeLio.Services.Sanita.Sogei.EA;
using EAER = TelbeLio.Services.Sanita.Sogei.EAER;
using ER = TelbeLio.Services.Sanita.Sogei.ER;
using LER = TelbeLio.Services.Sanita.Sogei.LER;
using MMG = TelbeLio.Services.Sanita.Sogei.MMG;

namespace TelbeLio
{
	/// <summary>
	/// Classe per l'accesso ai servizi del Sistema TS per assistiti, ricettari e ricette.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("A0DC0B6C-FB05-4DFB-9388-013BE9780AB6")]
	[ComVisible(true)]
	public class Servizi : IServizi
	{
		// The key file and the encryption tool are handled by ServiziMalattia.
		private ServiziMalattia _malattia = new ServiziMalattia();
		private string _ValidationLocation;

		public string ValidationLocation { get { return _ValidationLocation; } set { _ValidationLocation = value; } }
		/// <summary>
		/// Forwarded to the internal ServiziMalattia, which loads the key and runs the encryption;
		/// setting these changes that instance only.
		/// </summary>
		public string EncryptionToolLocation { get { return _malattia.EncryptionToolLocation; } set { _malattia.EncryptionToolLocation = value; } }
		public string EncryptionKeyLocation { get { return _malattia.EncryptionKeyLocation; } set { _malattia.EncryptionKeyLocation = value; } }

		/// <summary>
		/// Returns the key bytes loaded by ServiziMalattia; null turns into a COMException naming
		/// the configured path. Every public method calls this before its try, so the exception is
		/// not folded into a Fallita reply.
		/// </summary>
		private byte[] LeggiChiave()
		{
			byte[] keydata = _malattia.EncryptionKeyData;
			if (keydata == null) throw new System.Runtime.InteropServices.COMException(string.Format("Non è stato possibile trovare il certificato nel percorso '{0}'.", this.EncryptionKeyLocation));
			return keydata;
		}

		/// <summary>
		/// Only the PIN is encrypted, with the key bytes passed in; the fiscal code and the region
		/// and ASL codes go as given.
		/// </summary>
		private BustaTS Busta(Medico medico, byte[] keydata)
		{
			return new BustaTS() { codiceFiscaleMedico = medico.CodiceFiscale, pincode = _malattia.Encrypt(medico.PIN, keydata), codiceRegione = medico.CodiceRegione, codiceAsl = medico.CodiceASL };
		}

		/// <summary>
		/// Endpoint and binding come from the host's configuration, under the contract's ConfigurationName.
		/// </summary>
		private static ChannelFactory<T> Canale<T>(Medico medico)
		{
			// Username and password must be set on the factory before CreateChannel opens it;
			// callers build one factory per call and dispose of it with using.
			ChannelFactory<T> factory = new ChannelFactory<T>("*");
			factory.Credentials.UserName.UserName = medico.Utente;
			factory.Credentials.UserName.Password = medico.Password;
			return factory;
		}

		/// <summary>
		/// Turns a missing array into an empty one, so the foreach loops and Length work: a reply
		/// with no ricetteErrate gives zero passes.
		/// </summary>
		private static T[] Elenco<T>(T[] elementi)
		{
			return elementi ?? new T[0];
		}

		private static Errore ErroreDa(errore err)
		{
			return new Errore() { Codice = err.tipoErrore, Descrizione = err.descrizione, Sezione = err.sezioneErrata };
		}

		/// <summary>
		/// Codice is the exception's type name, Descrizione its message and Sezione its stack
		/// trace.
		/// </summary>
		private static Errore ErroreDa(Exception ex)
		{
			return new Errore() { Codice = ex.GetType().Name, Descrizione = ex.Message, Sezione = ex.StackTrace };
		}

		public RispostaElencoAssistiti ElencoAssistiti(RichiestaElencoAssistiti richiesta)
		{
			RispostaElencoAssistiti risposta = new RispostaElencoAssistiti();
			byte[] keydata = LeggiChiave();
			EA.visualizzaElencoAssistitiRequest request = new EA.visualizzaElencoAssistitiRequest() { busta = Busta(richiesta.Medico, keydata) };
			try
			{
				using (ChannelFactory<EA.ElencoAssistiti> factory = Canale<EA.ElencoAssistiti>(richiesta.Medico))
				{
					EA.visualizzaElencoAssistitiResponse response = factory.CreateChannel().visualizzaElencoAssistiti(request);
					// OK is set before the mapping; if the mapping throws, the catch sets Fallita,
					// and any entries already added stay in the lists.
					risposta.Esito = EsitoRichiesta.OK;
					foreach (EA.assistito a in Elenco(response.visualizzaElencoAssistitiReturn))
					{
						Paziente paziente = new Paziente() { CodiceFiscale = a.codiceFiscale, Cognome = a.cognome, Nome = a.nome, CodiceAsl = a.codiceAsl, CodiceAslResidenza = a.codiceAslResidenza, CodiceAslResidenzaAnagrafeTributaria = a.codiceAslResidenzaAnagrafeTributaria, CodiceRegione = a.codiceRegione, CodiceRegioneResidenza = a.codiceRegioneResidenza, CodiceRegioneResidenzaAnagrafeTributaria = a.codiceRegioneResidenzaAnagrafeTributaria, Provincia = a.provincia, StatoEstero = a.statoEstero, DataNascita = a.dataNascita, DataScadenzaTessera = a.dataScadenzaTessera, DataInizioAssistenza = a.dataInizioAssistenza, DataFineAssistenza = a.dataFineAssistenza, DataFineAssistenzaSSN = a.dataFineAssistenzaSSN };
						// Each exemption in the reply becomes one Esenzione on the patient.
						foreach (EA.esenzione e in Elenco(a.esenzioni))
							paziente.ListaEsenzioni.Add(new Esenzione() { Codice = e.codice, DataInizio = e.dataInizio, DataScadenza = e.dataScadenza });
						risposta.ListaPazienti.Add(paziente);
					}
				}
			}
			catch (Exception ex)
			{
				risposta.Esito = EsitoRichiesta.Fallita;
				risposta.ListaErrori.Add(ErroreDa(ex));
			}
			return risposta;
		}

		public RispostaElencoRicettari ElencoRicettari(RichiestaElencoRicettari richiesta)
		{
			RispostaElencoRicettari risposta = new RispostaElencoRicettari();
			byte[] keydata = LeggiChiave();
			ER.visualizzaElencoRicettariRequest request = new ER.visualizzaElencoRicettariRequest() { busta = Busta(richiesta.Medico, keydata), dataConsegna = richiesta.DataConsegna };
			try
			{
				using (ChannelFactory<ER.ElencoRicettari> factory = Canale<ER.ElencoRicettari>(richiesta.Medico))
				{
					ER.visualizzaElencoRicettariResponse response = factory.CreateChannel().visualizzaElencoRicettari(request);
					risposta.Esito = EsitoRichiesta.OK;
					foreach (ER.ricettario r in Elenco(response.visualizzaElencoRicettariReturn))
						risposta.ListaRicettari.Add(new Ricettario() { Anno = r.anno, CodiceAsl = r.codiceAsl, CodiceRegione = r.codiceRegione, CodiceSpecializzazione = r.codiceSpecializzazione, CodiceStruttura = r.codiceStruttura, Progressivo = r.progressivo });
				}
			}
			catch (Exception ex)
			{
				risposta.Esito = EsitoRichiesta.Fallita;
				risposta.ListaErrori.Add(ErroreDa(ex));
			}
			return risposta;
		}

		public RispostaEsentiReddito ElencoEsentiReddito(RichiestaEsentiReddito richiesta)
		{
			RispostaEsentiReddito risposta = new RispostaEsentiReddito();
			byte[] keydata = LeggiChiave();
			try
			{
				// This service is reached through an ASMX-style client, not a WCF channel: basic
				// credentials with PreAuthenticate, plus a client certificate built from the same
				// key bytes used for encryption.
				using (LER.ListaEsentiRedditoService ws = new LER.ListaEsentiRedditoService())
				{
					ws.PreAuthenticate = true;
					ws.Credentials = new System.Net.NetworkCredential(richiesta.Medico.Utente, richiesta.Medico.Password);
					ws.ClientCertificates.Add(new System.Security.Cryptography.X509Certificates.X509Certificate(keydata));
					LER.ListaEsentiRedditoDTO response = ws.listaEsentiPerReddito();
					risposta.Esito = EsitoRichiesta.OK;
					foreach (LER.EsenteRedditoDTO e in Elenco(response.esenti))
					{
						Paziente paziente = new Paziente() { CodiceFiscale = e.codiceFiscale, Cognome = e.cognome, Nome = e.nome };
						// Each exempt entry gives one Paziente holding exactly one Esenzione.
						paziente.ListaEsenzioni.Add(new Esenzione() { Codice = e.codiceEsenzione, DataInizio = e.dataInizio, DataScadenza = e.dataScadenza });
						risposta.ListaPazienti.Add(paziente);
					}
				}
			}
			catch (Exception ex)
			{
				risposta.Esito = EsitoRichiesta.Fallita;
				risposta.ListaErrori.Add(ErroreDa(ex));
			}
			return risposta;
		}

		public RispostaInvioRicette InviaRicette(RichiestaInvioRicette richiesta)
		{
			RispostaInvioRicette risposta = new RispostaInvioRicette();
			byte[] keydata = LeggiChiave();
			MMG.invioRicetteRequest request = new MMG.invioRicetteRequest() { busta = Busta(richiesta.Medico, keydata) };
			// The conversion runs before the try, so an encryption error propagates. Each
			// assistito fiscal code is encrypted on its own, and exemption and diagnosis fields
			// become null when those objects are absent.
			request.ricette = richiesta.ListaRicette.ConvertAll(r => new MMG.ricetta()
			{
				idStudio = r.IDStudio, data = r.Data, codiceFiscaleMedico = r.Medico.CodiceFiscale,
				codiceFiscaleAssistito = _malattia.Encrypt(r.Paziente.CodiceFiscale, keydata),
				codiceEsenzione = (r.Esenzione != null) ? r.Esenzione.Codice : null,
				codiceDiagnosi = (r.Diagnosi != null) ? r.Diagnosi.Codice : null,
				noteDiagnosi = (r.Diagnosi != null) ? r.Diagnosi.Note : null,
				tipoOperazione = r.TipoOperazione, prioritaRichiesta = r.PrioritaRichiesta, indicazionePrescrizione = r.IndicazionePrescrizione,
				tipoPrescrizione = r.TipoPrescrizione, tipoVisita = r.TipoVisita, numeroPezzi = r.NumeroPezzi, codice = r.Codice, numero = r.Numero,
				tipoRichiesta = r.TipoRichiesta, note = r.Note, codiceRegionale = r.CodiceRegionale, codiceASL = r.CodiceASL, siglaProvincia = r.SiglaProvincia,
				protocolloSAC = r.ProtocolloSAC, ean1 = r.EAN1, ean2 = r.EAN2, reddito = r.Reddito, stampaPC = r.StampaPC,
				dettagli = r.ListaDettagli.ConvertAll(d => new MMG.dettaglio() { codice = d.Codice, descrizione = d.Descrizione, nota = d.Nota, quantita = d.Quantita }).ToArray()
			}).ToArray();
			try
			{
				using (ChannelFactory<MMG.InvioRicette> factory = Canale<MMG.InvioRicette>(richiesta.Medico))
				{
					MMG.invioRicetteResponse response = factory.CreateChannel().invioRicette(request);
					risposta.Esito = EsitoRichiesta.OK;
					risposta.ProtocolloSAC = response.protocolloSAC;
					risposta.Data = response.dataRicezione;
					risposta.NomeAllegato = response.nomeAllegato;
					risposta.Allegato = Elenco(response.allegato);
					// Read from the array after the null check, so a missing attachment gives 0.
					risposta.DimensioneAllegato = risposta.Allegato.Length;
					// The rejected prescriptions are the request's own Ricetta objects, with the server's errors
					// of this sending alone: those of an earlier sending are dropped.
					richiesta.ListaRicette.ForEach(r => r.ListaErrori.Clear());
					foreach (MMG.ricettaErrata errata in Elenco(response.ricetteErrate))
					{
						// Find returns the first prescription with the same IDStudio.
						Ricetta ricetta = richiesta.ListaRicette.Find(r => r.IDStudio == errata.idStudio);
						foreach (errore err in Elenco(errata.errori))
							ricetta.ListaErrori.Add(ErroreDa(err));
						risposta.ListaRicetteErrate.Add(ricetta);
					}
					// The attachment is written under the server's file name only when a folder is
					// set. It is written after the errors are mapped, so if the write fails the
					// reply becomes Fallita but keeps the protocol and the rejected prescriptions.
					if (!string.IsNullOrEmpty(richiesta.CartellaRicette))
						System.IO.File.WriteAllBytes(System.IO.Path.Combine(richiesta.CartellaRicette, risposta.NomeAllegato), risposta.Allegato);
				}
			}
			catch (Exception ex)
			{
				risposta.Esito = EsitoRichiesta.Fallita;
				risposta.ListaErrori.Add(ErroreDa(ex));
			}
			return risposta;
		}

		public RispostaEsitoInvioRicette VerificaRicette(RichiestaEsitoInvioRicette richiesta)
		{
			RispostaEsitoInvioRicette risposta = new RispostaEsitoInvioRicette();
			byte[] keydata = LeggiChiave();
			// The date range and the protocol number pass through unchanged; the protocol is the
			// one InviaRicette returned.
			EAER.visualizzaElencoStatoRicetteRequest request = new EAER.visualizzaElencoStatoRicetteRequest() { busta = Busta(richiesta.Medico, keydata), dataInizio = richiesta.DataInizio, dataFine = richiesta.DataFine, protocolloSAC = richiesta.ProtocolloSAC };
			try
			{
				using (ChannelFactory<EAER.ElencoAnaliticoEsitoRicette> factory = Canale<EAER.ElencoAnaliticoEsitoRicette>(richiesta.Medico))
				{
					EAER.visualizzaElencoStatoRicetteResponse response = factory.CreateChannel().visualizzaElencoStatoRicette(request);
					risposta.Esito = EsitoRichiesta.OK;
					foreach (EAER.statoRicetta stato in Elenco(response.visualizzaElencoStatoRicetteReturn))
					{
						// Each status entry gives one EsitoRicetta, and an entry with no errors is
						// the one a caller can treat as accepted.
						EsitoRicetta esito = new EsitoRicetta() { Data = stato.data, ProtocolloSAC = stato.protocolloSAC, EAN1 = stato.ean1, EAN2 = stato.ean2 };
						foreach (errore err in Elenco(stato.errori))
							esito.ListaErrori.Add(ErroreDa(err));
						risposta.ListaEsiti.Add(esito);
					}
				}
			}
			catch (Exception ex)
			{
				risposta.Esito = EsitoRichiesta.Fallita;
				risposta.ListaErrori.Add(ErroreDa(ex));
			}
			return risposta;
		}
	}
}
