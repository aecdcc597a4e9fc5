/*
 * Exercises the sick-leave certificate calls of ServiziMalattia against the server that the test
 * collection's fixture starts once for the whole collection. Invio builds a complete send request,
 * and Rettifica and Annulla build and send a correction or an annulment with the same doctor
 * credentials and worker. Most tests first send a certificate and then feed its returned
 * IDCertificato, and for Rettifica its DataRicezione, into the follow-up call, so those tests
 * depend on the send succeeding. Server and network failures come back as Esito Fallita with
 * Errori filled in, while a missing key file throws COMException instead.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace TelbeLio.Tests
{
	/// <summary>
	/// Tests in one xUnit collection run one after another, which matters because a test here
	/// rewrites the static Properties.Settings.Default URLs.
	/// </summary>
	[Collection("Sogei")]
	public class ServiziMalattiaTests
	{
		/// <summary>
		/// xUnit makes a new class instance per test, so a test that changes EncryptionKeyLocation
		/// on this field affects only itself.
		/// </summary>
		private readonly ServiziMalattia servizi = new ServiziMalattia() { EncryptionToolLocation = "/usr/bin/openssl", EncryptionKeyLocation = Dati.Chiave };

		/// <summary>
		/// Diagnosi.Note is always set, so a null diagnosi sends a certificate that has the notes
		/// but no code.
		/// </summary>
		private RichiestaInviaCertificato Invio(string diagnosi)
		{
			RichiestaInviaCertificato richiesta = new RichiestaInviaCertificato();
			Dati.Medico(richiesta.Medico);
			richiesta.Paziente.CodiceFiscale = Dati.Lavoratore;
			// The release and start dates are both today and the end is three days later, so the
			// stored certificate's start is today, as
			// RettificaCertificatoReturnsTheStoredCertificateWithTheNewEnd checks.
			richiesta.Certificato.DataRilascio = richiesta.Certificato.DataInizio = DateTime.Today;
			richiesta.Certificato.DataFine = DateTime.Today.AddDays(3);
			richiesta.Certificato.Diagnosi.Codice = diagnosi;
			richiesta.Certificato.Diagnosi.Note = "Febbre";
			richiesta.Certificato.Tipologia = TipoCertificatoMalattia.Continuazione;
			richiesta.Certificato.Visita = TipoVisita.Domiciliare;
			richiesta.Domicilio = new Residenza() { Indirizzo = "Via Roma 1", CAP = "00100", Comune = "Roma", Provincia = "RM" };
			return richiesta;
		}

		/// <summary>
		/// Besides correcting the end date, this is how tests read a stored certificate back,
		/// because the response carries the certificate as the server holds it.
		/// </summary>
		private RispostaRettificaCertificato Rettifica(RispostaInviaCertificato inviato, DateTime fine)
		{
			RichiestaRettificaCertificato richiesta = new RichiestaRettificaCertificato() { IDCertificato = inviato.IDCertificato, DataRicezione = inviato.DataRicezione, DataFine = fine };
			Dati.Medico(richiesta.Medico);
			richiesta.Paziente.CodiceFiscale = Dati.Lavoratore;
			return servizi.RettificaCertificato(richiesta);
		}

		/// <summary>
		/// DataRicezione is today rather than taken from a send response, which fits only because
		/// every certificate here is sent on the same day.
		/// </summary>
		private RispostaAnnullamentoCertificato Annulla(string id)
		{
			RichiestaAnnullamentoCertificato richiesta = new RichiestaAnnullamentoCertificato() { IDCertificato = id, DataRicezione = DateTime.Today };
			Dati.Medico(richiesta.Medico);
			richiesta.Paziente.CodiceFiscale = Dati.Lavoratore;
			return servizi.AnnullaCertificato(richiesta);
		}

		[Fact]
		public void MissingKeyFileThrowsBeforeAnyRequest()
		{
			servizi.EncryptionKeyLocation = "/nonexistent/SanitelCF.cer";
			// The key is checked before any request goes out, so the failure is an exception
			// rather than a Fallita response.
			Assert.Throws<COMException>(() => servizi.InviaCertificato(Invio("487.1")));
			Servizi altri = new Servizi() { EncryptionToolLocation = "/usr/bin/openssl", EncryptionKeyLocation = "/nonexistent/SanitelCF.cer" };
			Assert.Throws<COMException>(() => altri.ElencoAssistiti(new RichiestaElencoAssistiti()));
		}

		[Fact]
		public void InviaCertificatoWithDiagnosisIsStoredWithIt()
		{
			RispostaInviaCertificato risposta = servizi.InviaCertificato(Invio("487.1"));
			Dati.OK(risposta.Esito, risposta.Errori);
			Assert.False(string.IsNullOrEmpty(risposta.IDCertificato));
			Assert.Equal(DateTime.Today, risposta.DataRicezione.Date);
			// Correcting with an unchanged end date is used here only to fetch the stored
			// diagnosis code.
			Assert.Equal("487.1", Rettifica(risposta, DateTime.Today.AddDays(3)).Certificato.Diagnosi.Codice);
		}

		[Fact]
		public void InviaCertificatoWithoutDiagnosisSendsOnlyTheNotes()
		{
			RispostaInviaCertificato risposta = servizi.InviaCertificato(Invio(null));
			Dati.OK(risposta.Esito, risposta.Errori);
			Diagnosi diagnosi = Rettifica(risposta, DateTime.Today.AddDays(3)).Certificato.Diagnosi;
			Assert.Null(diagnosi.Codice);
			Assert.Equal("Febbre", diagnosi.Note);
		}

		[Fact]
		public void AnnullaCertificatoAnnulsItOnce()
		{
			RispostaInviaCertificato inviato = servizi.InviaCertificato(Invio("487.1"));
			RispostaAnnullamentoCertificato risposta = Annulla(inviato.IDCertificato);
			Dati.OK(risposta.Esito, risposta.Errori);
			Assert.False(string.IsNullOrEmpty(risposta.IDAnnullamento));
			// Annulling the same ID again must be refused by the server rather than succeed a
			// second time.
			RispostaAnnullamentoCertificato ancora = Annulla(inviato.IDCertificato);
			Assert.Equal(EsitoRichiesta.Fallita, ancora.Esito);
			Assert.Equal("Certificato già annullato", Dati.Errore(ancora.Errori).Descrizione);
		}

		[Fact]
		public void RettificaCertificatoReturnsTheStoredCertificateWithTheNewEnd()
		{
			RispostaInviaCertificato inviato = servizi.InviaCertificato(Invio("487.1"));
			RispostaRettificaCertificato risposta = Rettifica(inviato, DateTime.Today.AddDays(10));
			Dati.OK(risposta.Esito, risposta.Errori);
			Assert.Equal(inviato.IDCertificato, risposta.IDCertificato);
			Assert.Equal(Dati.Lavoratore, risposta.Paziente.CodiceFiscale);
			Assert.Equal(DateTime.Today.AddDays(10), risposta.Certificato.DataFine);
			Assert.Equal(DateTime.Today, risposta.Certificato.DataInizio);
			Assert.Equal(TipoCertificatoMalattia.Continuazione, risposta.Certificato.Tipologia);
			Assert.Equal(TipoVisita.Domiciliare, risposta.Certificato.Visita);
			Assert.Equal("Roma", risposta.Domicilio.Comune);
			// Invio never sets Reperibilita, so it stays null after the round trip.
			Assert.Null(risposta.Reperibilita);
		}

		[Fact]
		public void ServerErrorsComeBackAsFallitaWithTheirErrore()
		{
			RichiestaInviaCertificato pinErrato = Invio("487.1");
			// A PIN different from the one Dati.Medico sets by default makes the server reject the
			// request with its own error code.
			pinErrato.Medico.PIN = "0000000000";
			RispostaInviaCertificato risposta = servizi.InviaCertificato(pinErrato);
			Assert.Equal(EsitoRichiesta.Fallita, risposta.Esito);
			Assert.Equal("PINCODE", Dati.Errore(risposta.Errori).Codice);

			RispostaAnnullamentoCertificato sconosciuto = Annulla("999999");
			Assert.Equal(EsitoRichiesta.Fallita, sconosciuto.Esito);
			Assert.Equal("Certificato inesistente", Dati.Errore(sconosciuto.Errori).Descrizione);

		}

		[Fact]
		public void UnreachableServerGivesFallitaWithTheException()
		{
			// Both URLs are saved first so that the finally block can restore the process-wide
			// settings even when an assertion fails.
			string url = Properties.Settings.Default.AnnullamentoCertificatoURL;
			string invio = Properties.Settings.Default.InvioCertificatoURL;
			// Port 1 on loopback is expected to refuse the connection, which surfaces as a
			// WebException.
			Properties.Settings.Default["AnnullamentoCertificatoURL"] = "http://127.0.0.1:1/AnnullamentoCertificato";
			Properties.Settings.Default["InvioCertificatoURL"] = "http://127.0.0.1:1/InvioCertificato";
			try
			{
				RispostaAnnullamentoCertificato risposta = Annulla("1");
				Assert.Equal(EsitoRichiesta.Fallita, risposta.Esito);
				// For the annulment call the error code is the exception's type name.
				Assert.Equal("WebException", Dati.Errore(risposta.Errori).Codice);
				// The ICM2 proxy wraps the exception in a message of its own, on two lines.
				Assert.StartsWith("Errore invocazione WS\nSystem.Net.WebException", Dati.Errore(servizi.InviaCertificato(Invio(null)).Errori).Descrizione);
			}
			finally
			{
				Properties.Settings.Default["AnnullamentoCertificatoURL"] = url;
				Properties.Settings.Default["InvioCertificatoURL"] = invio;
			}
		}
	}
}
