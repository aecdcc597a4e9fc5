// Stand-in for Sogei's Sistema TS web services, for the tests and the example: not Sogei's code.
// It answers invio, annullamento and rettifica of certificati di malattia, elenco assistiti,
// elenco ricettari, esenti per reddito, invio ricette and esito ricette over SOAP 1.1 on
// 127.0.0.1, checking HTTP Basic credentials, PIN and codici fiscali against Sogei.xml. Values
// that travel encrypted are decrypted with the private key of SanitelCF.pfx (SanitelCF.cer is the
// certificate clients encrypt with). Certificates and prescriptions are kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace Sogei
{
	public class Server
	{
		static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		static readonly XNamespace T = "http://tipicert.xsd.cert.mirsac.sanita.finanze.it";
		static readonly XNamespace R = "http://ricevuta.xsd.cert.mirsac.sanita.finanze.it";

		class Rifiuto : Exception
		{
			public string Tipo, Sezione;
			public Rifiuto(string tipo, string descrizione, string sezione) : base(descrizione) { Tipo = tipo; Sezione = sezione; }
		}

		class Certificato
		{
			public string Medico, Lavoratore, Id;
			public DateTime Ricezione;
			public XElement Richiesta;
			public bool Annullato;
		}

		class RicettaRicevuta
		{
			public string Medico, Protocollo;
			public DateTime Ricezione;
			public XElement Ricetta;
			public List<Rifiuto> Errori = new List<Rifiuto>();
		}

		readonly HttpListener listener = new HttpListener();
		readonly XElement data;
		readonly RSA key;
		readonly Dictionary<string, Certificato> certificati = new Dictionary<string, Certificato>();
		readonly List<RicettaRicevuta> ricette = new List<RicettaRicevuta>();
		int progressivo;

		public static void Main(string[] args)
		{
			Server server = new Server(args.Length > 0 ? int.Parse(args[0]) : 8089);
			Console.WriteLine("Sogei stand-in listening on {0}", server.listener.Prefixes.First());
			Thread.Sleep(Timeout.Infinite);
		}

		public Server(int port)
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			data = XElement.Load(Path.Combine(folder, "Sogei.xml"));
			key = new X509Certificate2(Path.Combine(folder, "SanitelCF.pfx"), "").GetRSAPrivateKey();
			listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
			listener.Start();
			new Thread(() =>
			{
				while (listener.IsListening)
				{
					try { Gestisci(listener.GetContext()); }
					catch (Exception) { }
				}
			}) { IsBackground = true }.Start();
		}

		void Gestisci(HttpListenerContext ctx)
		{
			string[] credenziali = Encoding.UTF8.GetString(Convert.FromBase64String((ctx.Request.Headers["Authorization"] ?? "Basic ").Substring(6))).Split(new[] { ':' }, 2);
			XElement medico = data.Elements("medico").FirstOrDefault(m => credenziali.Length == 2 && (string)m.Attribute("utente") == credenziali[0] && (string)m.Attribute("password") == credenziali[1]);
			XElement body = XDocument.Load(ctx.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
			XElement risposta;
			if (medico == null)
			{
				ctx.Response.StatusCode = 401;
				ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Sogei\"");
				ctx.Response.Close();
				return;
			}
			try
			{
				risposta = Operazione(medico, body);
			}
			catch (Exception ex)
			{
				ctx.Response.StatusCode = 500;
				risposta = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
			}
			byte[] bytes = new UTF8Encoding(false).GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", risposta)).ToString(SaveOptions.DisableFormatting));
			ctx.Response.ContentType = "text/xml; charset=utf-8";
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
		}

		XElement Operazione(XElement medico, XElement body)
		{
			string cf = (string)medico.Attribute("codiceFiscale");
			XNamespace ns = body.Name.Namespace;
			// The prescription services carry the doctor's codice fiscale and PIN in the busta.
			if (M(body, "busta") != null)
				Autentica(medico, V(body, "busta", "codiceFiscaleMedico"), V(body, "busta", "pincode"));
			switch (body.Name.LocalName)
			{
				case "invioCertificato":
					return Ricevuta("ricevuta", () => Invio(medico, body));
				case "annullamentoCertificato":
					return Ricevuta("ricevutaAnn", () => Annullamento(medico, body));
				case "rettificaCertificato":
					return Ricevuta("ricevutaRett", () => Rettifica(medico, body));
				case "listaEsentiPerReddito":
					return new XElement(ns + "listaEsentiPerRedditoResponse", new XElement("listaEsentiPerRedditoReturn", new XElement((XNamespace)"http://dto.ejbs" + "esenti",
						medico.Elements("esente").Select(e => Elemento("http://dto.ejbs", "esente", e)))));
				case "visualizzaElencoAssistiti":
					return Elenco(body, medico.Elements("assistito").Select(a => Elemento(ns, "item", a, new XElement(ns + "esenzioni", a.Elements("esenzione").Select(e => Elemento(ns, "item", e))))));
				case "visualizzaElencoRicettari":
					return Elenco(body, medico.Elements("ricettario").Where(r => (DateTime)r.Attribute("dataConsegna") >= D(body, "dataConsegna")).Select(r => Elemento(ns, "item", r)));
				case "invioRicette":
					return InvioRicette(medico, cf, body);
				case "visualizzaElencoStatoRicette":
					string protocollo = V(body, "protocolloSAC");
					return Elenco(body, ricette.Where(r => r.Medico == cf && r.Ricezione.Date >= D(body, "dataInizio").Date && r.Ricezione.Date <= D(body, "dataFine").Date && (string.IsNullOrEmpty(protocollo) || r.Protocollo == protocollo))
						.Select(r => new XElement(ns + "item", new XElement(ns + "data", r.Ricezione), new XElement(ns + "protocolloSAC", r.Protocollo), new XElement(ns + "ean1", V(r.Ricetta, "ean1")), new XElement(ns + "ean2", V(r.Ricetta, "ean2")),
							new XElement(ns + "errori", r.Errori.Select(Errore)))));
			}
			throw new Exception("Operazione sconosciuta: " + body.Name);
		}

		XElement Invio(XElement medico, XElement body)
		{
			string cf = Autentica(medico, V(body, "medico", "codiceFiscale"), V(body, "medico", "pincode"));
			XElement certificato = M(body, "certificato");
			DateTime fine = D(certificato, "dataFine");
			Controlla(certificato, fine);
			Certificato c = new Certificato() { Medico = cf, Lavoratore = Decifra(V(body, "lavoratore", "codiceFiscale"), "lavoratore"), Id = Nuovo(), Ricezione = DateTime.Now, Richiesta = body };
			certificati[c.Id] = c;
			return new XElement(R + "ricevutaOk", new XElement(R + "idCertificato", c.Id), new XElement(R + "dataRicezione", c.Ricezione));
		}

		XElement Annullamento(XElement medico, XElement body)
		{
			Trova(medico, body).Annullato = true;
			return new XElement(R + "ricevutaOk", new XElement(R + "idAnnullamento", Nuovo()), new XElement(R + "dataRicezione", DateTime.Now));
		}

		XElement Rettifica(XElement medico, XElement body)
		{
			Certificato c = Trova(medico, body);
			XElement certificato = M(c.Richiesta, "certificato");
			DateTime fine = D(body, "dataFine");
			Controlla(certificato, fine);
			M(certificato, "dataFine").Value = XmlConvert.ToString(fine, XmlDateTimeSerializationMode.Unspecified);
			return new XElement(R + "ricevutaOk", new XElement(R + "idCertificato", c.Id), new XElement(R + "dataRicezione", c.Ricezione),
				new XElement(R + "lavoratore", new XElement(T + "codiceFiscale", c.Lavoratore)), Copia(R, certificato),
				Copia(R, M(c.Richiesta, "residenzaODomicilioAbituale")), Copia(R, M(c.Richiesta, "indirizzoDiReperibilita")));
		}

		XElement InvioRicette(XElement medico, string cf, XElement body)
		{
			XNamespace ns = body.Name.Namespace;
			string protocollo = Nuovo();
			StringBuilder ricevuta = new StringBuilder(string.Format("Ricevuta invio ricette - protocollo {0} - medico {1}\r\n", protocollo, cf));
			List<RicettaRicevuta> lotto = new List<RicettaRicevuta>();
			foreach (XElement item in M(body, "ricette").Elements())
			{
				RicettaRicevuta r = new RicettaRicevuta() { Medico = cf, Protocollo = protocollo, Ricezione = DateTime.Now, Ricetta = item };
				string assistito = Decifra(V(item, "codiceFiscaleAssistito"), "ricetta");
				if (!medico.Elements("assistito").Any(a => (string)a.Attribute("codiceFiscale") == assistito))
					r.Errori.Add(new Rifiuto("ASSISTITO", "L'assistito non è tra gli assistiti del medico", "ricetta"));
				if (!M(item, "dettagli").Elements().Any())
					r.Errori.Add(new Rifiuto("DETTAGLIO", "La ricetta non ha alcuna prestazione", "dettagli"));
				if (r.Errori.Count == 0)
					ricevuta.AppendFormat("Ricetta {0} del {1:dd/MM/yyyy} accettata\r\n", V(item, "idStudio"), D(item, "data"));
				lotto.Add(r);
			}
			ricette.AddRange(lotto);
			return new XElement(ns + "invioRicetteResponse", new XElement(ns + "protocolloSAC", protocollo), new XElement(ns + "dataRicezione", DateTime.Now),
				new XElement(ns + "nomeAllegato", "Ricevuta_" + protocollo + ".txt"), new XElement(ns + "allegato", Convert.ToBase64String(Encoding.UTF8.GetBytes(ricevuta.ToString()))),
				new XElement(ns + "ricetteErrate", lotto.Where(r => r.Errori.Count > 0).Select(r => new XElement(ns + "item", new XElement(ns + "idStudio", V(r.Ricetta, "idStudio")), new XElement(ns + "errori", r.Errori.Select(Errore))))));
		}

		// Annulment and rettifica find the certificate by id, for the same doctor and worker.
		Certificato Trova(XElement medico, XElement body)
		{
			string cf = Autentica(medico, V(body, "codiceFiscaleMedico"), V(body, "pincodeMedico"));
			string lavoratore = Decifra(V(body, "codiceFiscaleLavoratore"), "lavoratore");
			Certificato c;
			if (!certificati.TryGetValue(V(body, "idCertificato") ?? "", out c) || c.Medico != cf || c.Lavoratore != lavoratore)
				throw new Rifiuto("CERTIFICATO", "Certificato inesistente", "idCertificato");
			if (c.Annullato)
				throw new Rifiuto("CERTIFICATO", "Certificato già annullato", "idCertificato");
			return c;
		}

		void Controlla(XElement certificato, DateTime fine)
		{
			if (fine < D(certificato, "dataInizio"))
				throw new Rifiuto("DATE", "La data di fine precede la data di inizio", "certificato");
		}

		string Autentica(XElement medico, string cf, string pincode)
		{
			if (cf != (string)medico.Attribute("codiceFiscale"))
				throw new Rifiuto("MEDICO", "Il codice fiscale non è quello del medico autenticato", "medico");
			if (Decifra(pincode, "medico") != (string)medico.Attribute("pin"))
				throw new Rifiuto("PINCODE", "PIN errato", "medico");
			return cf;
		}

		string Decifra(string cifrato, string sezione)
		{
			try
			{
				return Encoding.UTF8.GetString(key.Decrypt(Convert.FromBase64String(cifrato), RSAEncryptionPadding.Pkcs1));
			}
			catch (Exception)
			{
				throw new Rifiuto("CIFRATURA", "Valore cifrato non valido", sezione);
			}
		}

		string Nuovo()
		{
			return DateTime.Now.ToString("yyMMdd") + (++progressivo).ToString("D6");
		}

		XElement Ricevuta(string nome, Func<XElement> operazione)
		{
			try
			{
				return new XElement(R + nome, operazione());
			}
			catch (Rifiuto ex)
			{
				return new XElement(R + nome, new XElement(R + "ricevutaNonOk", Errore(ex)));
			}
		}

		static XElement Errore(Rifiuto ex)
		{
			return new XElement(T + "errore", new XElement(T + "tipoErrore", ex.Tipo), new XElement(T + "descrizione", ex.Message), new XElement(T + "sezioneErrata", ex.Sezione));
		}

		static XElement Elenco(XElement body, IEnumerable<XElement> elementi)
		{
			XNamespace ns = body.Name.Namespace;
			return new XElement(ns + (body.Name.LocalName + "Response"), new XElement(ns + (body.Name.LocalName + "Return"), elementi));
		}

		// The attributes of a data file entry become the elements of the wire type.
		static XElement Elemento(XNamespace ns, string nome, XElement voce, params object[] altro)
		{
			return new XElement(ns + nome, voce.Attributes().Select(a => new XElement(ns + a.Name.LocalName, a.Value)), altro);
		}

		static XElement Copia(XNamespace ns, XElement e)
		{
			return e == null ? null : new XElement(ns + e.Name.LocalName, e.HasElements ? e.Elements().Select(x => Copia(T, x)) : (object)e.Value);
		}

		static XElement M(XElement e, string nome)
		{
			return e == null ? null : e.Elements().FirstOrDefault(x => x.Name.LocalName == nome);
		}

		static string V(XElement e, params string[] percorso)
		{
			foreach (string nome in percorso) e = M(e, nome);
			return e == null ? null : e.Value;
		}

		static DateTime D(XElement e, string nome)
		{
			return XmlConvert.ToDateTime(V(e, nome), XmlDateTimeSerializationMode.Unspecified);
		}
	}
}
