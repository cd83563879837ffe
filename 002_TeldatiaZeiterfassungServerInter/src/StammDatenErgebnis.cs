using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{

    /// <summary>
    /// interface object - Implementation of the IStammDatenErgebnis
    /// </summary>
    [Serializable]
    public class StammDatenErgebnis : IStammDatenErgebnis
    {

        #region constructor/destructor

        /// <summary>
        /// Immutable result of a master-data operation; all three values are fixed here and exposed
        /// read-only, so none of them can change after construction.
        /// </summary>
        public StammDatenErgebnis(string nummer, bool success, string message)
        {
            _nummer = nummer;
            _success = success;
            _message = message;
        }

        #endregion

        #region properties

        private string _nummer;
        /// <summary>
        /// gets the stammdatennummer
        /// </summary>
        public string Nummer
        {
            // Returned exactly as passed in, so it may be null if the caller passed null.
            get { return _nummer; }
        }

        private bool _success;
        /// <summary>
        /// gets the result if the process was successfull or not.
        /// </summary>
        public bool Success
        {
            get { return _success; }
        }

        private string _message;
        /// <summary>
        /// gets a detailed message of the process
        /// </summary>
        public string Msg
        {
            get { return _message; }
        } 
        #endregion
    }
}
