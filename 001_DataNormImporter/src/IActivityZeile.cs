using System;
using System.Runtime.InteropServices;


namespace DataNormImporter
{
    /// <summary>
    /// Interface für einen Terminzeile
    /// </summary>
    [Guid("EC952F07-9623-47ef-AA1A-77F57C499D8A")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IActivityZeile
    {
        /// <summary>
        /// Datensatzstatus
        /// </summary>
        Status Status { get;}

        /// <summary>
        /// Attribut für den Aufmerker.
        /// </summary>
        String Aufmerker { get; }

        /// <summary>
        /// Attribut für das IDKz.
        /// </summary>
        String IDMerker { get; }

        /// <summary>
        /// Attribut für das Referenzkuerzel.
        /// </summary>
        String Referenzkuerzel { get; }

        /// <summary>
        /// Attribut für die IDNummer.
        /// </summary>
        String IDNummer { get; }

        /// <summary>
        /// Attribut für die Menge.
        /// </summary>
        Double Menge { get; }

        /// <summary>
        /// Attribut für die Beschreibung.
        /// </summary>
        String Beschreibung { get; }

    }

    /// <summary>
    /// Klasse für einen Terminzeilendatensatz
    /// </summary>
    [Guid("3D6D7EFE-077D-4a80-943A-2300EF60DDC5")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ActivityZeile : IActivityZeile
    {

        #region Fields
        
        // status
        private Status _status;

        // records
        private String _aufmerker = "";
        /// <summary>
        /// Text fields default to "" so absent values read as empty strings.
        /// </summary>
        private String _IDmerker = "";
        private String _referenzkuerzel = "";
        private String _IDnummer = "";
        /// <summary>
        /// Defaults to 0.0 when the line carries no quantity.
        /// </summary>
        private Double _menge;
        private String _beschreibung = "";

        #endregion

        #region Constructor
        /// <summary>
        /// Only the importer creates schedule lines; the status starts at the enum's default value.
        /// </summary>
        internal ActivityZeile()
        {
            
        }
        #endregion

        #region IActivityZeile Members

        /// <summary>
        /// Attribut für den Aufmerker.
        /// </summary>
        public String Aufmerker 
        {
            get { return _aufmerker; }
            // Setters are internal so COM clients see the line as read-only.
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
        /// Attribut für das Referenzkuerzel.
        /// </summary>
        public String Referenzkuerzel 
        {
            get { return _referenzkuerzel; }
            internal set { _referenzkuerzel = value; }
        }

        /// <summary>
        /// Attribut für die IDNummer.
        /// </summary>
        public String IDNummer 
        {
            get { return _IDnummer; }
            // The ID number is kept as text, so leading zeros survive.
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
            // The description is stored as one string, as read.
            internal set { _beschreibung = value; }
        }

        #endregion
    }
}
