/*
 * Runs one queued command-line request. It takes the next command from the queue, resolves the
 * profile it targets, then performs each requested action in a fixed order that ends with an
 * optional application exit. The method is async void, so callers cannot await it, and every
 * exception is caught and logged here.
 */
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Helpers;
using BELNOLIO.Logging;
using System;
using System.Windows;
using WeifenLuo.WinFormsUI.Docking;
using System.Linq;
using BELNOLIO.Adk;

namespace AttestOnlineSync.Controllers
{
    public class CommandController
    {
		internal static async void ProcessArguments()
		{
			try
			{
				var cmd = ApplicationCommandLines.CommandQueue.Dequeue();

                Profile p = null;
				// A missing or malformed guid makes Guid.Parse throw; the error is logged by both
				// catches and p stays null.
				try
				{
					Guid profileGuid;
					try
					{
						profileGuid = Guid.Parse(cmd.Profile);
					}
					catch (Exception e)
					{
						LogController.Instance.ItemError("Kunde inte hitta profil genom guid", e);

                        throw new Exception("Kunde inte hitta profil genom guid", e);
					}
                    p = Globals.Instance.GetProfileByGuid(profileGuid);
				}
				catch (Exception e)
				{
					LogController.Instance.ItemError("Kunde inte hitta profil genom guid", e);
				}

                // The profile is looked up by company path only when no guid was given at all; a
                // non-empty but invalid guid leads to the throw below.
                if (string.IsNullOrEmpty(cmd.Profile))
                {
                    p = Globals.Instance.GetProfileByCompanyPath(cmd.VismaPath);
                }

                if (p == null)
                {
                    throw new Exception("Profil måste anges");
                }

				if (cmd.OpenInvoice)
				{
					ApplicationController.OpenInvoiceOnWeb(cmd.DocumentNumber, p);
				}

				if (cmd.Synchronize)
				{
					await ApplicationController.Synchronize(p, null);
				}

				if (cmd.ImportAttest)
				{
					await ApplicationController.ImportCertified(p, true);
				}

                if (cmd.ExportInvoices)
				{
					await ApplicationController.ExportSupplierInvoicesAndAttachments(p);
				}

				if (cmd.RemoveInvoiceFromAttest)
				{
                    // The document number must parse as an int, for example "1234"; any other text
                    // is logged at debug level and the removal is skipped.
                    if (int.TryParse(cmd.DocumentNumber, out int result))
                    {
						ApplicationController.RemoveInvoiceFromAttest(result, p);
					}
					else
					{
						LogController.Instance.ItemDebug("Unable to remove invoice from attest due to invalid document nr: "+ cmd.DocumentNumber);

					}
				}

				// Shutdown is checked last, so the awaited actions above have finished before the
				// application exits.
				if(cmd.Shutdown)
				{
					System.Windows.Forms.Application.Exit();
				}
			}
			catch (Exception e)
			{
				LogController.Instance.ItemDebug("Unable to execute command line argument", e);
			}
		}
    }
}
