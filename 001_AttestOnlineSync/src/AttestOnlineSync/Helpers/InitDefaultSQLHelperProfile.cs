/*
 * Sets up the default SQL connection for a profile's company path. When the profile's auth mode is
 * ApplicationUser, the mode, user name and password come from the global head settings instead of
 * the profile. Otherwise the profile's own values are used. The company path always comes from the
 * profile.
 */
using AttestOnlineSync.DataTypes;
using log4net;
using System;
using System.Linq;

namespace AttestOnlineSync.Helpers
{
    public class InitDefaultSQLHelperProfile
    {
        private static readonly ILog logger = LogManager.GetLogger(
                                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public static void InitDefaultSQLHelper(Profile p)
        {
            // A null profile skips this branch and throws in the else branch, so null never
            // reaches the SQL helper.
            if (p != null && p.CompanySQLAuthMode == BELNOLIO.Adk.IntegrationSqlAuthModes.ApplicationUser)
            {
                //Hämta från huvudprofil
                if (Globals.Instance.Settings == null)
                {
                    // Head settings must be loaded before calling with an ApplicationUser profile.
                    throw new ArgumentException("Settings is null");
                }
                BELNOLIO.Adk.AdkUtils.InitDefaultSQLHelper(
                    p.CompanyPath,
                    Globals.Instance.Settings.CompanySQLAuthMode,
                    Globals.Instance.Settings.CompanySQLUsername,
                    Globals.Instance.Settings.CompanySQLPassword);
                logger.Debug("Using connections settings from head, profile settings is inactive.");
            }
            else
            {
                if (p == null)
                {
                    throw new ArgumentException("Profile is null");
                }
                BELNOLIO.Adk.AdkUtils.InitDefaultSQLHelper(
                    p.CompanyPath,
                    p.CompanySQLAuthMode,
                    p.CompanySQLUsername,
                    p.CompanySQLPassword);
                logger.Debug("Using connections settings from profile.");
            }
        }
    }
}
