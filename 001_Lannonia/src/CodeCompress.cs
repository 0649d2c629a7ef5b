/*
 * Compress packs a print script into one compact string, and DeCompress expands that string back
 * into a script. modUtils.getCMD and modUtils.getVALUE split each CR-separated line into a command
 * and a value. Compress maps each known command to a one-letter code and joins the entries with
 * "^". DeCompress splits on "^", maps each leading code back to its "NAME=" form and re-inserts
 * the printer name it is given. Each expanded line ends with "\n\r".
 */
using System;
using System.Text;

namespace Lannonia
{
    class CodeCompress
    {
        public static string Compress(string pcode)
        {
            string[] lines;

            if (pcode == null) { pcode = ""; }
            // After this only CR separates lines, so CRLF and LFCR input both split correctly, but
            // lines separated by LF alone merge into one.
            pcode = pcode.Replace("\n",""); // remove linefeed
            
            lines = pcode.Trim().Split('\r');

            var cCode = new StringBuilder();
            foreach (string line in lines)
            {
                // Upper-casing makes command matching case-insensitive, and nvalue is a
                // lower-cased copy used only for the LANDSCAPE and ALIGN value tests.
                string cmd = modUtils.getCMD(line).ToUpper();
                string value = modUtils.getVALUE(line);
                string nvalue = modUtils.getVALUE(line).ToLower();

                // The real printer name is not stored; the {&} placeholder is written instead and
                // DeCompress swaps in its printer argument. LOGO, IMAGEWIDTH and COPIES are
                // blanked so the check below drops them.
                if (cmd == "PRINTER") { cmd = "&"; value = "{&}"; }
                if (cmd == "LOGO") { cmd = ""; value = ""; }
                if (cmd == "IMAGEWIDTH") { cmd = ""; value = ""; }
                if (cmd == "COPIES") { cmd = ""; value = ""; }
                // Any value other than true, in any letter case, becomes 0, e.g. LANDSCAPE=yes
                // gives M0.
                if (cmd == "LANDSCAPE") { cmd = "M"; if (nvalue == "true") { value = "1"; } else { value = "0"; } }
                if (cmd == "NEWLINE") { cmd = "N"; }
                if (cmd == "FONTSIZE") { cmd = "F"; }
                if (cmd == "FINISH") { cmd = "I"; }
                if (cmd == "MARGINY") { cmd = "E"; }
                if (cmd == "TTFFONT") { cmd = "T"; }
                if (cmd == "PRINTERFONT") { cmd = "P"; }
                if (cmd == "FONTSIZE") { cmd = "S"; }
                if (cmd == "X") { cmd = "X"; }
                if (cmd == "Y") { cmd = "Y"; }
                if (cmd == "ADDY") { cmd = "A"; }
                if (cmd == "WIDTH") { cmd = "W"; }
                if (cmd == "LINE") { cmd = "L"; }
                if (cmd == "SCALELINEBREAK") { cmd = "C"; }
                // Alignment words shrink to one letter, e.g. ALIGN=center gives GC; any other
                // value passes through with its original case.
                if (cmd == "ALIGN") { cmd = "G"; if (nvalue == "left") { value = "L"; } else if (nvalue == "center") { value = "C"; } else if (nvalue == "right") { value = "R"; } }

                if (cmd == "TEXTRAW") { cmd = "R"; }
                if (cmd == "TEXTCUT") { cmd = "Z"; }
                if (cmd == "TEXTFIXED") { cmd = "U"; }
                if (cmd == "TEXT") { cmd = "Q"; }

                // TEXTRAW, TEXTCUT, TEXTFIXED and TEXT are already single letters here, so this
                // only catches other TEXT-prefixed names: TEXT12 with value abc becomes O12:abc,
                // and the colon tells DeCompress where the suffix ends.
                if (cmd.Length > 4 && cmd.Substring(0, 4) == "TEXT") { cmd = "O" + cmd.Substring(4) + ":"; } // pakken OO0: i stedet for Q

                if (cmd == "EAN13") { cmd = "3"; }
                if (cmd == "CODE128") { cmd = "8"; }

                // "^" is the entry separator, so it is stripped from values to keep DeCompress's
                // Split('^') aligned with the entries.
                value = value.Replace("^", "");

                // Blanked commands and blank lines add nothing; commands with no mapping are kept
                // as written.
                if (cmd != "")
                {
                    // The separator goes only between entries, so there is no leading or trailing
                    // "^".
                    if (cCode.Length > 0) { cCode.Append("^"); }
                    cCode.Append(cmd + value);
                }
            }

            return cCode.ToString();
        }

        public static string DeCompress(string ccode, string printer)
        {
            if(ccode == null) { ccode = "";}
            string[] commands = ccode.Trim().Split('^');

            var outp = new StringBuilder();
            foreach (var cmd in commands)
            {
                string rcmd = "";
                string value = "";

                // An empty segment, such as the one an empty input gives, leaves rcmd empty and
                // produces a bare line break.
                if (cmd.Length > 0)
                {
                    rcmd = cmd.Substring(0, 1);
                    value = cmd.Substring(1);
                }
                // "-S-" is kept whole instead of being split after its first character.
                if (cmd == "-S-") { rcmd = "-S-"; value = ""; }

                if (rcmd == "M") { rcmd = "LANDSCAPE="; if (value == "1") { value = "true"; } else { value = "false"; } }
                // With no printer given, the PRINTER name is dropped, and the {&} check below
                // clears its value too, leaving an empty line.
                if (rcmd == "&") { if (printer != "") { rcmd = "PRINTER="; } else { rcmd = ""; } }
                if (rcmd == "N") { rcmd = "NEWLINE="; }
                if (rcmd == "F") { rcmd = "FONTSIZE="; }
                if (rcmd == "E") { rcmd = "MARGINY="; }
                if (rcmd == "I") { rcmd = "FINISH="; }
                if (rcmd == "T") { rcmd = "TTFFONT="; }
                if (rcmd == "P") { rcmd = "PRINTERFONT="; }
                if (rcmd == "S") { rcmd = "FONTSIZE="; }
                if (rcmd == "X") { rcmd = "X="; }
                if (rcmd == "Y") { rcmd = "Y="; }
                if (rcmd == "A") { rcmd = "ADDY="; }
                if (rcmd == "W") { rcmd = "WIDTH="; }
                if (rcmd == "L") { rcmd = "LINE="; }
                if (rcmd == "C") { rcmd = "SCALELINEBREAK="; }
                if (rcmd == "G") { rcmd = "ALIGN="; if (value == "L") { value = "left"; } if (value == "C") { value = "center"; } if (value == "R") { value = "right"; } }

                if (rcmd == "R") { rcmd = "TEXTRAW="; }
                if (rcmd == "Z") { rcmd = "TEXTCUT="; }
                if (rcmd == "U") { rcmd = "TEXTFIXED="; }
                if (rcmd == "Q") { rcmd = "TEXT="; }

	            // This reverses the TEXT suffix encoding: O12:abc collects 12 up to the colon,
	            // drops the colon and yields TEXT12=abc.
	            if (rcmd == "O") { rcmd = "TEXT"; while(value[0] != ':') { rcmd += value[0]; value = value.Substring(1); } value = value.Substring(1); rcmd += "="; } 

                if (rcmd == "3") { rcmd = "EAN13="; }
                if (rcmd == "8") { rcmd = "CODE128="; }

	            // The placeholder is replaced whatever command carries it.
	            if (value == "{&}") { if (printer != "") { value = printer; } else { value = ""; } }

                // A code with no mapping is emitted as its letter followed by the rest of the
                // segment, with no "=" added.
                outp.Append(rcmd + value + "\n\r");
            }

            return outp.ToString();
        }
    }
}
