using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// COM-Schnittstelle des Preisrecords
	/// </summary>
	[ComVisible(true), Guid("09ADF11A-3E06-4afa-A2B4-268CF69017A6")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IPreisRecord
	{
		/// <summary>
		/// gibt die Artikelnummer zurueck
		/// </summary>
		string Artikelnummer{get;}
		/// <summary>
		/// gibt das Preiskennzeichen zurueck
		/// </summary>
		string Preiskennzeichen{get;}
		/// <summary>
		/// gibt die Preiseinheit zu rueck
		/// </summary>
		double Preiseinheit{get;}
		/// <summary>
		/// gibt den Preis zurueck
		/// </summary>
		double Preis{get;}
		/// <summary>
		/// ggibt die Rabattgruppe zurueck
		/// </summary>
		string Rabattgruppe{get;}
		/// <summary>
		/// gibt das erste Rabattkennzeichen zurueck
		/// </summary>
		string Rabattkennzeichen1{get;}
		/// <summary>
		/// gibt den ersten Rabatt-Wert zurueck
		/// </summary>
		string Wert1{get;}
		/// <summary>
		/// gibt das zweite Rabattkennzeichen zurueck
		/// </summary>
		string Rabattkennzeichen2{get;}
		/// <summary>
		/// gibt den zweiten Rabatt-Wert zurueck
		/// </summary>
		double Wert2{get;}
		/// <summary>
		/// gibt das dritte Rabattkennzeichen zurueck
		/// </summary>
		string Rabattkennzeichen3{get;}
		/// <summary>
		/// gibt den dritten Rabatt-Wert zurueck
		/// </summary>
		double Wert3{get;}
		/// <summary>
		/// gibt den Preis gueltig ab zurueck
		/// </summary>
		string GiltAb{get;}
	}
}
