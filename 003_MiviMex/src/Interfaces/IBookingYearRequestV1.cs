using System;

namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för BookingYearRequest
    /// </summary>
    public interface IBookingYearRequestV1
    {
        /// <summary>
        /// Numeriskt bokföringsår
        /// </summary>
         string Year { get; set; }


         /// <summary>
         /// Start of the booking year's period. Null is allowed.
         /// </summary>
         DateTime? PeriodStart { get; set; }


         /// <summary>
         /// End of the booking year's period. Null is allowed.
         /// </summary>
         DateTime? PeriodEnd { get; set; }
    }
}
