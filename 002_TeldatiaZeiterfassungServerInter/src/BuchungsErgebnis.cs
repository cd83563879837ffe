/*
 * Holds the outcome of one booking request: the id of the booking it refers to, a success flag and
 * a message, all set once by a constructor and readable only through getters.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]
    public class BuchungsErgebnis : IBuchungsErgebnis
    {
        #region constructor/destructor

        public BuchungsErgebnis(Guid buchungsId, bool success, string msg)
        {
            _buchungsId = buchungsId;
            _success = success;
            _msg = msg;
        }

        /// <summary>
        /// Chains with an empty message, so Msg is "" rather than null when no message is given.
        /// </summary>
        public BuchungsErgebnis(Guid buchungsId, bool success)
            : this(buchungsId, success, "")
        {
        }

        #endregion

        #region properties

        protected Guid _buchungsId;
        public Guid BuchungsId
        {
            get { return _buchungsId; }
        }

        protected bool _success;
        public bool Success
        {
            get { return _success; }

        }

        protected string _msg;
        public string Msg
        {
            get { return _msg; }

        }
        #endregion

    }
}
