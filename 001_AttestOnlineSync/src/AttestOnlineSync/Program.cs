/*
 * Starts the desktop application: sets up logging, runs setup when the command line asks for
 * install, loads profiles and settings, checks the licence and shows the main form. Parsed
 * command-line switches are handed to CommandController only after the form is first shown.
 */
using System;
using System.Windows.Forms;
using AttestOnlineSync.Controllers;
using AttestOnlineSync.Dialogs;
using AttestOnlineSync.Helpers;
using BELNOLIO.Logging;

namespace AttestOnlineSync
{
    static class Program
    {
        /// <summary>
        /// Startar programmet; växlar på kommandoraden köas och körs när fönstret har visats.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AssemblyLocator.Init();
            log4net.GlobalContext.Properties["DataPath"] = Globals.Instance.GetCommonDataDir();
            LogController.Init();

            var args = Environment.GetCommandLineArgs();
            // args[0] is the program path, so only extra arguments are parsed; without them cmd
            // stays null.
            var cmd = args.Length > 1 ? ApplicationCommandLines.Parse(args) : null;
            if (cmd != null && cmd.Install)
            {
                SetupController.Setup();
            }

            // Handlers are attached before Load, so any profile event raised during Load already
            // updates Profiles.
            Globals.Instance.OnAddProfile += p => Globals.Instance.Profiles.Add(p);
            Globals.Instance.OnRemoveProfile += p => Globals.Instance.Profiles.Remove(p);
            Globals.Instance.Load();
            ApplicationController.Init();
            try
            {
                BELNOLIO.Helpers.VersionHelper.LoadVersion(Globals.Instance.Settings.CommonFiles);
            }
            catch (Exception)
            {
                // Loggat av LoadVersion
            }
            Globals.ValidateLicense();

            if (cmd != null)
            {
                ApplicationCommandLines.onNewCommand = CommandController.ProcessArguments;
                // onNewCommand is set first so the command queued on Shown has a handler.
                MainForm.Instance.Shown += (s, e) => ApplicationCommandLines.Add(cmd);
            }
            Application.Run(MainForm.Instance);
        }
    }
}
