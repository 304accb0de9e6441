/*
 * Exception for a failed login or a failed connection setup with the server.
 */
using System;

namespace FENDANIA.Communication
{
    public class ConnectServerException : Exception
    {
        public ConnectServerException() { }
        public ConnectServerException(string message) : base(message) { }
        public ConnectServerException(string message, Exception innerException) : base(message, innerException) { }
    }
}
