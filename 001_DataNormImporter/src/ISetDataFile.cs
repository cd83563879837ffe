using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// Schnittstelle der Datendatei der Lieferanten
	/// </summary>
	[ComVisible(true), Guid("86BCEAB8-2318-4b8d-9F4E-2126523A95CA")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISetDataFile : IDataFile
	{
		/// <summary>
		/// Rueckgabe des Allgemeinteils des Daten Files
		/// </summary>
		IDataFile DataFileProperties{get;}
		/// <summary>
		/// Startet das Einlesen der Datei
		/// </summary>
		void Import();
		/// <summary>
		/// liest die Anzahl der Lieferanten in der Datendatei
		/// </summary>
		int LieferantCount{get;}
		/// <summary>
		/// liefert einen Lieferanten zurueck
		/// </summary>
		/// <param name="index">der Laufindex eines Listenelements</param>
		/// <returns>Lieferantenrecord</returns>
		ILieferantRecord GetLieferantAt(int index);
		/// <summary>
		/// liefert einen Lieferanten zurueck
		/// </summary>
		/// <param name="name">der Name des Datenelements</param>
		/// <returns>Lieferantenrecord</returns>
		ILieferantRecord GetLieferant(string name);
		/// <summary>
		/// liefert die Anzahl der Postionsnummern
		/// </summary>
		int PosNrCount {get;}
		/// <summary>
		/// liefert eine Leistungsverzeichnis zurueck
		/// </summary>
		/// <param name="index">des Indexes des Datensatzes</param>
		/// <returns>Positionsgruppenobjekt</returns>
		string GetPositionsnummer(int index);
		/// <summary>
		/// liefert ein Leistungsverzeichnis zurueck
		/// </summary>
		/// <param name="nummer">des Datensatzes</param>
		/// <returns>Positionsgruppenobjekt</returns>
		IPositionsgruppenRecord GetPositionsgruppe(string nummer);

	}
}
