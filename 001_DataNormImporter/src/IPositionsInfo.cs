using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
    /// <summary>
    /// Interface für die Positionsinformation eines Lieferanten.
    /// </summary>
    [Guid("9EBBCB40-ABA4-4AE6-9D98-E9398F4C3BB2")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPositionsInfo
    {
        /// <summary>
        /// Attribut für den Lieferanten.
        /// </summary>
        String Lieferer { get; }

        /// <summary>
        /// Attribut für die Anzahl der Positionen.
        /// </summary>
        Int32 Positionsanzahl { get; }
    }

    /// <summary>
    /// Klasse für die Positionsinformation eines Lieferanten.
    /// </summary>
    [Guid("9D8CE0E0-909C-4BA8-9706-FE16ADD47230")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PositionsInfo : IPositionsInfo
    {
        #region Fields
        private String _lieferer = "";
        private Int32 _positionsanzahl;
        #endregion

        #region Constructor
        internal PositionsInfo()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Attribut für den Lieferanten.
        /// </summary>
        public String Lieferer
        {
            get { return _lieferer; }
            internal set { _lieferer = value; }
        }

        /// <summary>
        /// Attribut für die Anzahl der Positionen.
        /// </summary>
        public Int32 Positionsanzahl
        {
            get { return _positionsanzahl; }
            internal set { _positionsanzahl = value; }
        }

        #endregion
    }
}
