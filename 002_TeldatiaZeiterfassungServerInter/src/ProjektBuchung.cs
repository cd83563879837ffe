using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// base class for the projektzeitbuchungen
    /// </summary>
    [Serializable]
    public abstract class ProjektBuchung : Buchung
    {
        #region constructor/destructor

        /// <summary>
        /// Abstract; ManagerProjektBuchung casts its begin and end bookings to the concrete
        /// ProjektBeginnBuchung and ProjektEndeBuchung.
        /// </summary>
        protected ProjektBuchung() { }

        #endregion

        #region properties

        /// <summary>
        /// Starts as null; the Kostenstelle setter calls Equals on it, so a null here throws when a
        /// new value is assigned.
        /// </summary>
        private string _kostenStellenNummer;
        /// <summary>
        /// gets/sets the kostenstelle-nummer
        /// </summary>
        public string KostenStellenNummer
        {
            get { return _kostenStellenNummer; }
            set { _kostenStellenNummer = value; }
        }

        /// <summary>
        /// Starts as null; the Kostengruppe setter calls Equals on it, so the same null rule
        /// applies.
        /// </summary>
        private string _kostenGruppenNummer;
        /// <summary>
        /// gets/sets the kostengruppen-nummer
        /// </summary>
        public string KostenGruppenNummer
        {
            get { return _kostenGruppenNummer; }
            set { _kostenGruppenNummer = value; }
        } 
        #endregion
    }

    /// <summary>
    /// beginn of a ProjektBuchung
    /// </summary>
    [Serializable]
    public class ProjektBeginnBuchung : ProjektBuchung
    {
        /// <summary>
        /// parameterless constructor
        /// </summary>
        public ProjektBeginnBuchung() { }
    }

    /// <summary>
    /// ende of a ProjektBuchung
    /// </summary>
    [Serializable]
    public class ProjektEndeBuchung : ProjektBuchung
    {
        /// <summary>
        /// parameterless constructor
        /// </summary>
        public ProjektEndeBuchung() { }
    }
}
