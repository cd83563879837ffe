/*
 * Serializable exception derived from ApplicationException, with the usual constructors: none, a
 * message, a message plus inner exception, and the protected serialization one.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
	[Serializable]
    public class InvalidAddMitarbeiterException : System.ApplicationException
    {
        #region Constructors
        public InvalidAddMitarbeiterException()
        {
        }
        public InvalidAddMitarbeiterException(string message) : base(message)
        {
        }
        public InvalidAddMitarbeiterException(string message, Exception inner) : base(message, inner)
        {
        }
        /// <summary>
        /// Lets the exception be rebuilt from serialized data when it is deserialized.
        /// </summary>
        protected InvalidAddMitarbeiterException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
        #endregion
    }
}
