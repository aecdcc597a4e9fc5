/*
 * Value 0 means OK, so an unset Esito reads as success.
 */
using System;
using System.Runtime.InteropServices;

namespace TelbeLio
{
	// Risultato di una richiesta
	[ComVisible(true), Guid("EEFF49EC-68C0-4d38-801A-EE140F74DCD6")]
	public enum EsitoRichiesta
	{
		OK = 0,
		Fallita = 1
	}
}
