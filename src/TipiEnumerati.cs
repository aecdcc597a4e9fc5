/*
 * Enumerations shared by the COM data objects, each with a fixed Guid so its COM identity stays
 * stable. PrioritaRichiesta and IndicazionePrescrizione are flag sets whose power-of-two values
 * can be combined with bitwise OR, and the others hold exactly one value.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

using TelbeLio.Services;
using TelbeLio.Services.Sanita.Sogei.MMG;
using TelbeLio.Services.Sanita.Sogei.IL;
using TelbeLio.Services.Sanita.Sogei.EA;
using TelbeLio.Services.Sanita.Sogei.EAER;
using TelbeLio.Services.Sanita.Sogei.ER;
using TelbeLio.Services.Sanita.Sogei.ACM;
using TelbeLio.Services.Sanita.Sogei.ICM;


namespace TelbeLio
{
	#region Tipi enumerati
	// Priorità di una prestazione
	[Flags]
	[ComVisible(true), Guid("3090214B-2AE9-4b98-9080-CCF65DF7EBA8")]
	public enum PrioritaRichiesta
	{
		/// <summary>
		/// Nessuna = 0 is the empty set; for example, Urgente | Differita gives 1 | 4 = 5.
		/// </summary>
		Nessuna			= 0,
		Urgente			= 1,
		Breve			= 2,
		Differita		= 4,
		Programmata		= 8
	}
	// Tipo di prescrizione effettuata
	[ComVisible(true), Guid("4F0E1279-D1DC-4dd2-BC49-18630431BE45")]
	public enum TipoPrescrizione
	{
		/// <summary>
		/// Implicit values 0 and 1, so a default TipoPrescrizione is Farmaceutica.
		/// </summary>
		Farmaceutica,
		Specialistica
	}
	// Tipo di visita effettuata
	[ComVisible(true), Guid("A8B765FF-2BAE-41a7-8D70-C3FFC6A8EE4B")]
	public enum TipoVisita
	{
		Ambulatoriale,
		Domiciliare
	}
	// Tipo di operazione da compiere
	[ComVisible(true), Guid("ACFB8D00-14F5-4db1-9346-14C9B8F80F24")]
	public enum TipoOperazione
	{
		Inserimento,
		Variazione,
		Cancellazione
	}
	// Indicazioni sulla prescrizione
	[Flags]
	[ComVisible(true), Guid("995AF19B-4AC5-497e-B5B7-0FFA4D10AD9F")]
	public enum IndicazionePrescrizione
	{
		Nessuna =				0,
		Suggerita =				1,
		Ricovero =				2,
		/// <summary>
		/// Altro uses bit 1024, leaving bits 4 to 512 free; for example, Suggerita | Altro gives
		/// 1025.
		/// </summary>
		Altro =					1024
	}
	/// <summary>
	/// Tipo certificato di malattia
	/// </summary>
	[ComVisible(true), Guid("E0D2C002-BAF9-44a4-A177-A97CF8D7E9A9")]
	public enum TipoCertificatoMalattia
	{
		/// <summary>
		/// The values are explicit, so reordering the members does not change what they stand for.
		/// </summary>
		Inizio				= 0,
		Continuazione		= 1,
		Ricaduta			= 2
	}
	#endregion
}
