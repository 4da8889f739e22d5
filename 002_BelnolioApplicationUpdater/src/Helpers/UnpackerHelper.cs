/*
 * Extracts a setup file into a work folder by running an external unpacker process, then lists the
 * extracted files relative to named subfolders such as "{app}". It also reads an XML instruction
 * file from the "{tmp}" subfolder, or, when that file is absent, creates default never-overwrite
 * instructions and writes them into the work folder. WorkFolder must be set before any call, and
 * Unpacker before UnPack.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;


namespace Belnolio.ApplicationUpdater.Helpers
{
    public class UnpackerHelper
    {
        private const string InstructionsFilename = "Instructions.xml";
        private const string UnPackerFileName = "InnoUnp.exe";
        private enum InternalFiles
        {
            Instructions,
            UnPacker
        }
        public string WorkFolder { get; set; }
        public string Unpacker { get; set; }
        /// <summary>
        /// Milliseconds UnPack waits for the unpacker; the constructor sets 60000, one minute.
        /// </summary>
        public int WaitTime { get; set; }
        public UpdateInstructionModel Instructions { get; set; }

        #region ctors

        public UnpackerHelper()
        {
            this.WaitTime = 60000;
        }


        #endregion

        #region Helpers

        /// <summary>
        /// Builds the unpacker arguments: the switches -x and -y, then -d joined directly to the
        /// quoted work folder, then the quoted setup file.
        /// </summary>
        private string GetCommandString(string workfolder, string setupfile)
        {
            return string.Format(" -x -y -d{0:s} {1:s}", QuoteArgument(workfolder), QuoteArgument(setupfile));
        }

        /// <summary>
        /// Wraps a value in double quotes for a command line. Embedded quotes are removed, and
        /// trailing backslashes are doubled so the last one does not escape the closing quote; for
        /// example, C:\work\ becomes "C:\work\\". Null or empty values come back unchanged and
        /// unquoted.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            string cleaned = value.Replace("\"", "");
            int trailing = 0;
            while (trailing < cleaned.Length && cleaned[cleaned.Length - 1 - trailing] == '\\')
            {
                trailing++;
            }
            return "\"" + cleaned + new string('\\', trailing) + "\"";
        }

        private static string GetNameFor(InternalFiles file)
        {
            switch (file)
            {
                case InternalFiles.Instructions: return InstructionsFilename;
                case InternalFiles.UnPacker: return UnPackerFileName;
                // Reached only for values outside the enum, such as an integer cast to
                // InternalFiles.
                default: throw new NotImplementedException("GetNameFor: " + file.ToString());
            }
        }

        #endregion

        #region Instructions

        private void SaveInstructions()
        {
            string filename = GetNameFor(InternalFiles.Instructions);
            string fullfilename = Path.Combine(this.WorkFolder, filename);
            // Writes a one-element array, which matches LoadInstructions reading an array and
            // keeping its first element.
            XmlSerializer SerializerObj = new XmlSerializer(typeof(UpdateInstructionModel[]));
            TextWriter WriteFileStream = new StreamWriter(fullfilename);
            try
            {
                UpdateInstructionModel[] mdata = { this.Instructions };
                SerializerObj.Serialize(WriteFileStream, mdata);
            }
            finally
            {
                WriteFileStream.Close();
            }
        }

        public void LoadInstructions()
        {
            this.Instructions = null;
            try
            {
                string filename = GetNameFor(InternalFiles.Instructions);
                string fullfilename = Path.Combine(this.WorkFolder, "{tmp}");
                fullfilename = Path.Combine(fullfilename, filename);
                // When no file exists, SaveInstructions builds the defaults and writes them into
                // WorkFolder itself, and the method returns without reading anything.
                if (!File.Exists(fullfilename))
                {
                    this.Instructions = new UpdateInstructionModel();
                    this.Instructions.NeverOverwrites.Add(@"{app}\texter.cds");
                    this.Instructions.NeverOverwrites.Add(@"{app}\texter.cds");
                    this.SaveInstructions();
                    return;
                }
                XmlSerializer SerializerObj = new XmlSerializer(typeof(UpdateInstructionModel[]));
                TextReader ReadFileStream = new StreamReader(fullfilename);
                try
                {
                    // Rejects documents containing a DTD and resolves no external resources while
                    // reading.
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    XmlReader reader = XmlReader.Create(ReadFileStream, settings);
                    UpdateInstructionModel[] instructions = (UpdateInstructionModel[])SerializerObj.Deserialize(reader);
                    // A file holding an empty array leaves Instructions null, as set at the start.
                    if (instructions != null && instructions.Length > 0)
                    {
                        this.Instructions = instructions[0];
                    }
                }
                finally
                {
                    ReadFileStream.Close();
                }

            }
            catch (Exception exc)
            {

                throw exc;
            }
        }

        #endregion

        public void UnPack(string filename)
        {
            try
            {
                string cmd = GetCommandString(this.WorkFolder, filename);
                using (Process process = new Process())
                {
                    process.StartInfo = new ProcessStartInfo(this.Unpacker);
                    process.StartInfo.Arguments = cmd;
                    process.StartInfo.UseShellExecute = true;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.Start();
                    // WaitForExit returns false when WaitTime elapses first; the process is not
                    // stopped, and an exception is raised.
                    if (!process.WaitForExit(this.WaitTime))
                    {
                        throw new Exception(string.Format("Utility did not finish within {0:d} ms", this.WaitTime));
                    }
                    // A nonzero exit code is treated as a failed extraction.
                    if (process.ExitCode != 0)
                    {
                        throw new Exception(string.Format("Incorrect exitcode from utility {0:d}", process.ExitCode));
                    }
                }

            }
            catch (Exception exc)
            {

                throw exc;
            }
        }





        /// <summary>
        /// Returns paths relative to WorkFolder\folder. For any folder except "{app}", the
        /// substring DraraLix\OnlineOrder\ is also removed wherever it appears, so
        /// "DraraLix\OnlineOrder\bin\x.dll" becomes "bin\x.dll".
        /// </summary>
        public string[] GetFiles(string folder)
        {
            if (folder == @"{app}")
                return GetPFFiles(folder);

            
            string[] files = GetPFFiles(folder);

            for (int file = 0; file < files.Length; file++)
            {
                files[file] = files[file].Replace(@"DraraLix\OnlineOrder\", "");
            }
            return files;
        }

        /// <summary>
        /// Lists every file under WorkFolder\folder, subdirectories included, as paths relative to
        /// that folder; a missing folder yields an empty array.
        /// </summary>
        public string[] GetPFFiles(string folder)
        {
            string folderPath = Path.Combine(this.WorkFolder, folder);
            if (!Directory.Exists(folderPath))
            {
                return new string[0];
            }
            string[] files = Directory.GetFiles(folderPath, @"*.*", SearchOption.AllDirectories);
            for (int file = 0; file < files.Length; file++)
            {
                files[file] = ToRelativePath(folderPath, files[file]);
            }
            return files;

        }

        /// <summary>
        /// A null or empty path gives null, an empty base returns the path unchanged, and a
        /// relative path is returned as is.
        /// </summary>
        public static string ToRelativePath(string basePath, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            if (string.IsNullOrEmpty(basePath))
            {
                return path;
            }
            Uri uri = new Uri(path, UriKind.RelativeOrAbsolute);
            if (uri.IsAbsoluteUri)
            {
                // The added slash marks the base as a directory, so MakeRelativeUri keeps its last
                // segment. For example, base C:\w\{app} and path C:\w\{app}\sub\a.dll give
                // sub/a.dll, which is unescaped and turned into sub\a.dll.
                Uri baseUri = new Uri(basePath + @"/", UriKind.Absolute);
                return Uri.UnescapeDataString(baseUri.MakeRelativeUri(uri).ToString())
                       .Replace('/', Path.DirectorySeparatorChar);
            }
            else
            {
                return path;
            }
        }

    }
}
