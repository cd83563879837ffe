using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// liste von Rabattobjekten analog dem Import und den Informationen
	/// aus der Z-Datei
	/// </summary>
	[ComVisible(true), Guid("3F84CF5E-255F-4d4c-91D6-3D2AB71BE19B")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRabattDataFile : IDataFile
	{
		/// <summary>
		/// Anzahl der Datensaetze in der Rabattliste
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
		/// liefert ein Rabattdatensatz zurueck
		/// </summary>
		/// <param name="index">Primaerschluessel</param>
		/// <returns>Rabattdatensatzobjekt</returns>
		IRabattRecord GetAt(int index);
	}
}
