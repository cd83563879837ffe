using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// Objekt, welches die jeweiligen Datensaetze des Arbeitszeitkataloges repraesentiert
	/// </summary>
	[ComVisible(true), Guid("ED280D65-0649-4a11-A3D2-31B72838DA13")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IArbeitszeitRecord
	{
		/// <summary>
		/// liest das Kuerzel der Nummer "identifiziert solide Nummern aus dem Arbeitszeitkatalog"
		/// </summary>
		string Nummernmerker {get;}
		/// <summary>
		/// liest den Wert des Nummernkuerzels
		/// </summary>
		string Kuerzel {get;}
		/// <summary>
		/// liest den numerischen Wert des NUmmernkuerzels
		/// </summary>
		string Nummer {get;}
		/// <summary>
		/// liest den Merker (Verwendung)
		/// </summary>
		string Merker1 {get;}
		/// <summary>
		/// liest den zweiten Merker (Verwendung)
		/// </summary>
		string Merker2 {get;}
		/// <summary>
		/// liest den Wert der Arbeitseinheit
		/// </summary>
		double Arbeitseinheit {get;}
	}
}
