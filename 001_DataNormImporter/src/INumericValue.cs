using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
    /// <summary>
    /// Interface für die Klasse NumericValue
    /// </summary>
    [Guid("12903C9A-8C8A-48cf-95B7-E6FA33F8B657")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface INumericValue
    {
        /// <summary>
        /// Attribut für den eigentlichen Wert
        /// </summary>
        Double Value { get; }

        /// <summary>
        /// Gibt an, ob der Wert geändert wurde
        /// </summary>
        Boolean IsChanged { get; }

        /// <summary>
        /// Gibt an ob der Wert gelöscht worden ist.
        /// </summary>
        Boolean IsDeleted { get; }
    }

    /// <summary>
    /// Numeric counterpart of StringValue: one value plus its changed and deleted flags.
    /// </summary>
    [Guid("F4B72341-AD5D-469d-9E0C-061734225039")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class NumericValue : INumericValue
    {
        #region Fields
        /// <summary>
        /// Starts at 0.0, so an unset or deleted value reads as zero.
        /// </summary>
        private Double _value;
        private Boolean _isDeleted;
        private Boolean _isChanged;
        #endregion

        #region Constructor
        /// <summary>
        /// Zero value with both flags false, used for attributes the file did not provide.
        /// </summary>
        internal NumericValue()
        {
        }

        /// <summary>
        /// Stores the number with both flags false.
        /// </summary>
        internal NumericValue(Double value)
        {
            _value = value;
        }

        /// <summary>
        /// Sets at most one flag from the status; Value stays 0.0 until assigned.
        /// </summary>
        internal NumericValue(Status status)
        {
            // A deleted numeric attribute reads as 0.0 with IsDeleted true, which tells it apart
            // from a real zero.
            if (status == Status.deleted)
            {
                _isDeleted = true;
            }
            if (status == Status.changed)
            {
                _isChanged = true;
            }
        }
        #endregion

        #region INumericValue Members
        /// <summary>
        /// Attribut für den eigentlichen Wert
        /// </summary>
        public Double Value 
        {
            get { return _value; }
            // Internal setter lets the reader add the number after building the value from a
            // status.
            internal set { _value = value; }
        }

        /// <summary>
        /// Gibt an, ob der Wert geändert wurde
        /// </summary>
        public Boolean IsChanged 
        {
            get { return _isChanged; }
            internal set { _isChanged = value; }
        }

        /// <summary>
        /// Gibt an ob der Wert gelöscht worden ist.
        /// </summary>
        public Boolean IsDeleted 
        {
            get { return _isDeleted; }
            internal set { _isDeleted = value; }
        }
        #endregion
    }
}
