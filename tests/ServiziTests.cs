/*
 * Exercises the Servizi calls that list patients, prescription pads and income-exempt patients,
 * send a prescription batch and check its outcome, all against the collection fixture's server.
 * Each test fills the doctor credentials through Dati.Medico, makes one call, requires Esito OK
 * through Dati.OK, and then casts the returned untyped Array fields to read the results. Ricette
 * builds a batch of two prescriptions in which the server rejects the second one's patient, and
 * the ProtocolloSAC that InviaRicette returns is what Verifica then looks up. Failures come back
 * as Fallita responses, not as exceptions.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace TelbeLio.Tests
{
	[Collection("Sogei")]
	public class ServiziTests
	{
		private readonly Servizi servizi = new Servizi() { EncryptionToolLocation = "/usr/bin/openssl", EncryptionKeyLocation = Dati.Chiave };

		/// <summary>
		/// IDStudio and EAN1 both derive from id, so for example id 2 gives EAN1 "EAN2", and
		/// rejected prescriptions and outcomes can be matched back to their place in the batch.
		/// </summary>
		private static Ricetta Ricetta(int id, string assistito, bool conDettaglio)
		{
			Ricetta ricetta = new Ricetta() { IDStudio = id, Data = DateTime.Today, EAN1 = "EAN" + id };
			ricetta.Paziente.CodiceFiscale = assistito;
			if (conDettaglio)
				ricetta.AggiungiDettaglio(new RicettaDettaglio() { Codice = "012345678", Quantita = 1 });
			return ricetta;
		}

		/// <summary>
		/// The folder may be null, as in the VerificaRicette test; when it is given, the receipt
		/// attachment is expected to be written there.
		/// </summary>
		private RichiestaInvioRicette Ricette(string cartella)
		{
			RichiestaInvioRicette richiesta = new RichiestaInvioRicette() { CartellaRicette = cartella };
			Dati.Medico(richiesta.Medico);
			richiesta.AggiungiRicetta(Ricetta(1, Dati.Lavoratore, true));
			// The tests expect the server to reject this second patient with code ASSISTITO, while
			// it accepts the first.
			richiesta.AggiungiRicetta(Ricetta(2, "GLLMRC90D04L219J", true));
			return richiesta;
		}

		private RispostaEsitoInvioRicette Verifica(DateTime inizio, DateTime fine, string protocollo)
		{
			RichiestaEsitoInvioRicette richiesta = new RichiestaEsitoInvioRicette() { DataInizio = inizio, DataFine = fine, ProtocolloSAC = protocollo };
			Dati.Medico(richiesta.Medico);
			return servizi.VerificaRicette(richiesta);
		}

		[Fact]
		public void ElencoAssistitiFillsEveryPazienteField()
		{
			RichiestaElencoAssistiti richiesta = new RichiestaElencoAssistiti();
			Dati.Medico(richiesta.Medico);
			RispostaElencoAssistiti risposta = servizi.ElencoAssistiti(richiesta);
			Dati.OK(risposta.Esito, risposta.Errori);
			// Pazienti is an untyped Array, so it is cast before LINQ can compare the fiscal codes
			// in order.
			Paziente[] pazienti = risposta.Pazienti.Cast<Paziente>().ToArray();
			Assert.Equal(new[] { Dati.Lavoratore, "VRDGPP75B12F205Y" }, pazienti.Select(p => p.CodiceFiscale));
			Paziente laura = pazienti[0];
			Assert.Equal(new[] { "BIANCHI", "LAURA", "201", "201", "201", "120", "120", "120", "RM" }, new[] { laura.Cognome, laura.Nome, laura.CodiceAsl, laura.CodiceAslResidenza, laura.CodiceAslResidenzaAnagrafeTributaria, laura.CodiceRegione, laura.CodiceRegioneResidenza, laura.CodiceRegioneResidenzaAnagrafeTributaria, laura.Provincia });
			Assert.Equal(new[] { new DateTime(1980, 1, 1), new DateTime(2030, 12, 31), new DateTime(2010, 1, 1), new DateTime(2099, 12, 31), new DateTime(2099, 12, 31) }, new[] { laura.DataNascita, laura.DataScadenzaTessera, laura.DataInizioAssistenza, laura.DataFineAssistenza, laura.DataFineAssistenzaSSN });
			// The second exemption, at index 1, is the one checked, and the next assertion
			// requires that there are exactly two.
			Esenzione esenzione = (Esenzione)laura.Esenzioni.GetValue(1);
			Assert.Equal(2, laura.Esenzioni.Length);
			Assert.Equal("048", esenzione.Codice);
			Assert.Equal(new DateTime(2029, 2, 28), esenzione.DataScadenza);
		}

		[Fact]
		public void ElencoRicettariGivesThoseDeliveredFromTheDate()
		{
			// Only pads delivered from this date on are expected, so just those with progressive
			// numbers 0000002 and 0000003 come back.
			RichiestaElencoRicettari richiesta = new RichiestaElencoRicettari() { DataConsegna = new DateTime(2026, 3, 1) };
			Dati.Medico(richiesta.Medico);
			RispostaElencoRicettari risposta = servizi.ElencoRicettari(richiesta);
			Dati.OK(risposta.Esito, risposta.Errori);
			Assert.Equal(new[] { "0000002", "0000003" }, risposta.Ricettari.Cast<Ricettario>().Select(r => r.Progressivo));
			Ricettario ricettario = (Ricettario)risposta.Ricettari.GetValue(0);
			// Five fields are joined with spaces so that one string comparison checks them all.
			Assert.Equal("2026 120 201 MMG 000001", string.Join(" ", ricettario.Anno, ricettario.CodiceRegione, ricettario.CodiceAsl, ricettario.CodiceSpecializzazione, ricettario.CodiceStruttura));
		}

		[Fact]
		public void ElencoEsentiRedditoGivesEachEsenteWithItsEsenzione()
		{
			RichiestaEsentiReddito richiesta = new RichiestaEsentiReddito();
			Dati.Medico(richiesta.Medico);
			RispostaEsentiReddito risposta = servizi.ElencoEsentiReddito(richiesta);
			Dati.OK(risposta.Esito, risposta.Errori);
			// Skip(1) checks only the second exempt patient, while the first one is checked
			// through its exemption expiry below.
			Assert.Equal(new[] { "VERDI GIUSEPPE E02" }, risposta.Pazienti.Cast<Paziente>().Skip(1).Select(p => p.Cognome + " " + p.Nome + " " + ((Esenzione)p.Esenzioni.GetValue(0)).Codice));
			Assert.Equal(2, risposta.Pazienti.Length);
			Assert.Equal(new DateTime(2027, 3, 31), ((Esenzione)((Paziente)risposta.Pazienti.GetValue(0)).Esenzioni.GetValue(0)).DataScadenza);
		}

		[Fact]
		public void FaultsAndRefusedCredentialsComeBackAsFallita()
		{
			RichiestaElencoAssistiti pinErrato = new RichiestaElencoAssistiti();
			// The named argument replaces only the PIN, so the password stays the default.
			Dati.Medico(pinErrato.Medico, pin: "0000000000");
			RispostaElencoAssistiti assistiti = servizi.ElencoAssistiti(pinErrato);
			Assert.Equal(EsitoRichiesta.Fallita, assistiti.Esito);
			Assert.Equal("PIN errato", Dati.Errore(assistiti.Errori).Descrizione);
			// A refused request still gives an empty Pazienti array rather than null.
			Assert.Empty(assistiti.Pazienti);

			RichiestaEsentiReddito passwordErrata = new RichiestaEsentiReddito();
			// A wrong password shows up as a transport WebException, whereas a wrong PIN gets a
			// descriptive error from the server.
			Dati.Medico(passwordErrata.Medico, password: "sbagliata");
			RispostaEsentiReddito esenti = servizi.ElencoEsentiReddito(passwordErrata);
			Assert.Equal(EsitoRichiesta.Fallita, esenti.Esito);
			Assert.Equal("WebException", Dati.Errore(esenti.Errori).Codice);
		}

		[Fact]
		public void InviaRicetteGivesProtocolReceiptAndRejectedPrescriptions()
		{
			// A folder with a fresh GUID name keeps the attachment file from clashing with other
			// runs, and it is deleted once the assertions pass.
			string cartella = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(cartella);
			RichiestaInvioRicette richiesta = Ricette(cartella);
			RispostaInvioRicette risposta = servizi.InviaRicette(richiesta);
			Dati.OK(risposta.Esito, risposta.Errori);
			Assert.False(string.IsNullOrEmpty(risposta.ProtocolloSAC));
			Assert.Equal(DateTime.Today, risposta.Data.Date);
			Assert.NotEmpty(risposta.Allegato);
			// The reported size must equal the attachment's byte count, and the file saved under
			// NomeAllegato must hold the same bytes.
			Assert.Equal(risposta.Allegato.Length, risposta.DimensioneAllegato);
			Assert.Equal(risposta.Allegato, File.ReadAllBytes(Path.Combine(cartella, risposta.NomeAllegato)));
			Ricetta errata = (Ricetta)Assert.Single(risposta.RicetteErrate);
			Assert.Equal(2, errata.IDStudio);
			Assert.Equal("ASSISTITO", Dati.Errore(errata.Errori).Codice);
			// Sent again, the rejected prescription shows the errors of the new sending alone.
			Array errori = errata.Errori;
			Assert.Equal(errori.Length, ((Ricetta)Assert.Single(servizi.InviaRicette(richiesta).RicetteErrate)).Errori.Length);
			Directory.Delete(cartella, true);
		}

		[Fact]
		public void VerificaRicetteReportsTheBatchWithinTheDates()
		{
			// No folder is given because only the protocol number is needed.
			string protocollo = servizi.InviaRicette(Ricette(null)).ProtocolloSAC;
			RispostaEsitoInvioRicette risposta = Verifica(DateTime.Today, DateTime.Today, protocollo);
			Dati.OK(risposta.Esito, risposta.Errori);
			EsitoRicetta[] esiti = risposta.Esiti.Cast<EsitoRicetta>().ToArray();
			Assert.Equal(new[] { "EAN1", "EAN2" }, esiti.Select(e => e.EAN1));
			Assert.All(esiti, e => Assert.Equal(protocollo, e.ProtocolloSAC));
			Assert.Empty(esiti[0].Errori);
			Assert.Equal("ASSISTITO", Dati.Errore(esiti[1].Errori).Codice);

			// A range that starts tomorrow excludes today's batch, so no outcomes come back even
			// for the same protocol.
			Assert.Empty(Verifica(DateTime.Today.AddDays(1), DateTime.Today.AddDays(2), protocollo).Esiti);
		}
	}
}
