using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
    /// <summary>
    /// Interface für eine Arbeitszeitdatenbank.
    /// </summary>
    [Guid("9BE1C7D3-FD93-481b-B2BA-5C568F092BCF")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IArbeitszeitDataFile
    {
        /// <summary>
        /// Attribut für die Anzahl der Datensätze.
        /// </summary>
        Int32 Count { get; }

        /// <summary>
        /// Attribute für die Datenbankeigenschften.
        /// </summary>
        IDataFile DataFileProperties { get; }

        /// <summary>
        /// Methode um einen bestimmten Datensatz zu erhalten.
        /// </summary>
        /// <param name="index">Die Nummer des Datensatzes.</param>
        /// <returns>Der Datensatz.</returns>
        IArbeitszeitRecord GetAt(Int32 index);

        /// <summary>
        /// Methode um die Datenbank einzulesen.
        /// </summary>
        void Import();
    }
}
