/*
 * Exception raised when a command exchange with the server fails, carrying the underlying error as
 * its inner exception.
 */
using System;

namespace FENDANIA.Communication
{
    public class CallServerException : Exception
    {
        public CallServerException() { }
        public CallServerException(string message) : base(message) { }
        public CallServerException(string message, Exception innerException) : base(message, innerException) { }
    }
}
