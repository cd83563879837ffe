using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DataNormImporter
{
    /// <summary>
    /// Interface für einen Lieferantendatensatz.
    /// </summary>
    [Guid("ED44C591-D1E0-44ff-A1ED-309EA72E2446")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILieferantRecord
    {
        /// <summary>
        /// Attribut für den Matchcode.
        /// </summary>
        String Matchcode { get; }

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
        /// Attribut für die Menge.
        /// </summary>
        double Menge { get; }

        /// <summary>
        /// Attribut für den Lieferanten.
        /// </summary>
        String Lieferant { get; }

        /// <summary>
        /// Attribut für den Datensatzstatus.
        /// </summary>
        Status Status { get; }

        /// <summary>
        /// Methode um an einen bestimmten Termin zu kommen.
        /// </summary>
        /// <param name="index">Die Nummer des Termins.</param>
        /// <returns>Der Termin.</returns>
        IActivity GetActivityAt(Int32 index);

        /// <summary>
        /// Methode um an einen bestimmten Termin zu kommen.
        /// </summary>
        /// <param name="name">Der Name des Termins.</param>
        /// <returns>Der Termin.</returns>
        IActivity GetActivity(String name);

        /// <summary>
        /// Methode um an eine bestimmte Position zu kommen.
        /// </summary>
        /// <param name="index">Die Nummer der Position.</param>
        /// <returns>Die Position.</returns>
        IPosition GetPositionAt(Int32 index);

        /// <summary>
        /// Methode um an eine bestimmte Position zu kommen.
        /// </summary>
        /// <param name="name">Der Name der Position.</param>
        /// <returns>Die Position.</returns>
        IPosition GetPosition(String name);

        /// <summary>
        /// Attribut für die Anzahl der Termine.
        /// </summary>
        Int32 ActivityCount { get; }

        /// <summary>
        /// Attribut für die Anzahl der Positionen.
        /// </summary>
        Int32 PositionCount { get; }

    }

    /// <summary>
    /// Klasse für einen Lieferantendatensatz
    /// </summary>
    [Guid("CCA3049F-03C3-490E-B933-0407E615EBB9")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class LieferantRecord : ILieferantRecord
    {
        #region Fields

        //status
        private Status _status;

        // records
        private String _matchcode = "";
        /// <summary>
        /// Text fields default to "" so COM readers never see null unless the reader explicitly
        /// stores null.
        /// </summary>
        private String _aufmerker = "";
        private String _IDmerker = "";
        private String _referenzkuerzel = "";
        /// <summary>
        /// Defaults to 0.0 when the bill of materials header carries no quantity.
        /// </summary>
        private Double _menge;
        private String _lieferant = "";

        // additional
        private List<Activity> _activities = new List<Activity>();
        /// <summary>
        /// Positions are kept in the order added; name lookup returns the first match in this
        /// order.
        /// </summary>
        private List<Position> _positionen = new List<Position>();
        /// <summary>
        /// Position IDs the reader has already seen for this supplier record; they are kept
        /// separately from the positions themselves.
        /// </summary>
        private List<String> _positionsIDs = new List<String>();

        #endregion

        #region Constructor
        /// <summary>
        /// Only the importer creates supplier records.
        /// </summary>
        internal LieferantRecord()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// No duplicate check here; the reader is expected to call HaveID first when repeats
        /// matter.
        /// </summary>
        internal void AddID(String id)
        {
            _positionsIDs.Add(id);
        }

        /// <summary>
        /// Linear search with ordinal, case-sensitive string equality; cost grows with the number
        /// of IDs stored.
        /// </summary>
        internal Boolean HaveID(String id)
        {
            foreach (String positionsID in _positionsIDs)
            {
                // String == compares values, not references; a null id matches only a stored null.
                if (positionsID == id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Appends without checking for an existing schedule of the same name; GetActivity then
        /// finds only the first.
        /// </summary>
        internal void AddActivity(Activity activity)
        {
            _activities.Add(activity);
        }

        /// <summary>
        /// Methode um an einen bestimmten Termin zu kommen.
        /// </summary>
        /// <param name="index">Die Nummer des Termins.</param>
        /// <returns>Der Termin.</returns>
        public IActivity GetActivityAt(Int32 index)
        {
            // Zero-based; index must be below ActivityCount or ArgumentOutOfRangeException is
            // thrown.
            return _activities[index];
        }

        /// <summary>
        ///  Methode um an einen bestimmten Termin zu kommen.
        /// </summary>
        /// <param name="name">Der Name des Termins.</param>
        /// <returns>Der Termin.</returns>
        public IActivity GetActivity(String name)
        {
            // Calling with null throws NullReferenceException at Trim, so COM callers must pass a
            // string.
            name = name.Trim();
            // The search key is upper-cased with the current culture, but stored names are
            // compared as they are, so only names stored in upper case and without padding can
            // ever match.
            name = name.ToUpper();
            // Returns the first schedule in insertion order whose name matches; later ones with
            // the same name stay reachable only by index.
            foreach (Activity activity in _activities)
            {
                if (activity.Name == name)
                {
                    return activity;
                };
            }
            // null for no match, which a COM client receives as Nothing.
            return null;
        }

        /// <summary>
        /// Appends without a name check; duplicates are reachable by index only.
        /// </summary>
        internal void AddPosition(Position pos)
        {
            _positionen.Add(pos);
        }

        /// <summary>
        /// Methode um an eine bestimmte Position zu kommen.
        /// </summary>
        /// <param name="index">Die Nummer der Position.</param>
        /// <returns>Die Position.</returns>
        public IPosition GetPositionAt(Int32 index)
        {
            // Zero-based; index must be below PositionCount.
            return _positionen[index];
        }

        /// <summary>
        /// Methode um an eine bestimmte Position zu kommen.
        /// </summary>
        /// <param name="name">Der Name der Position.</param>
        /// <returns>Die Position.</returns>
        public IPosition GetPosition(String name)
        {
            // null throws at Trim; blank padding around the name is ignored.
            name = name.Trim();
            // Upper-casing uses the current culture; stored Position.Name is compared unchanged,
            // so it must already be upper case to match.
            name = name.ToUpper();

            foreach (Position position in _positionen)
            {
                // Exact ordinal comparison after normalising only the argument.
                if (position.Name == name)
                {
                    return position;
                }
            }
            // null when no position has that name.
            return null;
        }

        /// <summary>
        /// Attribut für die Anzahl der Termine.
        /// </summary>
        public Int32 ActivityCount
        {
            // Number of schedules; 0 when the record has none.
            get { return _activities.Count; }
        }

        /// <summary>
        /// Attribut für die Anzahl der Positionen.
        /// </summary>
        public Int32 PositionCount
        {
            // Number of positions; 0 when the record has none.
            get { return _positionen.Count; }
        }

        #endregion

        #region ILieferantRecord Members
        /// <summary>
        /// Attribut für den Datensatzstatus.
        /// </summary>
        public Status Status
        {
            get { return _status; }
            // Status is set once by the reader and only read by COM clients.
            internal set { _status = value; }
        }

        #endregion

        #region LieferantenDatensatzAttribute
        /// <summary>
        /// Attribut für den Matchcode.
        /// </summary>
        public String Matchcode 
        {
            get { return _matchcode; }
            internal set { _matchcode = value; }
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
        /// Attribut für das Referenzkuerzel.
        /// </summary>
        public String Referenzkuerzel 
        {
            get { return _referenzkuerzel; }
            internal set { _referenzkuerzel = value; }
        }

        /// <summary>
        /// Attribut für die Menge.
        /// </summary>
        public Double Menge 
        {
            get { return _menge; }
            internal set { _menge = value; }
        }

        /// <summary>
        /// Attribut für den Lieferanten.
        /// </summary>
        public String Lieferant 
        {
            get { return _lieferant; }
            internal set { _lieferant = value; }
        }
        #endregion
    }

}
