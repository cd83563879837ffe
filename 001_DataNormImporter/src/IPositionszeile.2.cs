using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// Zeile einer LV = Position
	/// </summary>
	[ComVisible(true), Guid("E9B8CB6C-55AE-4de2-B2D2-016F5676CFF9")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IPositionszeile
	{
		/// <summary>
		/// liest den Status
		/// </summary>
		Status Status {get;}
		/// <summary>
		/// liest die Beschreibung
		/// </summary>
		string Beschreibung {get;}
		/// <summary>
		/// liest den Aufmerker
		/// </summary>
		string Aufmerker {get;}
		/// <summary>
		/// liest den Identifikationsmerker
		/// </summary>
		string IDMerker {get;}
		/// <summary>
		/// liest die Identifikationsnummer
		/// </summary>
		string IDNummer {get;}
		/// <summary>
		/// liest die Menge
		/// </summary>
		double Menge {get;}
		/// <summary>
		/// liest das Referenzkuerzel
		/// </summary>
		string Referenzkuerzel {get;}
	}
}
