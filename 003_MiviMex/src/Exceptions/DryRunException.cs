/*
 * Thrown by Setter.PostData instead of sending when the dry-run setting is on.
 */
using System;

namespace MiviMex.Exceptions
{
    public class DryRunException : Exception
    {
        public DryRunException(string msg) : base(msg) { }
        public DryRunException() { }
    }
}
