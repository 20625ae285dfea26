using System;

namespace Belvevo.BelvevoFileArchive.BL 
{
    /// <summary>
    /// Exception class thrown by BL layer methods and functions.
    /// </summary>
    public class BLException: ApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public BLException() : base() { }
        /// <summary>
        /// Initializes a new instance of the class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public BLException(string message) : base(message) { }
        /// <summary>
        /// Initializes a new instance of the class with a specified error message
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference if no inner exception is specified.</param>
        public BLException(string message, Exception innerException) : base(message, innerException) { }
    }
}
