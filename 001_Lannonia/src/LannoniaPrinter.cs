using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Lannonia
{
    /// <summary>
    /// Builds the program's print language, one command a line ("CMD=value", lines joined by
    /// "\n\r"), as CodeCompress packs it. Positions and widths are millimetres.
    /// </summary>
    public class LannoniaPrinter
    {
        private readonly StringBuilder cmd = new StringBuilder();

        public string Cmd
        {
            get { return cmd.ToString(); }
        }

        /// <summary>Adds one raw command such as "COPIES=2".</summary>
        public void AddCommand(string rawKeyValue)
        {
            if (cmd.Length > 0)
                cmd.Append("\n\r");
            cmd.Append(rawKeyValue);
        }

        private void add(string command, object value)
        {
            AddCommand(command + "=" + Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
        }

        public void SetPrinter(string printer) { add("PRINTER", printer); }
        public void SetX(int mm) { add("X", mm); }
        public void SetY(int mm) { add("Y", mm); }
        public void AddY(int mm) { add("ADDY", mm); }
        public void SetWidth(int mm) { add("WIDTH", mm); }
        public void SetLine(int mm) { add("LINE", mm); }
        public void NewLine(int lines = 1) { add("NEWLINE", lines); }
        public void SetFontSize(int size) { add("FONTSIZE", size); }
        public void SetFontTTF(string font) { add("TTFFONT", font); }
        public void SetFont(string font) { add("PRINTERFONT", font); }
        public void SetFontA11() { SetFont("A11"); }
        public void SetFontA12() { SetFont("A12"); }
        public void SetAlignLeft() { add("ALIGN", "left"); }
        public void SetAlignCenter() { add("ALIGN", "center"); }
        public void SetAlignRight() { add("ALIGN", "right"); }
        /// <summary>Text longer than this many characters is broken into lines at spaces.</summary>
        public void SetScaleLineBreak(int chars) { scaleLineBreak = chars; add("SCALELINEBREAK", chars); }
        private int scaleLineBreak;
        public void BarcodeCODE128(string code) { add("CODE128", code); }
        public void BarcodeEAN13(string code) { add("EAN13", code); }
        public void SetPaperCut() { add("FINISH", "CUT"); }
        public void SetOpenDrawer() { add("FINISH", "DRAWER"); }
        public void setFinish() { add("FINISH", "END"); }

        /// <summary>Prints text at the position; with cut, text wider than WIDTH is cut off there. A "|" breaks the line.</summary>
        public void TextOut(string text, bool cut = false) { add(cut ? "TEXTCUT" : "TEXT", (text ?? "").Replace("\r", "").Replace("\n", "|")); }

        /// <summary>Prints text broken into at most maxLines lines.</summary>
        public void TextOutMaxLines(string text, string maxLines) { add("TEXT" + maxLines, (text ?? "").Replace("\r", "").Replace("\n", "|")); }

        /// <summary>
        /// The text with its line breaks as "|", the print language's line break; with a scale
        /// line break set, longer lines are broken at spaces into lines of at most that many
        /// characters.
        /// </summary>
        public string BreakToPipe(string text)
        {
            var lines = (text ?? "").Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
            return string.Join("|", lines.Select(line => scaleLineBreak > 0 ? Printer.Wrap(line, scaleLineBreak) : line));
        }
    }
}
