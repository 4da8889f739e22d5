/*
 * Wraps the command-line parameters parsed by BELNOLIO in a subclass that adds an Action. Parse
 * first runs the base parser. It then copies the result through the converting constructor and
 * scans the raw arguments for an action switch. Add puts parsed commands on one static queue
 * shared by the whole process. It then fires the onNewCommand callback so a listener can drain
 * that queue. GetHelpText builds the usage text from the fixed switches and the action tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace AttestOnlineSync.Helpers
{
    internal class ApplicationCommandLines : BELNOLIO.Application.CommandLineParams
    {
        /// <summary>
        /// Only the CommandQueue getter creates this, the first time it is read; every instance
        /// shares it.
        /// </summary>
        static Queue<ApplicationCommandLines> commandQueue;
        /// <summary>
        /// Called after each Add; when it is null, items are queued without notice.
        /// </summary>
        public static OnNewCommand onNewCommand { get; set; }

        public delegate void OnNewCommand();

        public ApplicationCommandLines()
        {
        }

        /// <summary>
        /// Copies each parsed value from the base object and resets Action to Unknown; only Parse
        /// sets it afterwards.
        /// </summary>
        public ApplicationCommandLines(BELNOLIO.Application.CommandLineParams bse)
        {
            this.DocumentNumber = bse.DocumentNumber;
            this.Register = bse.Register;
            this.DisableGui = bse.DisableGui;
            this.Shutdown = bse.Shutdown;
            this.VismaPath = bse.VismaPath;
            this.Install = bse.Install;

            Action = ActionType.Unknown;

            ImportAttest = bse.ImportAttest;
            ExportInvoices = bse.ExportInvoices;
            Profile = bse.Profile;
            Synchronize = bse.Synchronize;
            OpenInvoice = bse.OpenInvoice;
            RemoveInvoiceFromAttest = bse.RemoveInvoiceFromAttest;
            ParamPairs = bse.ParamPairs;
        }

        public static Queue<ApplicationCommandLines> CommandQueue
        {
            get
            {
                if (commandQueue == null)
                {
                    commandQueue = new Queue<ApplicationCommandLines>();
                }
                return commandQueue;
            }
        }

        public enum ActionType
        {
            Unknown = -1,
            Standard,
        }

        /// <summary>
        /// Each read builds a new dictionary. CommandActions must stay its exact inverse, and
        /// ActionTypeDescriptions needs the same keys.
        /// </summary>
        public static Dictionary<ActionType, string> ActionTypeCommands
        {
            get
            {
                return new Dictionary<ActionType, string>()
                {
                    {ActionType.Standard, "/standard"},
                };
            }
        }

        /// <summary>
        /// Lookups use the default case-sensitive comparer, so "/Standard" does not match
        /// "/standard".
        /// </summary>
        public static Dictionary<string, ActionType> CommandActions
        {
            get
            {
                return new Dictionary<string, ActionType>()
                {
                    {"/standard", ActionType.Standard},
                };
            }
        }

        public static Dictionary<ActionType, string> ActionTypeDescriptions
        {
            get
            {
                return new Dictionary<ActionType, string>()
                {
                    {ActionType.Standard, "Utför någon slags standardåtgärd."},
                };
            }
        }

        public ActionType Action { get; set; }

        /// <summary>
        /// The item is enqueued before the callback runs, so the handler already finds it in the
        /// queue.
        /// </summary>
        public static void Add(ApplicationCommandLines item)
        {
            CommandQueue.Enqueue(item);
            if (onNewCommand != null)
            {
                onNewCommand();
            }
        }

        /// <summary>
        /// The first argument that matches an action wins. For example, {"/nogui", "/standard",
        /// "/standard"} yields Standard. If nothing matches, Action stays Unknown.
        /// </summary>
        public static ApplicationCommandLines Parse(string[] args)
        {
            ApplicationCommandLines tmp = new ApplicationCommandLines(BELNOLIO.Application.CommandLineParams.Parse(args));
            
            var actions = CommandActions;
            foreach (var s in args)
            {
                if (actions.ContainsKey(s))
                {
                    tmp.Action = actions[s];
                    return tmp;
                }
            }
            return tmp;            
        }

        /// <summary>
        /// Each fixed switch is padded to a 50-character column and followed by "| description".
        /// Each action command and its description then go on separate lines.
        /// </summary>
        public static string GetHelpText()
        {
            StringBuilder strbld = new StringBuilder();
            strbld.AppendLine(string.Format("Usage: {0} [/param [<value>]]", AssemblyInfo.ExeName));
            strbld.AppendLine("Params:");

            strbld.Append(GetPaddedString("/nogui"));
            strbld.AppendLine("| Starts application invisible.");

            strbld.Append(GetPaddedString("/shutdown"));
            strbld.AppendLine("| Shuts down application when the command queue is empty.");

            strbld.Append(GetPaddedString("/exportinvoices"));
            strbld.AppendLine("| Exports supplier invoices from Visma Administration to Attest Online");

            strbld.Append(GetPaddedString("/importattest"));
            strbld.AppendLine("| Imports attest to Visma Administration from Attest Online");

            strbld.Append(GetPaddedString("/openinvoice"));
            strbld.AppendLine("| Öppnar faktura på webben");

            strbld.Append(GetPaddedString("/removeinvoicefromflow"));
            strbld.AppendLine("| Återkallar faktura från flöde");

            strbld.Append(GetPaddedString("/profile"));
            strbld.AppendLine("| The name of the profile to use");

            var typeCommands = ActionTypeCommands;
            var typeDescriptions = ActionTypeDescriptions;
            foreach (var s in typeCommands.Keys)
            {
                string cmd = typeCommands[s];
                // Indexing by the same key throws KeyNotFoundException if an action has a command
                // but no description.
                string desc = typeDescriptions[s];
                if (!string.IsNullOrEmpty(cmd))
                {
                    strbld.AppendLine(cmd);
                    strbld.AppendLine(desc);
                }
            }
            return strbld.ToString();

        }

        /// <summary>
        /// PadRight leaves strings of 50 characters or more unchanged, so longer switches are not
        /// truncated.
        /// </summary>
        static string GetPaddedString(string tmp)
        {
            return tmp.PadRight(50);
        }
    }
}
