/*
 * Thrown by the controllers when a request is null or has no rows.
 */
using System;

namespace MiviMex.Exceptions
{
    public class NoDataException : Exception
    {
        public NoDataException(string msg) : base(msg) { }
        public NoDataException() { }
    }
}
