using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// Variantenschnittstelle
	/// </summary>
	[ComVisible(true), Guid("EAB6D525-B0A7-4513-92DB-F7ECB6FC3B09")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IVariante
	{
		/// <summary>
		/// liest den Namen der Variante
		/// </summary>
		string Name {get;}
		/// <summary>
		/// liest die Matchnummer
		/// </summary>
		string Matchnummer {get;}
		/// <summary>
		/// liest die Anzahl der Positionszeilen
		/// </summary>
		int PositionszeilenCount {get; }
		/// <summary>
		/// liest eine Positonszeile ueber die Positionsvariante
		/// </summary>
		/// <param name="index">der Index den zu lesenden Datensatz</param>
		/// <returns>der Datensatz</returns>
		IPositionszeile GetPositionsZeileAt(int index);
	}
}
