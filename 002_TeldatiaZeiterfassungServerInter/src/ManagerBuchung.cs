using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// base class for the different buchungen
    /// </summary>
    [Serializable]
    public abstract class ManagerBuchung
    {
        #region constructor/destructor

        protected ManagerBuchung() { }

        #endregion

        #region abstract menbers

        /// <summary>
        /// Each concrete block returns its own Buchungstyp so callers can tell the block kinds
        /// apart without type checks.
        /// </summary>
        public abstract Buchungstyp GetBuchungstyp();
        public abstract void SetBuchungsbeginn(DateTime beginn);
        public abstract void SetBuchungsende(DateTime ende);

        /// <summary>
        /// Only the block status changes here; the begin and end statuses are left as they are.
        /// </summary>
        public void SetModified()
        {
            _status = Status.modified;
        }

        public void ResetStatus()
        {
            _status = Status.normal;
        }

        /// <summary>
        /// Takes effect only while no begin booking exists, so it marks a booking about to be
        /// created and never overwrites the status of an existing one.
        /// </summary>
        protected void SetBeginnStatus(Status status)
        {
            // Subclasses call this before they create the missing begin booking; with the steps
            // reversed the null check would never pass.
            if (_beginnBuchung == null)
            {
                _statusBeginnBuchung = status;
            }
        }

        /// <summary>
        /// Same rule for the end booking: the status is set only while the end booking is still
        /// missing.
        /// </summary>
        protected void SetEndeStatus(Status status)
        {
            if (_endeBuchung == null)
            {
                _statusEndeBuchung = status;
            }
        }

        #endregion

        #region properties

        protected Guid _id;
        /// <summary>
        /// gets the id of the buchung-block
        /// </summary>
        public Guid Id
        {
            get { return _id; }
        }

        protected Status _status;
        /// <summary>
        /// gets the Status of the buchung-block
        /// </summary>
        public Status Status
        {
            get { return _status; }
        }

        protected Status _statusBeginnBuchung;
        /// <summary>
        /// gets the Status of the begin-buchung
        /// </summary>
        public Status StatusBeginnBuchung
        {
            get { return _statusBeginnBuchung; }
        }

        protected Status _statusEndeBuchung;
        /// <summary>
        /// gets the Status of the ende-buchung
        /// </summary>
        public Status StatusEndeBuchung
        {
            get { return _statusEndeBuchung; }
        }

        protected Buchung _beginnBuchung;
        /// <summary>
        /// gets the Buchungsbeginn
        /// </summary>
        public Buchung BeginnBuchung
        {
            get { return _beginnBuchung; }
        }

        protected Buchung _endeBuchung;
        /// <summary>
        /// gets the Buchungsende
        /// </summary>
        public Buchung EndeBuchung
        {
            get { return _endeBuchung; }
        }

        /// <summary>
        /// The constructors set this to true only when both begin and end were supplied;
        /// SetBuchungsbeginn and SetBuchungsende never change it.
        /// </summary>
        protected bool _valid;
        /// <summary>
        /// gets/sets the validation property
        /// True if all buchungen within the block are correct ,false otherwise.
        /// </summary>
        public bool Valid
        {
            get { return _valid; }
            set { _valid = value; }
        } 
        #endregion
    }
}
