using System;
using System.Linq;
using System.Text;

namespace AttestOnlineSync.Helpers
{
    public class WordWrapHelper
    {
        /// <summary>
        /// Splits on Environment.NewLine, wraps each line at width, and ends every output line with
        /// NewLine, so a non-empty result always has a trailing newline. A width below 1 returns
        /// text unchanged; otherwise null text throws.
        /// </summary>
        public static string WordWrap(string text, int width)
        {
            int pos, next;
            StringBuilder sb = new StringBuilder();

            if (width < 1)
                return text;

            // Lucka sönder alla linjer i strängen
            for (pos = 0; pos < text.Length; pos = next)
            {
                // Hitta radslutet
                int eol = text.IndexOf(Environment.NewLine, pos);
                if (eol == -1)
                    next = eol = text.Length;
                else
                    next = eol + Environment.NewLine.Length;

                // Jobba om raden inte är tom
                if (eol > pos)
                {
                    do
                    {
                        int len = eol - pos;
                        // A word longer than width is cut at exactly width characters.
                        if (len > width)
                            len = BreakLine(text, pos, width);
                        sb.Append(text, pos, len);
                        sb.Append(Environment.NewLine);

                        pos += len;
                        // Whitespace at the break is skipped so the next piece starts with a word.
                        while (pos < eol && Char.IsWhiteSpace(text[pos]))
                            pos++;
                    } while (eol > pos);
                }
                else sb.Append(Environment.NewLine); // Empty line
            }
            return sb.ToString();
        }

        /// <summary>
        /// Söker efter tomrum från text med angiven maxmängd per linje.
        /// </summary>
        /// <param name="text">Text att parse:a</param>
        /// <param name="pos">Position att börja att luckas sönder i från</param>
        /// <param name="max">Maximal text att luckas sönder per linje</param>
        /// <returns>Length på ord som får plats på sidan.</returns>
        private static int BreakLine(string text, int pos, int max)
        {
            // Hitta tomrummet innan
            int i = max;

            // Starts at pos+max, one past the allowed length, so a space right after a width-long
            // word still counts as a break; this stays in range because callers only break when
            // more than max characters remain.
            while (i >= 0 && !Char.IsWhiteSpace(text[pos + i]))
            {
                i--;
            }

            // Inget tomrum hittades
            if (i < 0)
                return max;

            // Hitta första inte-tomrum ordet efter tomrumspositionen
            while (i >= 0 && Char.IsWhiteSpace(text[pos + i]))
                i--;

            // Returnera det närmaste index som är sant och inte ett tomrum => ord(?)
            return i + 1;
        }
    }
}
