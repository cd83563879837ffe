using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// alle fuer die Datendateien(z.B. Preislisten, Artikel, Rabatte, Menu, Variantenpreislisten) 
	/// in aller frueherer Version definierten Zeilenarten werden als Parameter 
	/// uebernommen, keiner fehle in den entsprechenden DatenNorm-DataFile-Objekten
	/// anzupruefen und zu kontrollieren. darueberhinaus werden die in der 
	/// spezialisierten Satzartenkennzeichnung Satzarten aus den Alttabellen 
	/// mitaufgenommen, um die Containerobjekte fuer die richtige Objektverlinkungsdurchfuehrung 
	/// bereit zu stellen 
	/// selbstdefinierte(inoffizielle ausschliesslich auf Verhaendereinigung 
	/// untereinander vereinbarte) Zeilenarten werden nicht oeffentlich 
	/// zugaenglich gemacht, sondern fuehren zur Ausloesung eines 
	/// Fehlers im Datenprozessing
	/// </summary>
	[ComVisible(true), Guid("4EB45860-94E0-4d14-BA00-AAA0CA8D401B")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDataFile
	{
		/// <summary>
		/// Nummer 1020
		/// Versionsnummer
		/// kann die Werte 2C, 5C(2.0 - 3.0D-Datei), 3B(1.0-Datei) enthalten
		/// </summary>
		Version Version {get;}
		/// <summary>
		/// The header members below are plain strings with no change or delete flags, unlike the
		/// article fields, so a file reports only one value for each.
		/// </summary>
		string Waehrung {
			get;
		}
		/// <summary>
		/// This one is a free text field taken from the file header.
		/// </summary>
		string Infotext {
			get;
		}
		/// <summary>
		/// The creator fields belong to the file as a whole and are not tied to any single record.
		/// </summary>
		string ErstellerName {
			get;
		}
		string ErstellerStrasse {
			get;
		}
		string ErstellerOrt {
			get;
		}
		string ErstellerLand {
			get;
		}
		/// <summary>
		/// The customer fields describe the file's recipient, and Kundennummer below is a separate
		/// field.
		/// </summary>
		string KundenName {
			get;
		}
		string KundenStrasse {
			get;
		}
		string KundenOrt {
			get;
		}
		string KundenLand {
			get;
		}
		string Kundennummer {
			get;
		}
		/// <summary>
		/// Nummer 1106
		/// Erstelldatum
		/// </summary>
		string ErstellDatum {
			get;
		}
		/// <summary>
		/// DatenErsteller is a separate member from ErstellerName, so callers should read each of
		/// them.
		/// </summary>
		string DatenErsteller {
			get;
		}
	}
}
