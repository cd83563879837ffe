using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// Prototype
	/// kapselt das Rabattobject.
	/// Lieferant macht mit RabattGruppe und Rabattrecord eine Verknuepfung
	/// </summary>
	[ComVisible(true), Guid("0BD4145E-BB93-4ce2-9998-F3A7E9A53BEA")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRabattRecord
	{
		/// <summary>
		/// gibt den Wert des Rabatts zurueck
		/// </summary>
		double Wert{get;}
		/// <summary>
		/// gibt die Gruppe des Rabatts zurueck
		/// </summary>
		string Rabattgruppe{get;}
		/// <summary>
		/// gibt die Kennung des Rabatts zurueck
		/// </summary>
		string Rabattkennzeichen{get;}
		/// <summary>
		/// gibt die Bezeichnung der Rabattgruppe zurueck
		/// </summary>
		string Rabattgruppenbezeichnung{get;}
	}
}
