using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// COM-Schnittstelle des Zuschlaggewichtsanteilrecords
	/// </summary>
	[ComVisible(true), Guid("DA67061D-55F2-40d3-9EB1-66F8C1A165A8")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IZuschlagGewichtsanteil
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
		/// gibt das Preiskennzeichen zurueck
		/// </summary>
		string Preiskennzeichen{get;}
		/// <summary>
		/// gibt die Preiseinheit zurueck
		/// </summary>
		double Preiseinheit{get;}
		/// <summary>
		/// gibt die Bezugspreisbasis zurueck
		/// </summary>
		double Bezugspreisbasis{get;}
		/// <summary>
		/// gibt den Multiplikator Bezugspreisbasis zurueck
		/// </summary>
		double MultiplikatorBezugspreisbasis{get;}
		/// <summary>
		/// gibt den Gewichtsanteil zurueck
		/// </summary>
		double Gewichtsanteil{get;}
		/// <summary>
		/// gibt den Multiplikator Gewichtsanteil zurueck
		/// </summary>
		double MultiplikatorGewichtsanteil{get;}
	}
}
