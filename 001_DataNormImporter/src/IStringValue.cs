using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
    /// <summary>
    /// Interface für die Klasse StringValue
    /// </summary>
    [Guid("5FC0F96E-BD08-4c8a-98C7-C2AD76D628D2")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IStringValue
    {
        /// <summary>
        /// Attribut für den eigentlichen Wert
        /// </summary>
        String Value { get; }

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
    /// Wraps one text attribute together with its change state; ArtikelRecord hands out a fresh
    /// default instance for unset attributes.
    /// </summary>
    [Guid("9F12FA13-9E3C-433c-8427-A690F2CFB57B")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class StringValue : IStringValue
    {
        #region Fields
        /// <summary>
        /// Both flags start false; only the Status constructor or the internal setters change them.
        /// </summary>
        private Boolean _isDeleted;
        private Boolean _isChanged;
        /// <summary>
        /// Starts as "" so even a flagged value with no text reads as empty, not null.
        /// </summary>
        private String _value = "";
        #endregion

        #region Constructor
        /// <summary>
        /// Empty, unflagged value, used for attributes the file did not provide.
        /// </summary>
        internal StringValue()
        {

        }

        internal StringValue(String value)
        {
            // Passing null stores null and replaces the "" default.
            _value = value;
        }

        /// <summary>
        /// Sets at most one flag from the record status; any status other than deleted or changed
        /// leaves both false and Value "".
        /// </summary>
        internal StringValue(Status status)
        {
            // A deleted attribute carries no text, so Value stays "".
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

        #region IStringValue Members
        /// <summary>
        /// Attribut für den eigentlichen Wert
        /// </summary>
        public String Value 
        {
            get { return _value; }
            // Internal setter: the reader may fill the text after building the value from a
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
