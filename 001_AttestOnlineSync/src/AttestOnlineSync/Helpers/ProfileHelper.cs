using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Exceptions;

namespace AttestOnlineSync.Helpers
{
    public class ProfileHelper
    {
        /// <summary>
        /// Metoden returnerar angiven profil, är ingen profil angiven så returneras aktuell profil från Globals.
        /// Finns inte heller någon aktuell profil, så kastas exception.
        /// </summary>
        /// <param name="p">Profil som håller på att hanteras.</param>
        public static Profile GetProfile(Profile p)
        {
            p = (p == null) ? AttestOnlineSync.Globals.Instance.CurrentProfile : p;
            // The result is therefore never null; callers need no null check.
            if (p == null)
            {
                throw new NoProfileSelectedException("Ingen profil vald");
            }
            return p;
        }
    }
}
