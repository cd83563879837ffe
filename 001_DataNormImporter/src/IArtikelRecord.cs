using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// liefert Methoden und Properties des nach aussen sichtbaren Artiklerecordobjektes
	/// zurueck
	/// </summary>
	[ComVisible(true), Guid("3EC08886-2934-4661-A071-628284970FFA")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IArtikelRecord
	{
		/// <summary>
		/// liest den Status
		/// </summary>
		Status Status {get;}
		/// <summary>
		/// Artikelnummer
		/// </summary>
		IStringValue Artikelnummer {get;}
		/// <summary>
		/// Neue Artikelnummer
		/// </summary>
		IStringValue NeueArtikelnummer {get;}
		/// <summary>
		/// Mengeneinheit
		/// </summary>
		IStringValue Mengeneinheit {get;}
		/// <summary>
		/// Preiskennzeichen
		/// </summary>
		IStringValue Preiskennzeichen {get;}
		/// <summary>
		/// Preiseinheit
		/// </summary>
		INumericValue Preiseinheit {get;}
		/// <summary>
		/// Preis
		/// </summary>
		INumericValue Preis {get;}
		/// <summary>
		/// Rabattgruppe
		/// </summary>
		IStringValue Rabattgruppe {get;}
		/// <summary>
		/// Hauptwarengruppe
		/// </summary>
		IStringValue Hauptwarengruppe {get;}
		/// <summary>
		/// Warengruppe
		/// </summary>
		IStringValue Warengruppe {get;}
		/// <summary>
		/// Matchcode
		/// </summary>
		IStringValue Matchcode {get;}
		/// <summary>
		/// Alternativartikelnummer
		/// </summary>
		IStringValue AlternativArtikelnummer {get;}
		/// <summary>
		/// Alternativartikelnummernkuerzel
		/// </summary>
		IStringValue AlternativArtikelnummernKuerzel {get;}
		/// <summary>
		/// Herstellernummerkuerzel
		/// </summary>
		IStringValue HerstellernummernKuerzel {get;}
		/// <summary>
		/// Herstellernummer
		/// </summary>
		IStringValue Herstellernummer {get;}
		/// <summary>
		/// Herstellertype
		/// </summary>
		IStringValue Herstellertype {get;}
		/// <summary>
		/// EAN-Nummer
		/// </summary>
		IStringValue EANnummer {get;}
		/// <summary>
		/// Verpackungsmenge
		/// </summary>
		INumericValue Verpackungsmenge {get;}
		/// <summary>
		/// Katalogseite
		/// </summary>
		IStringValue Katalogseite {get;}
		/// <summary>
		/// Kostenart
		/// </summary>
		IStringValue Kostenart {get;}
		/// <summary>
		/// Lagermerker
		/// </summary>
		IStringValue Lagermerker {get;}
		/// <summary>
		/// Referenzkuerzel
		/// </summary>
		IStringValue ReferenznummerKuerzel {get;}
		/// <summary>
		/// Referenznummer
		/// </summary>
		IStringValue Referenznummer {get;}
		/// <summary>
		/// Auslaufdatum
		/// </summary>
		IStringValue Auslaufdatum {get;}
		/// <summary>
		/// Kurztext1
		/// </summary>
		IStringValue Kurztext1 {get;}
		/// <summary>
		/// Kurztext2
		/// </summary>
		IStringValue Kurztext2 {get;}
		/// <summary>
		/// Langtext
		/// </summary>
		IStringValue Langtext {get;}
		/// <summary>
		/// MwSt-Merker
		/// </summary>
		IStringValue MwStMerker {get;}
		/// <summary>
		/// ZuschlagCount
		/// </summary>
		int ZuschlagTagespreisCount {get;}
		/// <summary>
		/// Zuschlag Rohstofftagespreis
		/// </summary>
		/// <param name="index">index</param>
		/// <returns></returns>
		IZuschlagRohstofftagespreis GetZuschlagTagespreisAt(int index);
		/// <summary>
		/// Zuschlaganzahl
		/// </summary>
		int ZuschlagGewichtsanteilCount {get;}
		/// <summary>
		/// Zuschlaggewichtsanteil-Datensatz
		/// </summary>
		/// <param name="index">Index des Datensatzes</param>
		/// <returns></returns>
		IZuschlagGewichtsanteil GetZuschlagGewichtsanteilAt(int index);
	}
}
