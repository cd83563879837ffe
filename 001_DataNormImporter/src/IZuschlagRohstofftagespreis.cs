using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// COM-Schnittstelle des Zuschlagrohstofftagespreisrecords
	/// </summary>
	[ComVisible(true), Guid("786C8DB4-82BA-4077-8901-99DAC28A8AA8")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IZuschlagRohstofftagespreis
	{
		/// <summary>
		/// gibt die Statusinformation zurueck
		/// </summary>
		Status Status {get;}
		/// <summary>
		/// gibt den Rohstoffmerker zurueck
		/// </summary>
		string Rohstoffmerker{get;}
		/// <summary>
		/// gibt die Zuschlagsart zurueck
		/// </summary>
		string Zuschlagsart{get;}
		/// <summary>
		/// gibt das Zuschlagskennzeichen zurueck
		/// </summary>
		string Zuschlagskennzeichen{get;}
		/// <summary>
		/// gibt das Preiskennzeichen zurueck
		/// </summary>
		string Preiskennzeichen{get;}
		/// <summary>
		/// gibt die Preiseinheit zurueck
		/// </summary>
		double Preiseinheit{get;}
		/// <summary>
		/// gibt den Preis zurueck
		/// </summary>
		double Preis{get;}
		/// <summary>
		/// gibt den Von-Tagespreis zurueck
		/// </summary>
		double VonTagespreis{get;}
		/// <summary>
		/// gibt den Bis-Tagespreis zurueck
		/// </summary>
		double BisTagespreis{get;}
		/// <summary>
		/// gibt den Umrechnugsfaktor zurueck
		/// </summary>
		double Umrechnungsfaktor{get;}
		/// <summary>
		/// gibt den Gewichtsanteil zurueck
		/// </summary>
		double Gewichtsanteil{get;}
		/// <summary>
		/// gibt den Faktor Gewichtsanteil zurueck
		/// </summary>
		double FaktorGewichtsanteil{get;}
	}
}
