using System;
using System.Runtime.Serialization;
using System.Security.Permissions;


namespace Teldatia.Zeiterfassung.Server.Interface
{
	/// <summary>
	/// This exception is thrown if a security token is invalid.
	/// </summary>
	[Serializable]
	public class InvalidSecurityTokenException : ApplicationException
	{
		/// <summary>
		/// Initializes a new instance 
		/// </summary>
		public InvalidSecurityTokenException()
		{
		}

		/// <summary>
		/// Initializes a new instance 
		/// </summary>
		public InvalidSecurityTokenException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance with a reference to the inner exception that is the cause of this 
		/// exception. 
		/// </summary>
		public InvalidSecurityTokenException(string message, Exception inner) : base(message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance with serialized data. 
		/// </summary>
		protected InvalidSecurityTokenException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
