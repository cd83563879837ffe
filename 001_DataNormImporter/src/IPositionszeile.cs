using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
    /// <summary>
    /// Interface für eine Positionszeile
    /// </summary>
    [Guid("4EA7FA6F-B3F1-4d59-86AE-E26916EFEF4C")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPositionszeile
    {
        /// <summary>
        /// Datensatzstatus
        /// </summary>
        Status Status{ get;}

        /// <summary>
        /// Attribut für die Beschreibung.
        /// </summary>
        String Beschreibung { get; }

        /// <summary>
        /// Attribut für den Aufmerker.
        /// </summary>
        String Aufmerker { get; }

        /// <summary>
        /// Attribut für das IDKz.
        /// </summary>
        String IDMerker { get; }

        /// <summary>
        /// Attribut für die IDNummer.
        /// </summary>
        String IDNummer { get; }

        /// <summary>
        /// Attribut für die Menge.
        /// </summary>
        Double Menge { get; }

        /// <summary>
        /// Attribut für das Referenzkuerzel.
        /// </summary>
        String Referenzkuerzel { get; }
    }

    /// <summary>
    /// Klasse für einen Positionszeilendatensatz
    /// </summary>
    [Guid("C5405283-52C7-4da1-B974-582D77C604A8")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Positionszeile : IPositionszeile
    {
        #region Fields

        // status
        private Status _status;

        // records
        private String _beschreibung = "";
        /// <summary>
        /// Text fields default to "" so absent values read as empty strings.
        /// </summary>
        private String _aufmerker = "";
        private String _IDmerker = "";
        private String _IDnummer = "";
        /// <summary>
        /// Defaults to 0.0 when the line has no quantity.
        /// </summary>
        private Double _menge;
        private String _referenzKuerzel = "";

        #endregion

        #region Constructor
        /// <summary>
        /// Only the importer creates position lines.
        /// </summary>
        internal Positionszeile()
        {
        }
        #endregion

        #region IPositionszeile Members
        /// <summary>
        /// Datensatzstatus
        /// </summary>
        public Status Status
        {
            get { return _status; }
            // Status set by the reader for this line.
            internal set { _status = value; }
        }

        /// <summary>
        /// Attribut für die Beschreibung.
        /// </summary>
        public String Beschreibung 
        {
            get { return _beschreibung; }
            // The description is stored as read.
            internal set { _beschreibung = value; }
        }

        /// <summary>
        /// Attribut für den Aufmerker.
        /// </summary>
        public String Aufmerker 
        {
            get { return _aufmerker; }
            internal set { _aufmerker = value; }
        }

        /// <summary>
        /// Attribut für das IDKz.
        /// </summary>
        public String IDMerker 
        {
            get { return _IDmerker; }
            internal set { _IDmerker = value; }
        }

        /// <summary>
        /// Attribut für die IDNummer.
        /// </summary>
        public String IDNummer 
        {
            get { return _IDnummer; }
            // The ID number is kept as text so its exact form is preserved.
            internal set { _IDnummer = value; }
        }

        /// <summary>
        /// Attribut für die Menge.
        /// </summary>
        public Double Menge 
        {
            get { return _menge; }
            // The quantity is stored as read, with no unit conversion.
            internal set { _menge = value; }
        }

        /// <summary>
        /// Attribut für das Referenzkuerzel.
        /// </summary>
        public String Referenzkuerzel 
        {
            get { return _referenzKuerzel; }
            // Setters are internal; COM clients only read.
            internal set { _referenzKuerzel = value; }
        }

        #endregion
    }
}
