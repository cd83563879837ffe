using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// Diese Schnittstelle sieht Zugriffsmoeglichkeiten
	/// auf die Positionsinformation eines Lieferanten
	/// </summary>
	[ComVisible(true), Guid("F4339F1C-7D9D-4752-9213-847B5FC1C339")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IPosition
	{
		/// <summary>
		/// liest die Anzahl der Positionszeilen
		/// </summary>
		int PositionszeilenCount {get; }
		/// <summary>
		/// liest die Anzahl der Varianten
		/// </summary>
		int VariantenCount {get;}
		/// <summary>
		/// liest den Namen aus der Position
		/// </summary>
		string Name {get;}
		/// <summary>
		/// liest einen Positonszeile ueber die Position
		/// </summary>
		/// <param name="index">der Index den zu lesenden Datensatz</param>
		/// <returns>der Datensatz</returns>
		IPositionszeile GetPositionsZeileAt(int index);
		/// <summary>
		/// liest eine Positionsvariante aus der Positionsarten
		/// </summary>
		/// <param name="index">der Index den zu lesenden Datensatz</param>
		/// <returns>der Datensatz</returns>
		IVariante GetVarianteAt(int index);
	}
}
