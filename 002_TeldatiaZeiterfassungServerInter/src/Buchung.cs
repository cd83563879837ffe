using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// base class of the different buchungen (arbeitszeitbuchungen, projektbuchungen, taggeldbuchungen...)
    /// </summary>
    [Serializable]
    public abstract class Buchung
    {
        #region constructor/destructor

        /// <summary>
        /// Every booking gets a fresh Guid at construction; deserialized or server-side instances
        /// can overwrite it through the Id setter.
        /// </summary>
        public Buchung()
        {
            _id = Guid.NewGuid();
        }

        #endregion

        #region properties

        /// <summary>
        /// Backs AusweisNummer; derived classes read and write it directly, bypassing the property.
        /// </summary>
        protected string _mitarbeiterNummer;
        /// <summary>
        /// gets/sets the stammdatennummer of the employee
        /// </summary>
        public string AusweisNummer
        {
            get { return _mitarbeiterNummer; }
            set { _mitarbeiterNummer = value; }
        }

        protected DateTime _uhrZeit;
        /// <summary>
        /// gets/sets the time of the buchung
        /// </summary>
        public DateTime UhrZeit
        {
            get { return _uhrZeit; }
            set { _uhrZeit = value; }
        }

        /// <summary>
        /// Id is settable so a booking can keep its identity across serialization or reloading
        /// instead of taking the Guid generated in the constructor.
        /// </summary>
        protected Guid _id;
        /// <summary>
        /// gets/sets the id of the buchung
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        } 
        #endregion
    }
}
