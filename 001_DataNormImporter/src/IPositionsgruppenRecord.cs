using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DataNormImporter
{
    /// <summary>
    /// Interface für eine Positionsgruppe.
    /// </summary>
    [Guid("0F0583B0-87CB-4a47-96DF-B3C9234B4F97")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPositionsgruppenRecord
    {
        /// <summary>
        /// Methode um einen bestimmten Eintrag zu bekommen.
        /// </summary>
        /// <param name="index">Die Postion im Datensatz.</param>
        /// <returns>Den Eintrag.</returns>
        IPositionsInfo GetPositionsInfoAt(Int32 index);

        /// <summary>
        /// Attribut für die Einträge des Datensatzes.
        /// </summary>
        Int32 Count { get; }

        /// <summary>
        /// Attribut für die Gruppenummer.
        /// </summary>
        String Gruppennummer { get; }
    }

    /// <summary>
    /// Klasse für eine Positionsgruppe.
    /// </summary>
    [Guid("4726E37E-8460-4106-8EB6-7DA082AC94A8")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Positionsgruppe : IPositionsgruppenRecord
    {
        #region Fields

        /// <summary>
        /// Stays null until the reader sets it, unlike the other classes whose strings default to
        /// "".
        /// </summary>
        private String _gruppennummer;
        /// <summary>
        /// Entries in the order added until Sort reorders them.
        /// </summary>
        private List<PositionsInfo> _posInfos = new List<PositionsInfo>();
        #endregion

        #region Constructor
        internal Positionsgruppe()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Appends without a duplicate check.
        /// </summary>
        internal void Add(PositionsInfo posInfo)
        {
            _posInfos.Add(posInfo);
        }

        /// <summary>
        /// Methode um einen bestimmten Eintrag zu bekommen.
        /// </summary>
        /// <param name="index">Die Postion im Datensatz.</param>
        /// <returns>Den Eintrag.</returns>
        public IPositionsInfo GetPositionsInfoAt(Int32 index)
        {
            // Zero-based; must be below Count. The order after Sort differs from the order added.
            return _posInfos[index];
        }

        /// <summary>
        /// Must run after all entries are added so that index 0 holds the largest Positionsanzahl.
        /// </summary>
        internal void Sort()
        {
            // List.Sort is not stable: entries with equal Positionsanzahl may end up in any order
            // relative to each other.
            _posInfos.Sort(ComparePositionsInfo);
        }

        /// <summary>
        /// Descending order: e.g. counts 2, 5, 3 sort to 5, 3, 2.
        /// </summary>
        private Int32 ComparePositionsInfo(PositionsInfo x, PositionsInfo y)
        {
            if (x.Positionsanzahl > y.Positionsanzahl)
            {
                return -1;
            }
            if (y.Positionsanzahl > x.Positionsanzahl)
            {
                return 1;
            }

            // Equal counts compare as 0, which keeps the comparison consistent, as List.Sort
            // requires.
            return 0;
        }

        /// <summary>
        /// Attribut für die Einträge des Datensatzes.
        /// </summary>
        public Int32 Count
        {
            // 0 for an empty group.
            get { return _posInfos.Count; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Attribut für die Gruppenummer.
        /// </summary>
        public String Gruppennummer 
        {
            get { return _gruppennummer; }
            // The group number is stored as text, so values like "01" and "1" stay distinct.
            internal set { _gruppennummer = value; }
        }

        #endregion

    }
}
