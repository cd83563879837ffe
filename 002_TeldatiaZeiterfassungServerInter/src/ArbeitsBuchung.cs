using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// base class for the arbeitszeitbuchungs
    /// </summary>
    [Serializable]
    public abstract class ArbeitsBuchung : Buchung
    {
        #region constructor/destructor

        /// <summary>
        /// Abstract; only the concrete begin and end classes are created, so ManagerKontoBuchung
        /// can cast to them.
        /// </summary>
        protected ArbeitsBuchung() { }

        #endregion

        #region properties

        /// <summary>
        /// Left null unless set; the Konto setter in ManagerKontoBuchung calls Equals on this
        /// value, so it must be non-null before that setter runs.
        /// </summary>
        protected string _konto;
        /// <summary>
        /// gets/sets the konto-nummer
        /// </summary>
        public string KontoCode
        {
            get { return _konto; }
            set { _konto = value; }
        } 
        #endregion
    }

    /// <summary>
    /// beginn of an ArbeitsBuchung
    /// </summary>
    [Serializable]
    public class ArbeitsBeginnBuchung : ArbeitsBuchung
    {
        /// <summary>
        /// parameterless constructor
        /// </summary>
        public ArbeitsBeginnBuchung() { }
    }

    /// <summary>
    /// ende of an ArbeitsBuchung
    /// </summary>
    [Serializable]
    public class ArbeitsEndeBuchung : ArbeitsBuchung
    {
        /// <summary>
        /// parameterless constructor
        /// </summary>
        public ArbeitsEndeBuchung() { }
    }
}
