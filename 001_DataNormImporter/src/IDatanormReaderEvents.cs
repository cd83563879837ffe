using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
	/// <summary>
	/// Ereignisschnittstelle des DatanormReaders fuer COM-Clients
	/// </summary>
	[ComVisible(true), Guid("0ED572AD-36E2-4A5C-AB0C-6AD9CCA6DFA0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDatanormReaderEvents
	{
		/// <summary>
		/// meldet den Fortschritt beim Importieren
		/// </summary>
		/// <param name="prozentwert">der Prozentwert der aktuellen Bearbeitung</param>
		[DispId(1)]
		void ProgressEvent(int prozentwert);
	}
}
