/*
 * Exposes three certificate operations to COM callers: cancelling, rectifying and sending. Each
 * operation reads the key file named by EncryptionKeyLocation and encrypts the doctor's PIN and
 * the patient's tax code with the external tool at EncryptionToolLocation. It then builds the
 * matching SOAP request, calls the service with the doctor's credentials and the key bytes as
 * client certificate, and maps the receipt into a response object. A missing key file is thrown as
 * a COMException, but a missing tool only makes Encrypt return an empty string, and the request is
 * still sent. Service-reported errors, and exceptions raised inside the service call block, come
 * back in ListaErrori with Esito set to Fallita rather than being thrown.
 */
using System;
using System.Runtime.InteropServices;

namespace TelbeLio
{
	/// <summary>
	/// Classe per l'accesso ai Servizi Malattia.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("6503D532-3066-4822-BFCE-166F253DC1F4")]
	[ComVisible(true)]
	public class ServiziMalattia : IServiziMalattia
	{
		/// <summary>
		/// Path of the external encryption executable; Encrypt runs it only when a file exists at
		/// this path, otherwise every encrypted field becomes an empty string.
		/// </summary>
		private string _EncryptionToolLocation;
		/// <summary>
		/// Ottiene o imposta l'ubicazione dell'applicazione di cifratura.
		/// </summary>
		/// <remarks>
		/// Normalmente il tool di cifratura dovrebbe risiedere in un percorso locale, ad esempio "C:\OpenSSL\openssl.exe"
		/// </remarks>
		public string EncryptionToolLocation
		{
			get
			{
				return _EncryptionToolLocation;
			}
			set
			{
				_EncryptionToolLocation = value;
			}
		}

		/// <summary>
		/// Path of the certificate file; it is re-read from disk each time EncryptionKeyData is
		/// accessed, which every operation does once at its start.
		/// </summary>
		private string _EncryptionKeyLocation;
		/// <summary>
		/// Ottiene o imposta l'ubicazione del file contenente la chiave di cifratura.
		/// </summary>
		/// <remarks>
		/// Normalmente il file di cifratura dovrebbe risiedere in un percorso locale, ad esempio "C:\cifra.crt"
		/// </remarks>
		public string EncryptionKeyLocation
		{
			get
			{
				return _EncryptionKeyLocation;
			}
			set
			{
				_EncryptionKeyLocation = value;
			}
		}
		/// <summary>
		/// Returns the whole key file as bytes, or null when no file exists at
		/// EncryptionKeyLocation (File.Exists also gives false for a null path). The same bytes are
		/// both passed to Encrypt and turned into the client certificate attached to each SOAP
		/// call.
		/// </summary>
		internal byte[] EncryptionKeyData
		{
			get
			{
				byte[] data = null;
				if (System.IO.File.Exists(this.EncryptionKeyLocation))
				{
					using (System.IO.FileStream stream = new System.IO.FileStream(this.EncryptionKeyLocation, System.IO.FileMode.Open, System.IO.FileAccess.Read))
					{
						// The buffer is sized from the stream length, so the whole file is
						// requested with a single Read call.
						data = new byte[stream.Length];
						stream.Read(data, 0, data.Length);
					}
				}
				return data;
			}
		}

		/// <summary>
		/// Crea una nuova istanza della classe.
		/// </summary>
		public ServiziMalattia()
		{
			// ServerCertificateValidationCallback is a static, process-wide setting, so creating
			// any instance replaces the callback for every HTTPS connection made by the process,
			// not only for these service calls.
			System.Net.ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
		}

		/// <summary>
		/// Accepts a server certificate only when the framework reported no policy error; a name
		/// mismatch, a missing certificate or a chain error each give a non-None value and the
		/// connection is refused.
		/// </summary>
		private bool CheckValidationResult(System.Object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors error)
		{
			return error == System.Net.Security.SslPolicyErrors.None;
		}

		#region Cifratura
		/// <summary>
		/// Cifra il valore indicato tramite il tool di cifratura e la chiave fornita, restituendolo in Base64.
		/// </summary>
		internal string Encrypt(string value, byte[] keydata)
		{
			// Stays empty when the tool is missing or produced no output file; callers place it in
			// the request unchanged.
			string result = string.Empty;
			if (System.IO.File.Exists(this.EncryptionToolLocation))
			{
				// Each call works in its own new subfolder of the temp directory, named with a
				// fresh GUID. Concurrent calls therefore do not overwrite each other's source, key
				// or output files, and the fixed relative file names in the tool arguments resolve
				// inside that folder.
				string workDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
				System.IO.Directory.CreateDirectory(workDirectory);
				string sourceFile = System.IO.Path.Combine(workDirectory, "source.txt");
				string destinationFile = System.IO.Path.Combine(workDirectory, "destination.txt");
				string keyFile = System.IO.Path.Combine(workDirectory, "key.cer");
				// The StreamWriter path constructor writes UTF-8 without a byte order mark, so the
				// tool encrypts the UTF-8 bytes of value.
				using (System.IO.StreamWriter writer = new System.IO.StreamWriter(sourceFile))
				{
					writer.Write(value);
				}
				// The key bytes are copied to key.cer in the work folder because the tool reads
				// the key from a file.
				using (System.IO.FileStream keyStream = new System.IO.FileStream(keyFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
				{
					keyStream.Write(keydata, 0, keydata.Length);
				}
				if (System.IO.File.Exists(sourceFile))
				{
					// The arguments run the rsautl command: it encrypts source.txt with the public
					// key taken from the certificate in key.cer (-certin), using PKCS#1 v1.5
					// padding (-pkcs), and writes the raw ciphertext to destination.txt. The
					// console window is hidden.
					System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(this.EncryptionToolLocation)
					{
						Arguments = "rsautl -encrypt -in source.txt -out destination.txt -inkey key.cer -certin -pkcs",
						WorkingDirectory = workDirectory,
						WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden
					};
					using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo))
					{
						// Waits with no timeout and does not read the exit code; success is judged
						// only by whether destination.txt exists afterwards.
						process.WaitForExit();
					}
				}
				// If the tool failed and left no destination.txt, result stays the empty string.
				if (System.IO.File.Exists(destinationFile))
				{
					using (System.IO.FileStream stream = new System.IO.FileStream(destinationFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
					{
						byte[] data = new byte[stream.Length];
						stream.Read(data, 0, data.Length);
						// With a 2048-bit RSA key the ciphertext is 256 bytes, which Base64
						// encodes in 86 groups of four characters, 344 characters in all.
						result = Convert.ToBase64String(data);
					}
				}
				// Removes the plaintext, the key copy and the output together; any failure while
				// deleting is ignored, so the computed result is still returned.
				try
				{
					System.IO.Directory.Delete(workDirectory, true);
				}
				catch { }
			}
			return result;
		}
		#endregion

		#region ACM
		/// <summary>
		/// Annulla il certificato in questione.
		/// </summary>
		/// <param name="richiesta">Richiesta di annullamento certificato. Il certificato può essere indicato con i dati anagrafici, oppure con l'identificativo della richiesta.</param>
		/// <returns>
		/// La struttura RispostaAnnullamentoCertificato se l'annullamento è stato positivo, altrimenti contiente gli errori generati durante l'esecuzione della richiesta.
		/// </returns>
		public RispostaAnnullamentoCertificato AnnullaCertificato(RichiestaAnnullamentoCertificato richiesta)
		{
			// Starts in its default state and is filled either from the service receipt or from a
			// caught exception.
			RispostaAnnullamentoCertificato risposta = new RispostaAnnullamentoCertificato();
			byte[] keydata = this.EncryptionKeyData;
			// A missing key file is thrown to the caller before any request is built; failures
			// during the service call are instead reported inside risposta.
			if (keydata == null) throw new System.Runtime.InteropServices.COMException(string.Format("Non è stato possibile trovare il certificato nel percorso '{0}'.", this.EncryptionKeyLocation));
			TelbeLio.Services.Sanita.Sogei.ACM.annullamentoCertificatoRequest request = new TelbeLio.Services.Sanita.Sogei.ACM.annullamentoCertificatoRequest();
			// The doctor's tax code is sent in clear, while the PIN and the patient's tax code are
			// each encrypted on their own, so the tool runs twice per request.
			request.codiceFiscaleMedico = richiesta.Medico.CodiceFiscale;
			request.pincodeMedico = this.Encrypt(richiesta.Medico.PIN, keydata);
			request.codiceFiscaleLavoratore = this.Encrypt(richiesta.Paziente.CodiceFiscale, keydata);
			request.idCertificato = richiesta.IDCertificato;
			request.dataRicezione = richiesta.DataRicezione;
			// The Specified flag makes the XML serializer emit dataRicezione; without it the
			// value-type date would be left out of the SOAP message.
			request.dataRicezioneSpecified = true;
			try
			{
				// The endpoint comes from application settings, and the proxy is disposed after
				// the single call.
				using (var ws = new TelbeLio.Services.Sanita.Sogei.ACM.serviziAnnullamento_ws_v1SoapBindingService(Properties.Settings.Default.AnnullamentoCertificatoURL))
				{
					ws.PreAuthenticate = true;
					// The doctor's user name and password authenticate the HTTP call, and a
					// certificate built from the same key bytes used for encryption is offered as
					// the client certificate.
					ws.Credentials = new System.Net.NetworkCredential(richiesta.Medico.Utente, richiesta.Medico.Password);
					ws.ClientCertificates.Add(new System.Security.Cryptography.X509Certificates.X509Certificate(keydata));
					TelbeLio.Services.Sanita.Sogei.ACM.ricevutaA response = ws.annullamentoCertificato(request);
					// ricevutaOk is checked first; if both parts of the receipt are null, Esito
					// keeps its default value and ListaErrori stays empty.
					if (response.ricevutaOk != null)
					{
						risposta.Esito = EsitoRichiesta.OK;
						risposta.IDAnnullamento = response.ricevutaOk.idAnnullamento;
						risposta.DataRicezione = response.ricevutaOk.dataRicezione;
					}
					else if (response.ricevutaNonOk != null)
					{
						risposta.Esito = EsitoRichiesta.Fallita;
						foreach (var err in response.ricevutaNonOk)
						{
							// Copying stops at the first entry whose tipoErrore is null, so later
							// entries are dropped even if they carry a code.
							if (err.tipoErrore == null) break;
							risposta.ListaErrori.Add(new Errore() { Codice = err.tipoErrore, Descrizione = err.descrizione, Sezione = err.sezioneErrata });
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception inside the try block, including transport and SOAP faults, becomes
				// one Errore holding the exception type name, message and stack trace.
				risposta.Esito = EsitoRichiesta.Fallita;
				risposta.ListaErrori.Add(new Errore() { Codice = ex.GetType().Name, Descrizione = ex.Message, Sezione = ex.StackTrace });
			}
			return risposta;
		}
		#endregion

		#region RCM
		/// <summary>
		/// Rettifica il certificato in questione.
		/// </summary>
		/// <param name="richiesta">Richiesta di rettifica certificato. Il certificato può essere indicato con i dati anagrafici, oppure con l'identificativo della richiesta.</param>
		/// <returns>
		/// La struttura RispostaRettificaCertificato che contiene tutti i dettagli del certificato rettificato, oppure gli errori generati durante l'esecuzione della richiesta.
		/// </returns>
		public RispostaRettificaCertificato RettificaCertificato(RichiestaRettificaCertificato richiesta)
		{
			RispostaRettificaCertificato risposta = new RispostaRettificaCertificato();
			byte[] keydata = this.EncryptionKeyData;
			if (keydata == null) throw new System.Runtime.InteropServices.COMException(string.Format("Non è stato possibile trovare il certificato nel percorso '{0}'.", this.EncryptionKeyLocation));
			// Uses the same clear and encrypted split of fields as cancellation, plus dataFine
			// taken from the request.
			TelbeLio.Services.Sanita.Sogei.RCM.RettificaCertificato1 request = new TelbeLio.Services.Sanita.Sogei.RCM.RettificaCertificato1();
			request.codiceFiscaleMedico = richiesta.Medico.CodiceFiscale;
			request.pincodeMedico = this.Encrypt(richiesta.Medico.PIN, keydata);
			request.codiceFiscaleLavoratore = this.Encrypt(richiesta.Paziente.CodiceFiscale, keydata);
			request.idCertificato = richiesta.IDCertificato;
			request.dataRicezione = richiesta.DataRicezione;
			request.dataFine = richiesta.DataFine;
			request.dataRicezioneSpecified = true;
			try
			{
				// Unlike the other two operations, this proxy is built with its parameterless
				// constructor, so no endpoint from settings is passed here and the proxy's own
				// default URL is used.
				using (var ws = new TelbeLio.Services.Sanita.Sogei.RCM.RettificaCertificato())
				{
					ws.PreAuthenticate = true;
					ws.Credentials = new System.Net.NetworkCredential(richiesta.Medico.Utente, richiesta.Medico.Password);
					ws.ClientCertificates.Add(new System.Security.Cryptography.X509Certificates.X509Certificate(keydata));
					TelbeLio.Services.Sanita.Sogei.RCM.RicevutaRettifica response = ws.rettificaCertificato(request);
					// On success, each optional section of the receipt is mapped only when
					// present; an absent section leaves the matching property of risposta unset.
					if (response.ricevutaOk != null)
					{
						risposta.Esito = EsitoRichiesta.OK;
						risposta.IDCertificato = response.ricevutaOk.idCertificato;
						risposta.DataRicezione = response.ricevutaOk.dataRicezione;
						if (response.ricevutaOk.lavoratore != null)
						{
							risposta.Paziente = new Paziente();
							risposta.Paziente.CodiceFiscale = response.ricevutaOk.lavoratore.codiceFiscale;
						}
						if (response.ricevutaOk.certificato != null)
						{
							risposta.Certificato = new CertificatoMalattia();
							risposta.Certificato.DataInizio = response.ricevutaOk.certificato.dataInizio;
							risposta.Certificato.DataFine = response.ricevutaOk.certificato.dataFine;
							risposta.Certificato.DataRilascio = response.ricevutaOk.certificato.dataRilascio;
							// Diagnosi is not created here, so these assignments rely on
							// CertificatoMalattia already providing a Diagnosi instance.
							risposta.Certificato.Diagnosi.Codice = response.ricevutaOk.certificato.codiceDiagnosi;
							risposta.Certificato.Diagnosi.Note = response.ricevutaOk.certificato.noteDiagnosi;
							switch (response.ricevutaOk.certificato.tipoCertificato)
							{
								case TelbeLio.Services.Sanita.Sogei.RCM.tipoCertificato.C:
									risposta.Certificato.Tipologia = TipoCertificatoMalattia.Continuazione;
									break;
								case TelbeLio.Services.Sanita.Sogei.RCM.tipoCertificato.I:
									risposta.Certificato.Tipologia = TipoCertificatoMalattia.Inizio;
									break;
								case TelbeLio.Services.Sanita.Sogei.RCM.tipoCertificato.R:
									risposta.Certificato.Tipologia = TipoCertificatoMalattia.Ricaduta;
									break;
							}
							// A maps to Ambulatoriale and D to Domiciliare; any other value leaves
							// Visita at its default.
							switch (response.ricevutaOk.certificato.visita)
							{
								case TelbeLio.Services.Sanita.Sogei.RCM.tipoVisita.A:
									risposta.Certificato.Visita = TipoVisita.Ambulatoriale;
									break;
								case TelbeLio.Services.Sanita.Sogei.RCM.tipoVisita.D:
									risposta.Certificato.Visita = TipoVisita.Domiciliare;
									break;
							}
						}
						if (response.ricevutaOk.residenzaODomicilioAbituale != null)
						{
							risposta.Domicilio = new Residenza();
							risposta.Domicilio.Indirizzo = response.ricevutaOk.residenzaODomicilioAbituale.via;
							risposta.Domicilio.Comune = response.ricevutaOk.residenzaODomicilioAbituale.comune;
							risposta.Domicilio.CAP = response.ricevutaOk.residenzaODomicilioAbituale.cap;
							risposta.Domicilio.Provincia = response.ricevutaOk.residenzaODomicilioAbituale.provincia;
						}
						if (response.ricevutaOk.indirizzoDiReperibilita != null)
						{
							// The surname is read from the availability section itself, while the
							// address parts come from its nested indirizzo object.
							risposta.ReperibilitaCognome = response.ricevutaOk.indirizzoDiReperibilita.cognome;
							risposta.Reperibilita = new Residenza();
							risposta.Reperibilita.Indirizzo = response.ricevutaOk.indirizzoDiReperibilita.indirizzo.via;
							risposta.Reperibilita.Comune = response.ricevutaOk.indirizzoDiReperibilita.indirizzo.comune;
							risposta.Reperibilita.CAP = response.ricevutaOk.indirizzoDiReperibilita.indirizzo.cap;
							risposta.Reperibilita.Provincia = response.ricevutaOk.indirizzoDiReperibilita.indirizzo.provincia;
						}
					}
					else if (response.ricevutaNonOk != null)
					{
						risposta.Esito = EsitoRichiesta.Fallita;
						foreach (var err in response.ricevutaNonOk)
						{
							// Same rule as for cancellation: copying ends at the first error entry
							// without tipoErrore.
							if (err.tipoErrore == null) break;
							risposta.ListaErrori.Add(new Errore() { Codice = err.tipoErrore, Descrizione = err.descrizione, Sezione = err.sezioneErrata });
						}
					}
				}
			}
			catch (Exception ex)
			{
				// As with cancellation, an exception becomes a single Errore instead of
				// propagating to the COM caller.
				risposta.Esito = EsitoRichiesta.Fallita;
				risposta.ListaErrori.Add(new Errore() { Codice = ex.GetType().Name, Descrizione = ex.Message, Sezione = ex.StackTrace });
			}
			return risposta;
		}
		#endregion

		#region ICM
		/// <summary>
		/// Invia il certificato in questione.
		/// </summary>
		/// <param name="richiesta">Richiesta di invio certificato. Deve contenere tutti i dettagli del certificato da inviare.</param>
		/// <returns>
		/// La struttura RispostaInviaCertificato se l'invio è stato positivo, altrimenti contiente gli errori generati durante l'esecuzione della richiesta.
		/// </returns>
		public RispostaInviaCertificato InviaCertificato(RichiestaInviaCertificato richiesta)
		{
			RispostaInviaCertificato risposta = new RispostaInviaCertificato();
			byte[] keydata = this.EncryptionKeyData;
			if (keydata == null) throw new System.Runtime.InteropServices.COMException(string.Format("Non è stato possibile trovare il certificato nel percorso '{0}'.", this.EncryptionKeyLocation));
			// The diagnosis code chooses the request types. With a non-empty Diagnosi.Codice, the
			// request uses the ICM types and carries codiceDiagnosi. With a null Diagnosi or an
			// empty code, for example Codice "", the ICM2 types are used and only the notes are
			// sent.
			if ((richiesta.Certificato.Diagnosi != null) && !string.IsNullOrEmpty(richiesta.Certificato.Diagnosi.Codice))
			{
				TelbeLio.Services.Sanita.Sogei.ICM.invioCertificatoRequest request = new TelbeLio.Services.Sanita.Sogei.ICM.invioCertificatoRequest();
				request.lavoratore = new TelbeLio.Services.Sanita.Sogei.ICM.lavoratoreCifrato();
				// Only the patient's tax code and the PIN are encrypted; the doctor's tax code,
				// region and ASL codes go in clear.
				request.lavoratore.codiceFiscale = Encrypt(richiesta.Paziente.CodiceFiscale, keydata);
				request.medico = new TelbeLio.Services.Sanita.Sogei.ICM.medico();
				request.medico.codiceFiscale = richiesta.Medico.CodiceFiscale;
				request.medico.pincode = Encrypt(richiesta.Medico.PIN, keydata);
				request.medico.codiceRegione = richiesta.Medico.CodiceRegione;
				request.medico.codiceAsl = richiesta.Medico.CodiceASL;
				if (richiesta.Certificato != null)
				{
					request.certificato = new TelbeLio.Services.Sanita.Sogei.ICM.certificato();
					request.certificato.dataInizio = richiesta.Certificato.DataInizio;
					request.certificato.dataFine = richiesta.Certificato.DataFine;
					request.certificato.dataRilascio = richiesta.Certificato.DataRilascio;
					request.certificato.codiceDiagnosi = richiesta.Certificato.Diagnosi.Codice;
					request.certificato.noteDiagnosi = richiesta.Certificato.Diagnosi.Note;
					// Inizio, Continuazione and Ricaduta map to I, C and R; any other value leaves
					// tipoCertificato at its default.
					switch (richiesta.Certificato.Tipologia)
					{
						case TipoCertificatoMalattia.Inizio:
							request.certificato.tipoCertificato = TelbeLio.Services.Sanita.Sogei.ICM.tipoCertificato.I;
							break;
						case TipoCertificatoMalattia.Continuazione:
							request.certificato.tipoCertificato = TelbeLio.Services.Sanita.Sogei.ICM.tipoCertificato.C;
							break;
						case TipoCertificatoMalattia.Ricaduta:
							request.certificato.tipoCertificato = TelbeLio.Services.Sanita.Sogei.ICM.tipoCertificato.R;
							break;
					}
					switch (richiesta.Certificato.Visita)
					{
						case TipoVisita.Ambulatoriale:
							request.certificato.visita = TelbeLio.Services.Sanita.Sogei.ICM.tipoVisita.A;
							break;
						case TipoVisita.Domiciliare:
							request.certificato.visita = TelbeLio.Services.Sanita.Sogei.ICM.tipoVisita.D;
							break;
					}
				}
				// The residence and the availability address are each sent only when given; a
				// Reperibilita without ReperibilitaCognome still sends the address with a null
				// surname.
				if (richiesta.Domicilio != null)
				{
					request.residenzaODomicilioAbituale = new TelbeLio.Services.Sanita.Sogei.ICM.indirizzo();
					request.residenzaODomicilioAbituale.via = richiesta.Domicilio.Indirizzo;
					request.residenzaODomicilioAbituale.cap = richiesta.Domicilio.CAP;
					request.residenzaODomicilioAbituale.comune = richiesta.Domicilio.Comune;
					request.residenzaODomicilioAbituale.provincia = richiesta.Domicilio.Provincia;
				}
				if (richiesta.Reperibilita != null)
				{
					request.indirizzoDiReperibilita = new TelbeLio.Services.Sanita.Sogei.ICM.reperibilita();
					request.indirizzoDiReperibilita.cognome = richiesta.ReperibilitaCognome;
					request.indirizzoDiReperibilita.indirizzo = new TelbeLio.Services.Sanita.Sogei.ICM.indirizzo();
					request.indirizzoDiReperibilita.indirizzo.via = richiesta.Reperibilita.Indirizzo;
					request.indirizzoDiReperibilita.indirizzo.cap = richiesta.Reperibilita.CAP;
					request.indirizzoDiReperibilita.indirizzo.comune = richiesta.Reperibilita.Comune;
					request.indirizzoDiReperibilita.indirizzo.provincia = richiesta.Reperibilita.Provincia;
				}
				try
				{
					// Both branches post to the same InvioCertificatoURL setting and differ only
					// in the proxy types they use.
					using (var ws = new TelbeLio.Services.Sanita.Sogei.ICM.serviziCert_ws_v1SoapBindingService(Properties.Settings.Default.InvioCertificatoURL))
					{
						ws.PreAuthenticate = true;
						ws.Credentials = new System.Net.NetworkCredential(richiesta.Medico.Utente, richiesta.Medico.Password);
						ws.ClientCertificates.Add(new System.Security.Cryptography.X509Certificates.X509Certificate(keydata));
						TelbeLio.Services.Sanita.Sogei.ICM.ricevutaI response = ws.invioCertificato(request);
						// Only idCertificato and dataRicezione are copied from a successful
						// receipt.
						if (response.ricevutaOk != null)
						{
							risposta.Esito = EsitoRichiesta.OK;
							risposta.IDCertificato = response.ricevutaOk.idCertificato;
							risposta.DataRicezione = response.ricevutaOk.dataRicezione;
						}
						else if (response.ricevutaNonOk != null)
						{
							risposta.Esito = EsitoRichiesta.Fallita;
							foreach (var err in response.ricevutaNonOk)
							{
								if (err.tipoErrore == null) break;
								risposta.ListaErrori.Add(new Errore() { Codice = err.tipoErrore, Descrizione = err.descrizione, Sezione = err.sezioneErrata });
							}
						}
					}
				}
				catch (Exception ex)
				{
					risposta.Esito = EsitoRichiesta.Fallita;
					risposta.ListaErrori.Add(new Errore() { Codice = ex.GetType().Name, Descrizione = ex.Message, Sezione = ex.StackTrace });
				}
			}
			else
			{
				// Builds the same request shape as the other branch, using the ICM2 types.
				TelbeLio.Services.Sanita.Sogei.ICM2.invioCertificatoRequest request = new TelbeLio.Services.Sanita.Sogei.ICM2.invioCertificatoRequest();
				request.lavoratore = new TelbeLio.Services.Sanita.Sogei.ICM2.lavoratoreCifrato();
				request.lavoratore.codiceFiscale = Encrypt(richiesta.Paziente.CodiceFiscale, keydata);
				request.medico = new TelbeLio.Services.Sanita.Sogei.ICM2.medico();
				request.medico.codiceFiscale = richiesta.Medico.CodiceFiscale;
				request.medico.pincode = Encrypt(richiesta.Medico.PIN, keydata);
				request.medico.codiceRegione = richiesta.Medico.CodiceRegione;
				request.medico.codiceAsl = richiesta.Medico.CodiceASL;
				if (richiesta.Certificato != null)
				{
					request.certificato = new TelbeLio.Services.Sanita.Sogei.ICM2.certificato();
					request.certificato.dataInizio = richiesta.Certificato.DataInizio;
					request.certificato.dataFine = richiesta.Certificato.DataFine;
					request.certificato.dataRilascio = richiesta.Certificato.DataRilascio;
					// Diagnosi may be null on this path, so the notes are read through a null
					// check, and codiceDiagnosi is never set.
					request.certificato.noteDiagnosi = (richiesta.Certificato.Diagnosi != null) ? richiesta.Certificato.Diagnosi.Note : null;
					switch (richiesta.Certificato.Tipologia)
					{
						case TipoCertificatoMalattia.Inizio:
							request.certificato.tipoCertificato = TelbeLio.Services.Sanita.Sogei.ICM2.tipoCertificato.I;
							break;
						case TipoCertificatoMalattia.Continuazione:
							request.certificato.tipoCertificato = TelbeLio.Services.Sanita.Sogei.ICM2.tipoCertificato.C;
							break;
						case TipoCertificatoMalattia.Ricaduta:
							request.certificato.tipoCertificato = TelbeLio.Services.Sanita.Sogei.ICM2.tipoCertificato.R;
							break;
					}
					switch (richiesta.Certificato.Visita)
					{
						case TipoVisita.Ambulatoriale:
							request.certificato.visita = TelbeLio.Services.Sanita.Sogei.ICM2.tipoVisita.A;
							break;
						case TipoVisita.Domiciliare:
							request.certificato.visita = TelbeLio.Services.Sanita.Sogei.ICM2.tipoVisita.D;
							break;
					}
				}
				if (richiesta.Domicilio != null)
				{
					request.residenzaODomicilioAbituale = new TelbeLio.Services.Sanita.Sogei.ICM2.indirizzo();
					request.residenzaODomicilioAbituale.via = richiesta.Domicilio.Indirizzo;
					request.residenzaODomicilioAbituale.cap = richiesta.Domicilio.CAP;
					request.residenzaODomicilioAbituale.comune = richiesta.Domicilio.Comune;
					request.residenzaODomicilioAbituale.provincia = richiesta.Domicilio.Provincia;
				}
				if (richiesta.Reperibilita != null)
				{
					request.indirizzoDiReperibilita = new TelbeLio.Services.Sanita.Sogei.ICM2.reperibilita();
					request.indirizzoDiReperibilita.cognome = richiesta.ReperibilitaCognome;
					request.indirizzoDiReperibilita.indirizzo = new TelbeLio.Services.Sanita.Sogei.ICM2.indirizzo();
					request.indirizzoDiReperibilita.indirizzo.via = richiesta.Reperibilita.Indirizzo;
					request.indirizzoDiReperibilita.indirizzo.cap = richiesta.Reperibilita.CAP;
					request.indirizzoDiReperibilita.indirizzo.comune = richiesta.Reperibilita.Comune;
					request.indirizzoDiReperibilita.indirizzo.provincia = richiesta.Reperibilita.Provincia;
				}
				try
				{
					using (var ws = new TelbeLio.Services.Sanita.Sogei.ICM2.serviziCert_ws_v1SoapBindingService(Properties.Settings.Default.InvioCertificatoURL))
					{
						ws.PreAuthenticate = true;
						ws.Credentials = new System.Net.NetworkCredential(richiesta.Medico.Utente, richiesta.Medico.Password);
						ws.ClientCertificates.Add(new System.Security.Cryptography.X509Certificates.X509Certificate(keydata));
						// Receipt handling matches the other branch: success data, service errors
						// up to the first entry without tipoErrore, or one Errore built from a
						// caught exception.
						TelbeLio.Services.Sanita.Sogei.ICM2.ricevutaI response = ws.invioCertificato(request);
						if (response.ricevutaOk != null)
						{
							risposta.Esito = EsitoRichiesta.OK;
							risposta.IDCertificato = response.ricevutaOk.idCertificato;
							risposta.DataRicezione = response.ricevutaOk.dataRicezione;
						}
						else if (response.ricevutaNonOk != null)
						{
							risposta.Esito = EsitoRichiesta.Fallita;
							foreach (var err in response.ricevutaNonOk)
							{
								if (err.tipoErrore == null) break;
								risposta.ListaErrori.Add(new Errore() { Codice = err.tipoErrore, Descrizione = err.descrizione, Sezione = err.sezioneErrata });
							}
						}
					}
				}
				catch (Exception ex)
				{
					risposta.Esito = EsitoRichiesta.Fallita;
					risposta.ListaErrori.Add(new Errore() { Codice = ex.GetType().Name, Descrizione = ex.Message, Sezione = ex.StackTrace });
				}
			}
			// Reached from either branch; risposta holds the receipt data, the service errors or
			// the caught exception.
			return risposta;
		}
		#endregion
	}
}
