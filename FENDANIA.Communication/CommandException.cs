/*
 * Exception for a server reply that is malformed or reports an Error element.
 */
using System;

namespace FENDANIA.Communication
{
    public class CommandException : Exception
    {
        public CommandException() { }
        public CommandException(string message) : base(message) { }
    }
}
