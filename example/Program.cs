// Example host: runs each job of TelbeLio once against the Sogei stand-in (stubs/Sogei, started
// first on port 8089) and prints what came back.
using System;
using System.IO;
using TelbeLio;

/// <summary>
/// Runs each service call once, in an order where later calls use ids returned by earlier ones, and
/// prints the outcome and any errors of each.
/// </summary>
class Esempio
{
	static void Main()
	{
		string chiave = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SanitelCF.cer");
		ServiziMalattia malattia = new ServiziMalattia() { EncryptionToolLocation = "/usr/bin/openssl", EncryptionKeyLocation = chiave };
		Servizi servizi = new Servizi() { EncryptionToolLocation = "/usr/bin/openssl", EncryptionKeyLocation = chiave };

		RichiestaInviaCertificato invio = new RichiestaInviaCertificato();
		Medico(invio.Medico);
		invio.Paziente.CodiceFiscale = "BNCLRA80A41H501X";
		invio.Certificato.DataRilascio = invio.Certificato.DataInizio = DateTime.Today;
		invio.Certificato.DataFine = DateTime.Today.AddDays(5);
		invio.Certificato.Diagnosi.Codice = "487.1";
		invio.Certificato.Diagnosi.Note = "Influenza";
		invio.Domicilio = new Residenza() { Indirizzo = "Via Roma 1", CAP = "00100", Comune = "Roma", Provincia = "RM" };
		RispostaInviaCertificato conDiagnosi = malattia.InviaCertificato(invio);
		Stampa("InviaCertificato con diagnosi", conDiagnosi.Esito, conDiagnosi.IDCertificato + " del " + conDiagnosi.DataRicezione, conDiagnosi.Errori);
		// The same request is sent again with only the diagnosis code cleared. The certificate it
		// returns is the one cancelled further down.
		invio.Certificato.Diagnosi.Codice = null;
		RispostaInviaCertificato senzaDiagnosi = malattia.InviaCertificato(invio);
		Stampa("InviaCertificato senza diagnosi", senzaDiagnosi.Esito, senzaDiagnosi.IDCertificato + " del " + senzaDiagnosi.DataRicezione, senzaDiagnosi.Errori);

		// A certificate is identified by its id together with its reception date, both taken from
		// the first sending. The end date moves from today+5 to today+10.
		RichiestaRettificaCertificato rettifica = new RichiestaRettificaCertificato() { IDCertificato = conDiagnosi.IDCertificato, DataRicezione = conDiagnosi.DataRicezione, DataFine = DateTime.Today.AddDays(10) };
		Medico(rettifica.Medico);
		rettifica.Paziente.CodiceFiscale = invio.Paziente.CodiceFiscale;
		RispostaRettificaCertificato rettificato = malattia.RettificaCertificato(rettifica);
		Stampa("RettificaCertificato", rettificato.Esito, rettificato.IDCertificato + (rettificato.Certificato != null ? " fine " + rettificato.Certificato.DataFine.ToShortDateString() : ""), (Array)rettificato.Errori);

		RichiestaAnnullamentoCertificato annullamento = new RichiestaAnnullamentoCertificato() { IDCertificato = senzaDiagnosi.IDCertificato, DataRicezione = senzaDiagnosi.DataRicezione };
		Medico(annullamento.Medico);
		annullamento.Paziente.CodiceFiscale = invio.Paziente.CodiceFiscale;
		// The identical cancellation is sent twice, so the second printout shows how a repeated
		// cancellation of the same certificate is answered.
		for (int volta = 1; volta <= 2; volta++)
		{
			RispostaAnnullamentoCertificato annullato = malattia.AnnullaCertificato(annullamento);
			Stampa("AnnullaCertificato (" + volta + ")", annullato.Esito, annullato.IDAnnullamento + " del " + annullato.DataRicezione, annullato.Errori);
		}

		RichiestaElencoAssistiti assistiti = new RichiestaElencoAssistiti();
		Medico(assistiti.Medico);
		RispostaElencoAssistiti elencoAssistiti = servizi.ElencoAssistiti(assistiti);
		Stampa("ElencoAssistiti", elencoAssistiti.Esito, "", elencoAssistiti.Errori);
		foreach (Paziente p in elencoAssistiti.Pazienti)
			Console.WriteLine("  {0} {1} {2}, nato il {3:d}, esenzioni {4}", p.CodiceFiscale, p.Cognome, p.Nome, p.DataNascita, p.Esenzioni.Length);

		// Only the PIN changes. The other credentials stay valid, so this call shows the answer to
		// a wrong PIN alone.
		assistiti.Medico.PIN = "0000000000";
		RispostaElencoAssistiti pinErrato = servizi.ElencoAssistiti(assistiti);
		Stampa("ElencoAssistiti con PIN errato", pinErrato.Esito, "", pinErrato.Errori);

		RichiestaElencoRicettari ricettari = new RichiestaElencoRicettari() { DataConsegna = new DateTime(2026, 3, 1) };
		Medico(ricettari.Medico);
		RispostaElencoRicettari elencoRicettari = servizi.ElencoRicettari(ricettari);
		Stampa("ElencoRicettari dal 01/03/2026", elencoRicettari.Esito, "", elencoRicettari.Errori);
		foreach (Ricettario r in elencoRicettari.Ricettari)
			Console.WriteLine("  {0} {1}{2} {3}", r.Anno, r.CodiceRegione, r.CodiceAsl, r.Progressivo);

		RichiestaEsentiReddito esenti = new RichiestaEsentiReddito();
		Medico(esenti.Medico);
		RispostaEsentiReddito elencoEsenti = servizi.ElencoEsentiReddito(esenti);
		Stampa("ElencoEsentiReddito", elencoEsenti.Esito, "", elencoEsenti.Errori);
		foreach (Paziente p in elencoEsenti.Pazienti)
			Console.WriteLine("  {0} {1} {2} esenzione {3}", p.CodiceFiscale, p.Cognome, p.Nome, ((Esenzione)p.Esenzioni.GetValue(0)).Codice);

		RichiestaInvioRicette invioRicette = new RichiestaInvioRicette();
		Medico(invioRicette.Medico);
		// The first prescription has one detail line and the second has none, so both shapes get
		// sent.
		invioRicette.AggiungiRicetta(Ricetta(1, "BNCLRA80A41H501X", true));
		invioRicette.AggiungiRicetta(Ricetta(2, "GLLMRC90D04L219J", false));
		RispostaInvioRicette inviate = servizi.InviaRicette(invioRicette);
		Stampa("InviaRicette", inviate.Esito, inviate.ProtocolloSAC + " " + inviate.NomeAllegato + " (" + inviate.DimensioneAllegato + " byte)", inviate.Errori);
		foreach (Ricetta r in inviate.RicetteErrate)
			Stampa("  ricetta scartata " + r.IDStudio, EsitoRichiesta.Fallita, "", r.Errori);

		// The check covers today only and is narrowed to the protocol just returned by
		// InviaRicette.
		RichiestaEsitoInvioRicette verifica = new RichiestaEsitoInvioRicette() { DataInizio = DateTime.Today, DataFine = DateTime.Today, ProtocolloSAC = inviate.ProtocolloSAC };
		Medico(verifica.Medico);
		RispostaEsitoInvioRicette verificate = servizi.VerificaRicette(verifica);
		Stampa("VerificaRicette", verificate.Esito, "", verificate.Errori);
		foreach (EsitoRicetta e in verificate.Esiti)
			Stampa("  " + e.ProtocolloSAC + " " + e.EAN1, e.Errori.Length == 0 ? EsitoRichiesta.OK : EsitoRichiesta.Fallita, "", e.Errori);
	}

	/// <summary>
	/// Every request in this host carries the same doctor's credentials.
	/// </summary>
	static void Medico(Medico medico)
	{
		medico.Utente = "MEDICO01";
		medico.Password = "Salute01";
		medico.PIN = "1234567890";
		medico.CodiceFiscale = "RSSMRA60A01H501Z";
		medico.CodiceRegione = "120";
		medico.CodiceASL = "201";
	}

	static Ricetta Ricetta(int id, string assistito, bool conDettaglio)
	{
		// EAN1 is the prefix with the id appended: id 1 gives "120000000001" (12 characters),
		// while id 10 would give 13.
		Ricetta ricetta = new Ricetta() { IDStudio = id, Data = DateTime.Today, EAN1 = "12000000000" + id, TipoPrescrizione = TipoPrescrizione.Farmaceutica };
		ricetta.Paziente.CodiceFiscale = assistito;
		if (conDettaglio)
			ricetta.AggiungiDettaglio(new RicettaDettaglio() { Codice = "012345678", Descrizione = "Paracetamolo 500 mg", Quantita = 1 });
		return ricetta;
	}

	/// <summary>
	/// errori may be any array, but each element is cast to Errore. An element of another type
	/// throws InvalidCastException.
	/// </summary>
	static void Stampa(string lavoro, EsitoRichiesta esito, string dati, Array errori)
	{
		Console.WriteLine("{0}: {1} {2}", lavoro, esito, dati);
		foreach (Errore errore in errori)
			Console.WriteLine("  errore {0}: {1}", errore.Codice, errore.Descrizione);
	}
}
