/*
 * Completion data for getVersionInfo, carrying only the base error, cancellation flag and user
 * state, with no result value.
 */
namespace AttestOnlineSync.UpdateWebService
{
    /// <summary>
    /// Resultatet av webbtjänstanropet getVersionInfo
    /// </summary>
    public class getVersionInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public getVersionInfoCompletedEventArgs(System.Exception error, bool cancelled, object userState) : base(error, cancelled, userState)
        {
        }
    }
}
