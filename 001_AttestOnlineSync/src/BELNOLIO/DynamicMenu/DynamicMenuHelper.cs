/*
 * Adds or replaces one named Menu element in an existing XML menu file. It loads the file, checks
 * for a Menu with the same Name, appends the new element under the root, writes the result to a
 * temp file, renames the original to a timestamped backup and moves the temp file into its place.
 * MenuItemExistsException reaches the caller unchanged; every other failure is wrapped in one
 * general exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using static BELNOLIO.DynamicMenu.Enums;

namespace BELNOLIO.DynamicMenu
{
    public class DynamicMenuHelper
    {
        /// <summary>
        /// The file must already exist. When update is false, a same-named menu raises
        /// MenuItemExistsException. When update is true, the first same-named Menu is removed
        /// before the new one is appended, so the menu moves to the end of the root.
        /// </summary>
        public static void SaveMenu(DynamicMenu menu, string filepath, bool update = false)
        {
            try
            {

                // Resolves a relative path against the current directory, so the backup is created
                // next to the real file.
                filepath = System.IO.Path.GetFullPath(filepath);
                if (!File.Exists(filepath))
                {
                    throw new Exception("Filepath doesnt exist");
                }
                XDocument xmlDoc;
                try
                {
                    xmlDoc = XDocument.Load(filepath);
                }
                catch(Exception ex)
                {
                    throw new Exception("Unable to load XML file", ex);
                }
                
                var elements = xmlDoc.Descendants("Menu").ToArray();
                // Names are compared case-insensitively. A Menu element without a Name attribute
                // makes this throw, which ends in the wrapped general exception.
                if (elements.Any(x => x.Attribute("Name").Value.ToUpper() == menu.Menu.Name.ToUpper()))
                {
                    if (update)
                    {
                        var oldmenu = elements.FirstOrDefault(x => x.Attribute("Name").Value.ToUpper() == menu.Menu.Name.ToUpper());
                        if(oldmenu != null)
                            oldmenu.Remove();
                    }
                    else
                    {
                        throw new MenuItemExistsException("Menu item already exists");
                    }
                }
                var newMenu = menu.ToXML();
                // XDocument.Descendants() lists the root element first, so the new menu becomes
                // the last child of the root.
                xmlDoc.Descendants().FirstOrDefault()?.Add(newMenu);

                // Save to temporary file
                var tempFile = Path.GetTempFileName();
                // The full document is written to the temp file before the original is touched, so
                // a failure here leaves the original file untouched.
                XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                xmlWriterSettings.Encoding = new UTF8Encoding();
                using (XmlWriter xmlWriter = XmlWriter.Create(tempFile, xmlWriterSettings))
                    xmlDoc.Save(xmlWriter);
                string extension = Path.GetExtension(filepath);
                string filenameWithoutExtension = Path.GetFileNameWithoutExtension(filepath);
                // The backup is the original name plus "_old_", a yyyyMMddHHmmss timestamp and the
                // original extension, in the same directory; menu.xml becomes
                // menu_old_<timestamp>.xml.
                var newPath = filenameWithoutExtension + "_old_" + DateTime.Now.ToString("yyyyMMddHHmmss") + extension;
                var rename = System.IO.Path.Combine(new FileInfo(filepath).Directory.FullName, newPath);
                try
                {
                    // The original is moved aside first. If the next move fails, the backup
                    // remains, but nothing is left at filepath.
                    File.Move(filepath, rename);

                }
                catch (Exception ex)
                {
                    throw new Exception("Kunde inte döpa om fil");
                }
                try
                {
                    File.Move(tempFile, filepath);
                }
                catch (Exception ex)
                {

                    throw new Exception("Kunde inte flytta tempfil");
                }
                return;
            }
            catch (MenuItemExistsException)
            {
                // Rethrown as is so callers can tell a duplicate apart from other failures.
                throw;
            }
            catch(Exception ex)
            {
                throw new Exception("Kunde inte uppdatera DynamicMenu, ett fel uppstod", ex);
            }
        }
    }
}
