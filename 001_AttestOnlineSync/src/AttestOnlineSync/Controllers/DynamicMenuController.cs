/*
 * Writes the menu definition file that adds this application's entries to a host program's dynamic
 * menu. UpdateDynamicMenu builds a menu under the product and company names and adds a plain
 * launcher entry. It then adds two entries that start the executable with command-line parameters
 * and saves the menu to a file in the common files folder. Each Add helper builds one MenuItem
 * pointing at this executable, attaches it to the menu it is given and logs the executable path.
 */
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Helpers;
using BELNOLIO.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AttestOnlineSync.Controllers
{
	class DynamicMenuController
	{
		public static void UpdateDynamicMenu()
		{
			var profiles = Globals.Instance.Profiles.ToArray();

			var dmenu = new BELNOLIO.DynamicMenu.DynamicMenu()
			{
				Menu = new BELNOLIO.DynamicMenu.Menu()
				{
					Name = AssemblyInfo.Product,
					MetaCompany = AssemblyInfo.Company
			}
			};

			var common = Globals.Instance.Settings.CommonFiles;

			// Directory.Exists returns false for a null or empty path, so an unset common-files
			// setting also throws here, before anything is written.
			if (!Directory.Exists(common))
			{
				throw new Exception("Katalogen för gemensamma filer är inte angiven korrekt");
			}

			string path = Path.Combine(common, Defs.DYNAMICMENUFILE);

			// A missing file is first seeded from the embedded sample resource; SaveMenu then
			// writes the built menu to that same path.
			if (!File.Exists(path))
			{
				File.WriteAllText(path, Properties.Resources.DynamicMenuSample);
			}

            // Plain launcher entry: it has no parameter list, so the executable starts without
            // command-line parameters.
            var menuItem2 = new BELNOLIO.DynamicMenu.MenuItem()
            {
                Content = "Öppna AttestOnlineSync",
                MetaApp = AssemblyInfo.Product,
                MetaCompany = AssemblyInfo.Company,
                Path = Application.ExecutablePath,
                Module = BELNOLIO.DynamicMenu.Enums.Modules.REG_ID_SUPPLIER_INVOICE
            };
            dmenu.Menu.MenuItems.Add(menuItem2);

            // Items are appended to MenuItems in this order: open application, open invoice,
            // remove invoice from flow.
            AddGeneralOpenInvoice(dmenu.Menu);
            AddRemoveInvoiceFromFlow(dmenu.Menu);

			BELNOLIO.DynamicMenu.DynamicMenuHelper.SaveMenu(dmenu, path, true);
		}

        /// <summary>
        /// Builds the remove-from-flow entry. The nogui and shutdown flags accompany the action
        /// flag, and vismapath and id carry the literal strings %F and %U as values. No profile
        /// guid is passed, unlike the synchronize entry.
        /// </summary>
        private static void AddRemoveInvoiceFromFlow(BELNOLIO.DynamicMenu.Menu m)
        {
            var menuItem = new BELNOLIO.DynamicMenu.MenuItem()
            {
                Content = $"Ta bort faktura från flöde",
                MetaApp = AssemblyInfo.Product,
                MetaCompany = AssemblyInfo.Company,
                Path = Application.ExecutablePath,
                ParameterList = new System.Collections.Generic.List<BELNOLIO.DynamicMenu.Parameter>
            {
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "nogui"
                },
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "shutdown"
                },
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "removeinvoicefromflow"
                },
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "vismapath",
                    Value = "%F"
                },
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "id",
                    Value = "%U"
                }
            },
                Module = BELNOLIO.DynamicMenu.Enums.Modules.REG_ID_SUPPLIER_INVOICE
            };

            LogController.Instance.ItemDebug($"Path to exe {menuItem.Path:s}");

            m.MenuItems.Add(menuItem);
        }

        /// <summary>
        /// Has the same parameter list as AddRemoveInvoiceFromFlow except for the action flag
        /// openinvoice.
        /// </summary>
        private static void AddGeneralOpenInvoice(BELNOLIO.DynamicMenu.Menu m)
        {
            var menuItem = new BELNOLIO.DynamicMenu.MenuItem()
            {
                Content = $"Öppna faktura på attestonline.se",
                MetaApp = AssemblyInfo.Product,
                MetaCompany = AssemblyInfo.Company,
                Path = Application.ExecutablePath,
                ParameterList = new System.Collections.Generic.List<BELNOLIO.DynamicMenu.Parameter>
            {
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "nogui"
                },
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "shutdown"
                },
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "openinvoice"
                },
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "vismapath",
                    Value = "%F"
                },
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "id",
                    Value = "%U"
                }
            },
                Module = BELNOLIO.DynamicMenu.Enums.Modules.REG_ID_SUPPLIER_INVOICE
            };

            LogController.Instance.ItemDebug($"Path to exe {menuItem.Path:s}");

            m.MenuItems.Add(menuItem);
        }

        /// <summary>
        /// Builds the same item as AddGeneralOpenInvoice, with identical content and parameters.
        /// The difference is that it takes the whole DynamicMenu and adds the item to its Menu.
        /// </summary>
        private static void AddOpenInvoiceForProfile(BELNOLIO.DynamicMenu.DynamicMenu dmenu, Profile prof)
		{
            var menuItem = new BELNOLIO.DynamicMenu.MenuItem()
            {
                Content = $"Öppna faktura på attestonline.se",
                MetaApp = AssemblyInfo.Product,
                MetaCompany = AssemblyInfo.Company,
                Path = Application.ExecutablePath,
                ParameterList = new System.Collections.Generic.List<BELNOLIO.DynamicMenu.Parameter>
            {
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "nogui"
                },
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "shutdown"
                },
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "openinvoice"
                },
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "vismapath",
                    Value = "%F"
                },
                new BELNOLIO.DynamicMenu.Parameter
                {
                    Param = "id",
                    Value = "%U"
                }
            },
                Module = BELNOLIO.DynamicMenu.Enums.Modules.REG_ID_SUPPLIER_INVOICE
            };

            LogController.Instance.ItemDebug($"Path to exe {menuItem.Path:s}");

            dmenu.Menu.MenuItems.Add(menuItem);
        }

        /// <summary>
        /// Builds a per-profile synchronize entry. The label is "Synkronisera " followed by the
        /// profile's Display text passed through StringTruncateHelper.Convert. The profile
        /// parameter carries the profile's Guid, so this command names its profile by guid rather
        /// than by path.
        /// </summary>
        private static void AddSynchronizeForProfile(BELNOLIO.DynamicMenu.DynamicMenu dmenu, Profile prof)
		{
            var menuItem = new BELNOLIO.DynamicMenu.MenuItem()
            {
                Content = "Synkronisera " + StringTruncateHelper.Convert(prof.Display, Encoding.Unicode),
                MetaApp = AssemblyInfo.Product,
                MetaCompany = AssemblyInfo.Company,
                Path = Application.ExecutablePath,
                ParameterList = new List<BELNOLIO.DynamicMenu.Parameter>
                     {
                         new BELNOLIO.DynamicMenu.Parameter
                         {
                             Param = "nogui"
                         },
                         new BELNOLIO.DynamicMenu.Parameter
                         {
                             Param = "shutdown"
                         },
                         new BELNOLIO.DynamicMenu.Parameter
                         {
                             Param = "synchronize"
                         },
                         new BELNOLIO.DynamicMenu.Parameter
                         {
                             Param = "profile",
                             Value = prof.Guid.ToString()
                         }
                     },
                Module = BELNOLIO.DynamicMenu.Enums.Modules.REG_ID_SUPPLIER_INVOICE
            };

            LogController.Instance.ItemDebug($"Path to exe {menuItem.Path:s}");

            dmenu.Menu.MenuItems.Add(menuItem);
        }
	}
}
