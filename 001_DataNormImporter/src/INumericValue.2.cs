using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// Schnittstellenfunktionalitaet für alle Zahlenwerte
	/// </summary>
	[ComVisible(true), Guid("FBB5B7F7-7B34-491f-924F-A1147703A419")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface INumericValue
	{
		/// <summary>
		/// liest den Wert der Kommunikationseinheit
		/// </summary>
		double Value {get;}
		/// <summary>
		/// Each numeric field carries its own change and delete flags, separate from the record
		/// Status.
		/// </summary>
		bool IsChanged{get;}
		bool IsDeleted{get;}
	}

}
