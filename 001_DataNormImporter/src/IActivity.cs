using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DataNormImporter
{
    /// <summary>
    /// Interface für einen Termin.
    /// </summary>
    [Guid("E6907B54-3501-4918-911C-53E6ECC29587")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IActivity
    {
        /// <summary>
        /// Attribut für die Zeilenanzahl des Termins.
        /// </summary>
        Int32 Count { get; }

        /// <summary>
        /// Attribut für den Namen des Termins.
        /// </summary>
        String Name { get; }

        /// <summary>
        /// Methode um an einen bestimmten Eintrag im Termin zu kommen.
        /// </summary>
        /// <param name="index">Die Position im Termin.</param>
        /// <returns>Der Eintrag im Termin.</returns>
        IActivityZeile GetActivityZeileAt(Int32 index);
    }

    /// <summary>
    /// Klasse für einen Termin.
    /// </summary>
    [Guid("7B8B35CC-E893-4733-B890-469A9773FB9C")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Activity : IActivity
    {
        #region Fields

        /// <summary>
        /// Defaults to ""; LieferantRecord.GetActivity compares against an upper-cased key, so
        /// names must be stored upper-case to be found by name.
        /// </summary>
        private String _name = "";
        /// <summary>
        /// Lines in the order added; GetActivityZeileAt indexes this order.
        /// </summary>
        private List<ActivityZeile> _zeilen = new List<ActivityZeile>();

        #endregion

        #region Constructor
        /// <summary>
        /// Only the importer creates schedules.
        /// </summary>
        internal Activity()
        {
        }
        #endregion

        #region IActivity Members
        /// <summary>
        /// Attribut für die Zeilenanzahl des Termins.
        /// </summary>
        public Int32 Count
        {
            // 0 for a schedule without lines.
            get { return _zeilen.Count; }
        }

        /// <summary>
        /// Attribut für den Namen des Termins.
        /// </summary>
        public String Name
        {
            get { return _name; }
            // Stored as given; no trimming or upper-casing happens on set.
            internal set { _name = value; }
        }

        /// <summary>
        /// Appends without a duplicate check.
        /// </summary>
        internal void AddActivityZeile(ActivityZeile zeile)
        {
            _zeilen.Add(zeile);
        }

        /// <summary>
        /// Methode um an einen bestimmten Eintrag im Termin zu kommen.
        /// </summary>
        /// <param name="index">Die Position im Termin.</param>
        /// <returns>Der Eintrag im Termin.</returns>
        public IActivityZeile GetActivityZeileAt(Int32 index)
        {
            // Zero-based; must be below Count or ArgumentOutOfRangeException is thrown.
            return _zeilen[index];
        }
        #endregion
    }
}
