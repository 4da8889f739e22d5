/*
 * Reads setup values from an XML document whose root element is "setup" into a plain object. Every
 * value is optional: a missing or empty element leaves its property null, and numbers that fail to
 * parse are skipped without any report. All setters except the three Visma path properties are
 * internal or private, so code outside this assembly can only read those values.
 */
using System;
using System.Xml.Linq;

namespace BELNOLIO.Setup.Models
{
    public class VismaSetupConfig
    {
        public string CompanyPath { get; set; }
        public string VismaAdminInstallDir { get; set; }
        public string VismaAdminCommonFilesDir { get; set; }
        public int? SQLAuthMode { get; internal set; }
        public string SQLPassword { get; internal set; }
        public string SQLUsername { get; internal set; }
        public string IntegrationUsername { get; private set; }
        public string IntegrationPassword { get; private set; }
        public string AOL_ApiKey { get; internal set; }
        public int? AOL_startnr { get; internal set; }

        internal static VismaSetupConfig CreateFrom(XDocument sampledocument)
        {
            // Element("setup") returns null when the root has another name, and the chained
            // Element call then throws NullReferenceException.
            var companypath = sampledocument.Element("setup").Element("VISMA_COMPANY_PATH");
            var installationpath = sampledocument.Element("setup").Element("VISMA_INSTALLATION_PATH");
            var commonfilespath = sampledocument.Element("setup").Element("VISMA_COMMONFILES_PATH");
            VismaSetupConfig vsc = new VismaSetupConfig() { VismaAdminCommonFilesDir = null, CompanyPath = null, VismaAdminInstallDir = null };

            // Kontrollera attributen
            if (companypath != null && !string.IsNullOrEmpty(companypath.Value))
            {
                // Only the company path is trimmed; the two directory values are stored as
                // written.
                vsc.CompanyPath = companypath.Value.Trim();
            }

            if (installationpath != null && !string.IsNullOrEmpty(installationpath.Value))
            {
                vsc.VismaAdminInstallDir = installationpath.Value;
            }

            if (commonfilespath != null && !string.IsNullOrEmpty(commonfilespath.Value))
            {
                vsc.VismaAdminCommonFilesDir = commonfilespath.Value;
            }

            var integration = sampledocument.Element("setup").Element("Integration");
            if (integration != null)
            {
                var username = integration.Element("Username");
                var password = integration.Element("Password");
                // The password is read only when a Username element exists, so a Password element
                // on its own is ignored.
                if (username != null)
                {
                    vsc.IntegrationUsername = username.Value;
                    if (password != null)
                    {
                        vsc.IntegrationPassword = password.Value;
                    }
                }
            }
            // SQL
            var adminsql = sampledocument.Element("setup").Element("AdminSQL");
            if (adminsql != null)
            {
                var authmode = adminsql.Element("SQLMode");
                var sqlpassword = adminsql.Element("Password");
                var sqlusername = adminsql.Element("Username");

                if (authmode != null && !string.IsNullOrWhiteSpace(authmode.Value))
                {
                    try
                    {
                        // Any parse failure is swallowed and SQLAuthMode stays null; "2" gives 2.
                        vsc.SQLAuthMode = int.Parse(authmode.Value);
                    }
                    catch { ; }
                }

                // XElement.Value is an empty string for an empty element, so an empty Password
                // element gives SQLPassword "" instead of null.
                if (sqlpassword != null && sqlpassword.Value != null)
                {
                    try
                    {
                        vsc.SQLPassword = UnEncrypt(sqlpassword.Value);
                    }
                    catch { ; }

                }
                if (sqlusername != null && sqlusername.Value != null)
                {
                    vsc.SQLUsername = sqlusername.Value;
                }
            }

            var aol_apikey = sampledocument.Element("setup").Element("AOL_API_KEY");
            var aol_startnr = sampledocument.Element("setup").Element("AOL_FIRST_LOPNR");
            // The null-conditional access covers a missing element, and an empty element is
            // skipped as well.
            if (!String.IsNullOrEmpty(aol_apikey?.Value))
            {
                vsc.AOL_ApiKey = aol_apikey.Value;
            }

            if (!String.IsNullOrEmpty(aol_startnr?.Value))
            {
                // A non-numeric or out-of-range value is dropped silently: "100" gives 100, while
                // "abc" leaves AOL_startnr null.
                if (Int32.TryParse(aol_startnr.Value, out Int32 startnr))
                    vsc.AOL_startnr = startnr;
            }

            return vsc;
        }

        /// <summary>
        /// Returns its input unchanged, so SQLPassword is the element's text exactly as written.
        /// </summary>
        private static string UnEncrypt(string value)
        {
            // Hastighetsoptimera med att låta bli kryptering
            return value;
        }
    }
}
