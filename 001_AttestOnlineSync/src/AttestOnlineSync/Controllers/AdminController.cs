/*
 * Holds one connection to the ADK through an AdkUtils object. The instance methods keep the
 * connected object in db, and ConnectedToAdk is true only while db is set. The static overloads do
 * the actual work and open or close an admin section in the log around it. The shared instance
 * from Instance is meant to be used in order: ConnectToAdk, then work, then DisconnectFromAdk or
 * Dispose. Every failure is logged and rethrown.
 */
using BELNOLIO.Logging;
using BELNOLIO.Adk;
using System;
using BELNOLIO.Utils;

namespace AttestOnlineSync.Controllers
{
    public class AdminController : IDisposable
    {
        /// <summary>
        /// Created on first access to Instance and then reused.
        /// </summary>
        private static AdminController _me;

        /// <summary>
        /// The connected AdkUtils, or null when not connected.
        /// </summary>
        private AdkUtils db;

        public AdminController()
        {
        }

        #region DISPOSE
        /// <summary>
        /// Disconnects only when connected, then clears db so a later ConnectToAdk builds a fresh
        /// connection.
        /// </summary>
        public void Dispose()
        {
            if (ConnectedToAdk)
            {
                DisconnectFromAdk(db);
            }

            db = null;
        }
        #endregion

        /// <summary>
        /// Repeated calls return early and keep the existing connection. db is assigned only after
        /// the connect succeeds, so a failed connect leaves ConnectedToAdk false.
        /// </summary>
        public void ConnectToAdk()
        {
            try
            {
                if (ConnectedToAdk)
                    return;

                var adk = new AdkUtils(null);
                ConnectToAdk(adk);
                db = adk;
            }
            catch (Exception exc)
            {
                LogController.Instance.ItemError(string.Format("ConnectToAdk(): {0}", exc.Message), exc);
                throw;
            }
        }

        /// <summary>
        /// If the static disconnect throws, db is not cleared and ConnectedToAdk stays true.
        /// </summary>
        public void DisconnectFromAdk()
        {
            try
            {
                if (ConnectedToAdk)
                {
                    DisconnectFromAdk(db);
                    db = null;
                }
            }
            catch (Exception exc)
            {
                LogController.Instance.ItemError(string.Format("DisconnectToAdk(): {0}", exc.Message), exc);
                throw;
            }
        }

        /// <summary>
        /// Takes the folders and credentials from the global settings, not from a profile.
        /// </summary>
        public static void ConnectToAdk(AdkUtils adkDb)
        {
            try
            {
                ConnectToAdk(adkDb, Globals.Instance.Settings.CommonFiles, Globals.Instance.Settings.CompanyPath, Globals.Instance.Settings.CompanyUsername, Globals.Instance.Settings.CompanyPassword);
            }
            catch (Exception exc)
            {
                LogController.Instance.ItemError(string.Format("ConnectToAdk(): {0}", exc.Message), exc);
                throw;
            }
        }

        public static void ConnectToAdk(AdkUtils adkDb, string commonFilesFolder, string companyFolder, string username, string password)
        {
            try
            {
                // The admin log section is opened before connecting and closed again in
                // DisconnectFromAdk.
                LogController.Instance.OpenAdmin();

                LogController.Instance.AddEvent(string.Format("Ansluter via: {0:s}", companyFolder));
                adkDb.ConnectAdk(commonFilesFolder, companyFolder, username, password);
                
            }
            catch (Exception exc)
            {
                LogController.Instance.ItemError(string.Format("ConnectToAdk(): {0}", exc.Message), exc);
                throw;
            }
        }

        public static void DisconnectFromAdk(AdkUtils adkDb)
        {
            try
            {
                // CloseAdmin runs before DisconnectAdk, so the log section closes even when the
                // disconnect fails.
                LogController.Instance.CloseAdmin();
                adkDb.DisconnectAdk();
            }
            catch (Exception exc)
            {
                LogController.Instance.ItemError(string.Format("DisconnectAdk(): {0}", exc.Message), exc);
                throw;
            }
        }


        public static AdminController Instance
        {
            get
            {
                if (_me == null)
                {
                    _me = new AdminController();
                }
                return AdminController._me;
            }
        }
        /// <summary>
        /// Reports only whether db is set, not whether the ADK session is still alive.
        /// </summary>
        public bool ConnectedToAdk {
            get { return db != null; }
        }


    }
}
