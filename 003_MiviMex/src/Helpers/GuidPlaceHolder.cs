/*
 * Wraps a single Guid value in a settable Id property.
 */
using System;

namespace MiviMex.Helpers
{
    public class GuidPlaceHolder
    {
        public Guid Id { get; set; }
    }
}
