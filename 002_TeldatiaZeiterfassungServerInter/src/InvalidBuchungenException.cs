/*
 * Serializable ApplicationException with the usual four constructors: empty, message only, message
 * with inner exception, and the protected one for serialization.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]
    public class InvalidBuchungenException : System.ApplicationException
    {
        #region Constructors
        public InvalidBuchungenException()
        {
        }
        public InvalidBuchungenException(string message) : base(message)
        {
        }
        public InvalidBuchungenException(string message, Exception inner) : base(message, inner)
        {
        }
        /// <summary>
        /// Restores the exception from serialized data when it is deserialized.
        /// </summary>
        protected InvalidBuchungenException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
        #endregion
    }
}
