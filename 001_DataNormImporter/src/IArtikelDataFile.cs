using System;
using System.Runtime.InteropServices;

/*
 * Beinhaltet das Artikelobjekt inkl. der Artikelspezifischen Eigenschaften
 */
namespace DataNormImporter
{
	/// <summary>
	/// liste von Artikelobjekten analog dem Import und den Informationen
	/// aus der V-Datei
	/// </summary>
	[ComVisible(true), Guid("242FC7FD-533F-447e-AE6C-4756760C3F2D")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IArtikelDataFile : IDataFile
	{
		/// <summary>
		/// Anzahl der Datensaetze in der Preisliste
		/// </summary>
		int Count {get;}
		/// <summary>
		/// Rueckgabe des Allgemeinteils des Daten Files
		/// </summary>
		IDataFile DataFileProperties {get;}
		/// <summary>
		/// liefert ein ArtikelDatensatz zurueck
		/// </summary>
		/// <param name="index">Primaerschluessel des Datensatzes</param>
		/// <returns>Datensatzobjekt</returns>
		IArtikelRecord GetAt(int index);
		/// <summary>
		/// Startet importvorgang
		/// </summary>
		/// <param name="sort">
		/// Sortierkriterium (0 - Artikelnummer; 1 - Alternativartikelnummer;
		/// 2 - Herstellernummer; 3 - EAN-Nummer; 4 - Referenznummer)
		/// </param>
		void Import(Sortierkriterium sort);
	}
}
