using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// liste von Preisobjekten analog dem Import und den Informationen
	/// aus der P-Datei
	/// </summary>
	[ComVisible(true), Guid("6BB827E5-1AB6-4BFC-B72C-5861B270F429")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IPreisDataFile : IDataFile
	{
		/// <summary>
		/// Anzahl der Datensaetze in der Preisliste
		/// </summary>
		int Count{get;}

		/// <summary>
		/// Rueckgabe des Allgemeinteils des Daten Files
		/// </summary>
		IDataFile DataFileProperties{get;}
		/// <summary>
		/// Startet das Einlesen der Datei
		/// </summary>
		void Import();

		/// <summary>
		/// liefert ein Preisdatensatz zurueck
		/// </summary>
		/// <param name="index">Primaerschluessel</param>
		/// <returns>Preisdatensatzobjekt</returns>
		IPreisRecord GetAt(int index);
	}
}
