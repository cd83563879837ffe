using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DataNormImporter
{
    /// <summary>
    /// Interface für eine Position
    /// </summary>
    [Guid("BDB56AF7-3B8F-4cc6-9ED4-5EA3F88D4882")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPosition
    {

        /// <summary>
        /// Methode um an eine Variante zu kommen
        /// </summary>
        /// <param name="index">Die Nummer der Variante</param>
        /// <returns>Eine Variante</returns>
        IVariante GetVarianteAt(Int32 index);
        
        /// <summary>
        /// Anzahl der Positionszeilen
        /// </summary>
        Int32 PositionszeilenCount { get; }
        
        /// <summary>
        /// Anzahl der Varianten
        /// </summary>
        Int32 VariantenCount { get; }
        
        /// <summary>
        /// Methode um eine entsprechende Positionszeile zu bekommen
        /// </summary>
        /// <param name="index">Die Postion in der Positionsliste</param>
        /// <returns>Eine Positionszeile</returns>
        IPositionszeile GetPositionsZeileAt(Int32 index);
        
        /// <summary>
        /// Positionsname
        /// </summary>
        String Name { get; }

    }

    /// <summary>
    /// Klasse für eine Position
    /// </summary>
    [Guid("154C4FB9-51FB-433f-AD6A-D2052C1691E1")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Position : IPosition
    {
        #region Fields

        /// <summary>
        /// Defaults to ""; LieferantRecord.GetPosition only finds positions whose stored name is
        /// upper case with no padding.
        /// </summary>
        private String _name = "";
        /// <summary>
        /// Position lines in file order.
        /// </summary>
        private List<Positionszeile> _zeilen = new List<Positionszeile>();
        /// <summary>
        /// Variants are held apart from the position lines and can be reset on their own.
        /// </summary>
        private List<Variante> _varianten = new List<Variante>();

        #endregion

        #region Constructor
        /// <summary>
        /// Only the importer creates positions.
        /// </summary>
        internal Position()
        {

        }
        #endregion

        #region IPosition Members


        /// <summary>
        /// Appends without a duplicate check.
        /// </summary>
        internal void AddVariante(Variante variant)
        {
            _varianten.Add(variant);
        }

        /// <summary>
        /// Methode um an eine Variante zu kommen
        /// </summary>
        /// <param name="index">Die Nummer der Variante</param>
        /// <returns>Eine Variante</returns>
        public IVariante GetVarianteAt(Int32 index)
        {
            // Zero-based; must be below VariantenCount.
            return _varianten[index];
        }

        /// <summary>
        /// Removes only the variants; position lines stay, and VariantenCount drops to 0.
        /// </summary>
        internal void ClearVarianten()
        {
            _varianten.Clear();
        }

        /// <summary>
        /// Appends in file order.
        /// </summary>
        internal void AddPositionszeile(Positionszeile zeile)
        {
            _zeilen.Add(zeile);
        }

        /// <summary>
        /// Methode um eine entsprechende Positionszeile zu bekommen
        /// </summary>
        /// <param name="index">Die Postion in der Positionsliste</param>
        /// <returns>Eine Positionszeile</returns>
        public IPositionszeile GetPositionsZeileAt(Int32 index)
        {
            // Zero-based; must be below PositionszeilenCount.
            return _zeilen[index];
        }

        /// <summary>
        /// Anzahl der Positionszeilen
        /// </summary>
        public Int32 PositionszeilenCount
        {
            // 0 for a position without lines.
            get { return _zeilen.Count; }
        }

        /// <summary>
        /// Anzahl der Varianten
        /// </summary>
        public Int32 VariantenCount
        {
            // 0 after ClearVarianten or when no variants were added.
            get { return _varianten.Count; }
        }

        /// <summary>
        /// Positionsname
        /// </summary>
        public String Name
        {
            get { return _name; }
            // Stored exactly as given; no normalisation happens on set.
            internal set { _name = value; }
        }
        #endregion
    }
}
