/*
 * Exception types for a missing profile choice and a dry run, plus a DirectoryNotFoundException
 * deriving from the System.IO one, so catch blocks for that type still catch it.
 */
using System;

namespace AttestOnlineSync.Exceptions
{
    public class NoProfileSelectedException : Exception
    {
        public NoProfileSelectedException(string message) : base(message) { }
    }

    /// <summary>
    /// Testkörning: inget skickas till AttestOnline
    /// </summary>
    public class DryRunException : Exception
    {
        public DryRunException() : base("DryRun") { }
    }

    public class DirectoryNotFoundException : System.IO.DirectoryNotFoundException
    {
        public DirectoryNotFoundException(string message) : base(message) { }
    }
}
