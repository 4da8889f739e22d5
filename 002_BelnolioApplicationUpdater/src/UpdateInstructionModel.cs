/*
 * Update instructions that UnpackerHelper serializes to XML. The list starts empty rather than
 * null, and its setter accepts any replacement list.
 */
using System.Collections.Generic;

namespace Belnolio.ApplicationUpdater
{
    public class UpdateInstructionModel
    {
        //List of files that should not be overwritten
        private List<string> neverOverWrites = new List<string>();

        public List<string> NeverOverwrites
        {
            get
            {
                return this.neverOverWrites;
            }
            set
            {
                this.neverOverWrites = value;
            }
        }
    }
}
