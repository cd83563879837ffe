/*
 * Serializable ApplicationException with an empty constructor, a message constructor, a
 * message-and-inner-exception constructor, and a protected serialization constructor.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
	[Serializable]
    public class InvalidLoginException : System.ApplicationException
    {
        #region Constructors
        public InvalidLoginException()
        {
        }
        public InvalidLoginException(string message) : base(message)
        {
        }
        public InvalidLoginException(string message, Exception inner) : base(message, inner)
        {
        }
        /// <summary>
        /// Rebuilds the exception from serialized data during deserialization.
        /// </summary>
        protected InvalidLoginException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
        #endregion
    }
}
