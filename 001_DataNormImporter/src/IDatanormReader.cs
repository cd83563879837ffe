using System;
using System.Runtime.InteropServices;
using System.IO;

/*
 * Die Implementation der Managerklasse
 * Verwaltet File und liefert die einzelnen Datenobjekte
 * zurueck
 * */
namespace DataNormImporter
{
	/// <summary>
	/// Instanzierung und Oeffnung der jeweiligen Datendatei
	/// </summary>
	[ComVisible(true), Guid("1E789CD6-E543-4157-BBE0-1284C23FA26F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDatanormReader
	{
		/// <summary>
		/// Instanzierung des Artikelobjekts sowie Oeffnung der jeweiligen Datendatei
		/// </summary>
		/// <param name="filepath">Pfad der Datendatei</param>
		/// <returns>Artikelobjekt</returns>
		IArtikelDataFile GetArtikelDataFile(string filepath);
		/// <summary>
		/// Instanzierung des Rabattobjekts sowie Oeffnung der jeweiligen Datendatei
		/// </summary>
		/// <param name="filepath">Pfad der Datendatei</param>
		/// <returns>Rabattobjekt</returns>
		IRabattDataFile GetRabattDataFile(string filepath);
		/// <summary>
		/// Instanzierung des Preisobjekts sowie Oeffnung der jeweiligen Datendatei
		/// </summary>
		/// <param name="filepath">Pfad der Datendatei</param>
		/// <returns>Preisobjekt</returns>
		IPreisDataFile GetPreisDataFile(string filepath);
		/// <summary>
		/// Instanzierung des Textsetobjekts sowie Oeffnung der jeweiligen Datendatei
		/// </summary>
		/// <param name="filepath">Pfad der Datendatei</param>
		/// <returns>Textsetobjekt</returns>
		ISetDataFile GetSetDataFile(string filepath);
		/// <summary>
		/// Instanzierung des Arbeitszeitobjekts sowie Oeffnung der jeweiligen Datendatei
		/// </summary>
		/// <param name="filepath">Pfad der Datendatei</param>
		/// <returns>Arbeitszeitobjekt</returns>
		IArbeitszeitDataFile GetArbeitszeitDataFile(string filepath);
	}
}
