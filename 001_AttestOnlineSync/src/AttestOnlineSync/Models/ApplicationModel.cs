/*
 * Empty model class whose constructor does nothing and which has no members.
 */
namespace AttestOnlineSync.Models
{
    public class ApplicationModel
    {
        public ApplicationModel()
        {
        }
    }
}
