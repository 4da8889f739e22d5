/*
 * Login choices for the company SQL database with display texts, plus an attribute that stores an
 * older description on an enum field.
 */
using System.ComponentModel;

namespace BELNOLIO.Adk
{
    /// <summary>
    /// Inloggning mot företagets SQL-databas
    /// </summary>
    public enum IntegrationSqlAuthModes
    {
        /// <summary>
        /// Unset is 0, so a default enum value means no choice; InitDefaultSQLHelper treats it like
        /// every mode but Windows.
        /// </summary>
        [Description("Ej angiven")]
        Unset = 0,

        [Description("Använd programmets inställningar")]
        ApplicationUser = 1,

        [Description("Windows-inloggning")]
        Windows = 2,

        [Description("SQL-användare")]
        SqlUser = 3
    }

    /// <summary>
    /// Beskrivning av ett enumvärde enligt äldre namngivning
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class EnumOldDescriptionAttribute : System.Attribute
    {
        public EnumOldDescriptionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; }
    }
}
