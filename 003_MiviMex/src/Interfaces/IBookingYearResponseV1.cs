namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för BookingYearResponse
    /// </summary>
    public interface IBookingYearResponseV1
    {
    }
}
