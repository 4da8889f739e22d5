/*
 * Owns a temporary file for the object's lifetime. The constructor creates an empty file with a
 * unique name. Dispose deletes it and cancels finalization, and the finalizer deletes it only when
 * Dispose was never called. Deletion errors are swallowed on both paths.
 */
using System;
using System.IO;

namespace BELNOLIO.Utils
{
    public sealed class FileResource : IDisposable
    {
        private string filename;
        public FileResource()
        {
            this.filename = Path.GetTempFileName();
        }

        ~FileResource()
        {
            if (File.Exists(this.filename))
            {
                try
                {
                    File.Delete(this.filename);
                }
                catch { ; }
            }
        }

        public string Filename
        {
            get
            {
                return filename;
            }        
        }

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                File.Delete(this.filename);
            }
            catch { ; }
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
