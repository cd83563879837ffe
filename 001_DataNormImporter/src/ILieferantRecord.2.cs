using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// A supplier record from a text set file, carrying its own Status like the other record types.
	/// </summary>
	[ComVisible(true), Guid("50CAC252-74A2-4537-B790-D3C43059DD2C")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ILieferantRecord
	{
		Status Status {get;}
		/// <summary>
		/// liest den Matchcode
		/// </summary>
		string Matchcode{get;}
		/// <summary>
		/// gibt den Aufmerker zurueck
		/// </summary>
		string Aufmerker {get;}
		/// <summary>
		/// gibt den Identifikationsmerker zurueck
		/// </summary>
		string IDMerker {get;}
		/// <summary>
		/// liefert das Referenzkuerzel zurueck
		/// </summary>
		string Referenzkuerzel {get;}
		/// <summary>
		/// liest die Menge der Verrechnungseinheit
		/// </summary>
		double Menge {get;}
		/// <summary>
		/// liest den Matchcode des Lieferanten
		/// </summary>
		string Lieferant{get;}
		/// <summary>
		/// liest die Anzahl der unter einer Position abgelegten Aktivitaeten
		/// </summary>
		int ActivityCount {get;}
		/// <summary>
		/// liest die Anzahl der unter einer Position abgelegten Positionen
		/// </summary>
		int PositionCount {get;}
		/// <summary>
		/// The activity and position lists are reached by a running index from 0 up to the matching
		/// count, or by name.
		/// </summary>
		IActivity GetActivityAt(int index);
		IActivity GetActivity(string name);
		/// <summary>
		/// The position lookups follow the same pattern as the activity lookups above.
		/// </summary>
		IPosition GetPositionAt(int index);
		IPosition GetPosition(string name);
	}
}
