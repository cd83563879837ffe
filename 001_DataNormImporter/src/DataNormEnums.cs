using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// Enumeration fuer den Versionstyp
	/// None = C-Datei = Hex 2C
	/// V5 = V-Datei = Hex 5C
	/// V4 = Hex 3B
	/// </summary>
	[ComVisible(true), Guid("10C22412-58FD-4fa1-B2DE-A4F3C6017B73")]
	public enum Version
	{
		/// <summary>
		/// The values are numbered from zero in declaration order, and COM clients see these
		/// numbers, so reordering or inserting a member changes what existing callers receive.
		/// </summary>
		None, V5, V4
	}
	/// <summary>
	/// Enumeration fuer den Recordstatus
	/// neu - (unveraendert) erstmals uebernommener Satz, der dissem Kennzeichen nicht veraendert wurde
	/// changed - (veraendert) uebernommener Satz, der in einem der Felder Aenderungen vorfanden, die nicht die Satzartenkennziffer, die Artikelnummer oder die Feldartenkurzzeichen selbst betreffen
	/// deleted - (geloescht) uebernommener Satz ,der in dem vorliegende Datenbestand nicht aufscheint
	/// changedArtNr - (veraendert) uebernommener Sazt, der in den Feldern Aenderungen vorfanden, die Artikelnummer oder die Feldartikelnummern selbst betreffen
	/// </summary>
	[Guid("F236884A-7636-4ec2-9976-AD4544A5AA44"),ComVisible(true)]
	public enum Status 
	{
		/// <summary>
		/// COM callers compare against the zero-based positions, so new states belong at the end; a
		/// record first taken over reads as neu, which is zero.
		/// </summary>
		neu, changed, deleted, changedArtNr
	}
	/// <summary>
	/// Sortierkriterien bei Artikeldateiimport
	/// </summary>
	[ComVisible(true), Guid("C41CF554-6F96-4a27-BFC8-370A4B7209EB")]
	public enum Sortierkriterium
	{
		/// <summary>
		/// Import takes this value, and its documentation lists the same numbers 0 to 4, so the
		/// order here must stay in step with that list.
		/// </summary>
		Artikelnummer, AlernativArtikelnummer, Herstellernummer,
		EAN_Nummer, Referenznummer
	}
	/// <summary>
	/// ProgressDelegate Implementation
	/// </summary>
	[ComVisible(true),Guid("477F204F-C274-4a28-A4C8-B5D15E0EA8BB")]
	public delegate void ProgressEventDelegate(int prozentwert);
}
