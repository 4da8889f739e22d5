/*
 * Turns a command-line argument array into a settings object for the rest of the program. Parse
 * never looks at args[0] and walks the remaining tokens once. Every token starting with "/" is
 * recorded, lowercased, in ParamPairs together with the non-switch tokens that follow it. A fixed
 * set of exact, case-sensitive switch names also sets the typed properties. Switches that take a
 * value move the loop index past it, so that value is not examined again as a token of its own.
 * Equals and GetHashCode both key on Register, VismaPath and DocumentNumber only.
 */
using System.Collections.Generic;
namespace BELNOLIO.Application
{
    public class CommandLineParams
    {
        /// <summary>
        /// Raw view of every "/" token and the text after it, filled by Parse in token order and
        /// keyed by the lowercased switch.
        /// </summary>
        private Dictionary<string, string> _parampairs;
        private bool shutdown;
        private bool install;
        private bool nogui;

        public Dictionary<string, string> ParamPairs
        {
            get
            {
                return _parampairs;
            }
            set
            {
                _parampairs = value;
            }
        }
        /// <summary>
        /// Defaults used when a switch is absent: empty strings, every flag false, and Register -1.
        /// Parse also stores -1 when /register has a non-numeric value.
        /// </summary>
        public CommandLineParams()
        {
            this.vismapath = string.Empty;
            this.DocumentNumber = string.Empty;
            this.Register = -1;
            this.shutdown = false;
            this.nogui = false;
            this.install = false;
            this.importattest = false;
            this.exportinvoices = false;
            this.profile = string.Empty;
            this.openinvoice = false;
            _parampairs = new Dictionary<string, string>();
        }

        #region Helper methods
        /// <summary>
        /// Determine if this instance is equal to another.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>True if this instance is equal to the passed in object, 
        /// false if not.</returns>
        public override bool Equals(object obj)
        {
            // Values are compared only when obj is exactly a CommandLineParams; any other type,
            // including a subclass, falls back to base.Equals. Flags and Profile are not compared,
            // so two instances that differ only in /nogui are equal.
            if (obj is CommandLineParams other && obj.GetType() == typeof(CommandLineParams))
                return Register == other.Register && VismaPath == other.VismaPath && DocumentNumber == other.DocumentNumber;
            else
                return base.Equals(obj);
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Inaktivera gui
        /// </summary>
        public bool DisableGui
        {
            get { return nogui; }
            set { nogui = value; }
        }

        /// <summary>
        /// Sökväg för Visma (defaultkatalog)
        /// </summary>
        public string VismaPath
        {
            get { return vismapath; }
            set { vismapath = value; }
        }

        // Sökväg för Visma
        private string vismapath;

        /// <summary>
        /// Installera drivrutinen
        /// </summary>
        public bool Install
        {
            get { return install; }
            set { install = value; }
        }

        /// <summary>
        /// Stänger ner processen när klar
        /// </summary>
        public bool Shutdown
        {
            get { return shutdown; }
            set { shutdown = value; }
        }

        // Visma faktura nummer
        private string documentnumber;

        /// <summary>
        /// Visma faktura nummer
        /// </summary>
        public string DocumentNumber
        {
            get { return documentnumber; }
            set { documentnumber = value; }
        }

        // Visma registret (1 = leverantörsfaktura)
        private int register;

        /// <summary>
        /// Visma registret (1 = leverantörsfaktura)
        /// </summary>
        public int Register
        {
            get { return register; }
            set { register = value; }
        }

        private string profile = string.Empty;
        /// <summary>
        /// Anger vilken profil som ska laddas
        /// </summary>
        public string Profile
        {
            get { return profile; }
            set { profile = value; }
        }

        private bool importattest;
        /// <summary>
        /// Kör inläsning av attest
        /// </summary>
        public bool ImportAttest
        {
            get { return importattest; }
            set { importattest = value; }
        }

        private bool exportinvoices;
        /// <summary>
        /// Kör export av fakturor
        /// </summary>
        public bool ExportInvoices
        {
            get { return exportinvoices; }
            set { exportinvoices = value; }
        }

        private bool removeInvoiceFromAttest = false;
        /// <summary>
        /// Tar bort fakturan från attestflödet
        /// </summary>
        public bool RemoveInvoiceFromAttest
        {
            get { return removeInvoiceFromAttest; }
            set { removeInvoiceFromAttest = value; }
        }

        private bool openinvoice;
        /// <summary>
        /// Öppnar fakturan
        /// </summary>
        public bool OpenInvoice
        {
            get { return openinvoice; }
            set { openinvoice = value; }
        }


        private bool synchronize;
        /// <summary>
        /// Kör synkronisering
        /// </summary>
        public bool Synchronize
        {
            get { return synchronize; }
            set { synchronize = value; }
        }
        #endregion

        /// <summary>
        /// Tolkar inparametrarna
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static CommandLineParams Parse(string[] args)
        {
            // A null array gives null, not an object holding defaults.
            if (args == null)
                return null;

            // A single token also gives null, because parsing starts at index 1. An empty array,
            // by contrast, falls through and returns an object with defaults.
            if (args.Length == 1)
                return null;

            CommandLineParams cp = new CommandLineParams();
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i].StartsWith("/"))
                {
                    // The key is lowercased, but the switch tests below compare the trimmed
                    // original text. So "/NoGui" lands in ParamPairs as "/nogui" yet sets no flag.
                    var current = args[i].ToLower();

                    var acc = "";
                    // Joins tokens up to the next "/" token. For ["x","/id","12","34","/nogui"]
                    // the entry is "/id" -> "12 34", and "/nogui" -> "".
                    for (int j = i + 1; (j < args.Length) && (!args[j].StartsWith("/")); j++)
                    {
                        acc += args[j] + " ";
                    }
                    // Dictionary.Add throws ArgumentException when the same lowercased switch
                    // appears twice, e.g. "/id 1 /id 2", so Parse fails on repeated switches.
                    cp.ParamPairs.Add(current, acc.Trim());
                }

                if (args[i].Trim() == "/vismapath")
                {
                    // Should be followed by vismapath
                    i++;
                    if (i < args.Length)
                    {
                        // A switch directly after /vismapath, or /vismapath as the last token,
                        // throws instead of giving an empty path.
                        if (!args[i].StartsWith("/"))
                        {
                            System.Text.StringBuilder sb = new System.Text.StringBuilder(args[i].Trim());
                            i++;
                            // Rejoins a path split over several tokens with single spaces.
                            // ["x","/vismapath","C:\Program","Files","/nogui"] gives "C:\Program
                            // Files", and /nogui is still handled next.
                            while (i < args.Length)
                            {
                                if (!args[i].StartsWith("/"))
                                {
                                    sb.Append(" ");
                                    sb.Append(args[i].Trim());
                                    i++;
                                }
                                else
                                {
                                    // Steps back one so the for loop's own increment lands on this
                                    // switch instead of skipping it. When the tokens run out
                                    // instead, i stays at args.Length and the loop ends.
                                    i--;
                                    break;
                                }
                            }
                            cp.VismaPath = sb.ToString();
                        }
                        else
                            throw new System.Exception("Felaktig parameterhantering");
                    }
                    else
                        throw new System.Exception("Felaktigt anrop /vismapath null");
                }
                else if (args[i].Trim() == "/register")
                {
                    // Should be followed by register
                    i++;
                    if (i < args.Length)
                    {
                        try
                        {
                            // The next token is consumed whatever it is, so "/register /nogui"
                            // stores -1 and /nogui is never handled as a switch. Only
                            // FormatException is caught: a number outside int range throws
                            // OverflowException out of Parse.
                            cp.Register = int.Parse(args[i].Trim());
                        }
                        catch (System.FormatException)
                        {
                            cp.register = -1;
                        }
                    }
                    else
                        throw new System.Exception("Felaktigt anrop /registerpath null");
                }
                else if (args[i].Trim() == "/id")
                {
                    // Should be followed by id
                    i++;
                    if (i < args.Length)
                    {
                        // Only the single next token is taken. Further non-switch tokens are
                        // visited later by the loop and match nothing, although ParamPairs holds
                        // the full joined text.
                        cp.DocumentNumber = args[i].Trim();
                    }
                    else
                        throw new System.Exception("Felaktigt anrop /id null");
                }
                else
                {
                    // Plain flags. Each test compares the whole trimmed token, so these switches
                    // take no value, and any token after them is visited on its own.
                    if (args[i].Trim() == "/shutdown")
                    {
                        cp.shutdown = true;
                    }
                    if (args[i].Trim() == "/nogui")
                    {
                        cp.nogui = true;
                    }
                    if (args[i].Trim() == "/install")
                    {
                        cp.install = true;
                    }
                    if (args[i].Trim() == "/importattest")
                    {
                        cp.importattest = true;
                    }
                    if (args[i].Trim() == "/exportinvoices")
                    {
                        cp.exportinvoices = true;
                    }
                    if (args[i].Trim() == "/synchronize")
                    {
                        cp.synchronize = true;
                    }
                    if (args[i].Trim() == "/openinvoice")
                    {
                        cp.openinvoice = true;
                    }
                    if (args[i].Trim() == "/removeinvoicefromflow")
                    {
                        cp.removeInvoiceFromAttest = true;
                    }
                    // Although it sits among the flags, /profile consumes the next token like /id.
                    // A following switch would be taken as the profile name, and /profile as the
                    // last token throws.
                    if (args[i].Trim() == "/profile")
                    {
                        // Should be followed by profile
                        i++;
                        if (i < args.Length)
                        {
                            cp.profile = args[i].Trim();
                        }
                        else
                            throw new System.Exception("Felaktigt anrop /profile null");
                    }


                }
            }
            return cp;
        }

        public override string ToString()
        {
            // Builds a usage-style line around the current profile only. Profile "Main" gives
            // "/Profile Main [/importattest] [/exportinvoices]", whatever other switches were set.
            return string.Format("/Profile {0:s} [/importattest] [/exportinvoices]", profile);
        }

        /// <summary>
        /// Syntehsized helper method for equality.
        /// </summary>
        /// <returns>An integer that should be mostly unique for the most
        /// used properties of Register.</returns>
        public override int GetHashCode()
        {

            // Hashes the same three fields Equals compares, so equal instances hash alike.
            // Register 1, VismaPath "C:\V" and DocumentNumber "42" hash the string "1:C:\V:42".
            return string.Format("{0:d}:{1:s}:{2:s}", Register, VismaPath, DocumentNumber).GetHashCode();
        }

    }
}
