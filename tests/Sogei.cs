using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace TelbeLio.Tests
{
	/// <summary>
	/// Starts the Sogei stand-in on the port that App.config names, once for all the tests.
	/// </summary>
	public class SogeiFixture : IDisposable
	{
		private readonly Process server = Process.Start(new ProcessStartInfo("mono", Path.Combine(Path.GetDirectoryName(typeof(SogeiFixture).Assembly.Location), "Sogei.exe") + " 8090") { UseShellExecute = false, RedirectStandardOutput = true });

		/// <summary>
		/// Two Mono quirks of a test domain, which has no entry assembly: the settings provider
		/// looks for the entry assembly's config, and the first SOAP proxy swaps in System.Web's
		/// configuration system, which finds no config either. The proxy is made once here, the
		/// client configuration system put back, and the library's settings copied from App.config.
		/// </summary>
		public SogeiFixture()
		{
			server.StandardOutput.ReadLine();
			FieldInfo sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
			object client = sistema.GetValue(null);
			new Services.Sanita.Sogei.LER.ListaEsentiRedditoService().Dispose();
			sistema.SetValue(null, client);
			ClientSettingsSection section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/TelbeLio.Properties.Settings");
			foreach (SettingElement setting in section.Settings)
				Properties.Settings.Default[setting.Name] = setting.Value.ValueXml.InnerText;
		}

		public void Dispose()
		{
			server.Kill();
			server.WaitForExit();
		}
	}

	[CollectionDefinition("Sogei")]
	public class SogeiCollection : ICollectionFixture<SogeiFixture>
	{
	}

	static class Dati
	{
		public const string Lavoratore = "BNCLRA80A41H501X";
		public static readonly string Chiave = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SanitelCF.cer");

		public static void Medico(Medico medico, string pin = "1234567890", string password = "Salute01")
		{
			medico.Utente = "MEDICO01";
			medico.Password = password;
			medico.PIN = pin;
			medico.CodiceFiscale = "RSSMRA60A01H501Z";
			medico.CodiceRegione = "120";
			medico.CodiceASL = "201";
		}

		public static void OK(EsitoRichiesta esito, object errori)
		{
			Assert.True(esito == EsitoRichiesta.OK, string.Join("\n", ((Array)errori).Cast<Errore>().Select(e => e.Codice + ": " + e.Descrizione + "\n" + e.Sezione)));
		}

		public static Errore Errore(Array errori)
		{
			Assert.NotEmpty(errori);
			return (Errore)errori.GetValue(0);
		}
	}
}
