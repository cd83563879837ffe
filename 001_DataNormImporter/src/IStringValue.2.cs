using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// Schnittstellenfunktionalitaet für alle Stringwerte
	/// </summary>
	[ComVisible(true), Guid("785C25C0-0117-4eb0-8F92-A4936BE28432")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IStringValue
	{
		/// <summary>
		/// Each text field carries its own change and delete flags next to its value.
		/// </summary>
		string Value {get;}
		bool IsDeleted{get;}
		bool IsChanged{get;}
	}
}
