using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace Lannonia
{
    /// <summary>
    /// Carries out a command text of LannoniaPrinter: lays the pages out in millimetres and prints
    /// them on the printer PRINTER= names, or with CodeCreate PDF writes them as one PDF file,
    /// whose path is then the only entry of pdfs.
    /// </summary>
    public class Printer
    {
        /// <summary>
        /// Static: it is set before a Printer is built and holds for every Printer built after.
        /// </summary>
        public static CreateOfCode CodeCreate = CreateOfCode.Print;
        /// <summary>
        /// Holds only the newest PDF, as each PDF run clears it.
        /// </summary>
        public static List<string> pdfs = new List<string>();

        /// <summary>One drawn thing on a page, with the right and bottom edges it reaches (mm).</summary>
        internal class Op
        {
            public Action<Graphics> Draw;
            public float Right, Bottom;
        }

        /// <summary>
        /// There is always a current page, so pages.Last() never fails.
        /// </summary>
        internal readonly List<List<Op>> pages = new List<List<Op>> { new List<Op>() };
        private string printer = "";
        private int copies = 1;
        private bool landscape;
        private float x, y, width, marginY, fontSize = 10;
        private int scaleLineBreak;
        private string align = "left";
        private FontFamily family = Family("Arial");
        private FontStyle style = FontStyle.Regular;

        public Printer(string cmd)
        {
            foreach (string line in (cmd ?? "").Split('\n', '\r'))
                if (line.Contains("="))
                    Command(modUtils.getCMD(line).ToUpper(), modUtils.getVALUE(line));
            // A final cut leaves an empty page, which is dropped. A single page is kept even when
            // empty.
            if (pages.Count > 1 && pages.Last().Count == 0)
                pages.RemoveAt(pages.Count - 1);
            // Building a Printer prints or writes the file at once.
            if (CodeCreate == CreateOfCode.PDF)
                WritePdf();
            else
                Print();
        }

        private static FontFamily Family(string name)
        {
            try { return new FontFamily(name); }
            catch (ArgumentException) { return FontFamily.GenericSansSerif; }
        }

        private static float ToFloat(string v)
        {
            // A value that doesn't parse reads as 0.
            float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float f);
            return f;
        }

        /// <summary>
        /// Points to millimetres, times 1.2 for line spacing. 10 pt is 3.53 mm of text and 4.23 mm
        /// of line.
        /// </summary>
        private float LineHeight { get { return fontSize * 25.4f / 72f * 1.2f; } }

        private void Command(string command, string value)
        {
            switch (command)
            {
                case "PRINTER": printer = value; break;
                // COPIES is at least 1.
                case "COPIES": copies = Math.Max(1, (int)ToFloat(value)); break;
                case "LANDSCAPE": landscape = value.ToLower() == "true"; break;
                case "X": x = ToFloat(value); break;
                // Y is measured from the top margin, while ADDY moves from the current position.
                case "Y": y = marginY + ToFloat(value); break;
                case "ADDY": y += ToFloat(value); break;
                // A larger margin also moves the current position down to it.
                case "MARGINY": marginY = ToFloat(value); y = Math.Max(y, marginY); break;
                case "WIDTH": width = ToFloat(value); break;
                case "ALIGN": align = value.ToLower(); break;
                case "FONTSIZE": fontSize = ToFloat(value); break;
                case "TTFFONT": family = Family(value); style = FontStyle.Regular; break;
                // The receipt printers' fonts: A11 the normal, A12 the large bold one.
                case "PRINTERFONT": family = Family("Arial"); fontSize = value == "A12" ? 12 : 9; style = value == "A12" ? FontStyle.Bold : FontStyle.Regular; break;
                case "SCALELINEBREAK": scaleLineBreak = (int)ToFloat(value); break;
                // A NEWLINE of 0 or less still moves one line down. x goes back to 0.
                case "NEWLINE": y += LineHeight * Math.Max(1, ToFloat(value)); x = 0; break;
                case "LINE": Line(ToFloat(value)); break;
                case "TEXT": Text(value.Split('|'), false, 0, family); break;
                // TEXTRAW prints "|" as it is, without breaking the line.
                case "TEXTRAW": Text(new[] { value }, false, 0, family); break;
                case "TEXTCUT": Text(value.Split('|'), true, 0, family); break;
                case "TEXTFIXED": Text(value.Split('|'), false, 0, FontFamily.GenericMonospace); break;
                case "CODE128": Barcode(modUtils.Code128(value), "Libre Barcode 128"); break;
                case "EAN13": Barcode(modUtils.EAN13(value), "Libre Barcode EAN13 Text"); break;
                case "LOGO": Logo(); break;
                // IMAGEWIDTH is accepted and has no effect.
                case "IMAGEWIDTH": break;
                // A paper cut ends the page; the drawer and the end of the job do nothing on a page printer.
                case "FINISH": if (value.ToUpper() == "CUT") { pages.Add(new List<Op>()); y = marginY; x = 0; } break;
                default:
                    // "TEXT3" allows 3 lines. Commands not matched here are ignored.
                    if (command.StartsWith("TEXT") && int.TryParse(command.Substring(4), out int maxLines))
                        Text(value.Split('|'), false, maxLines, family);
                    break;
            }
        }

        /// <summary>Breaks a line at spaces into lines of at most chars characters, joined by "|".</summary>
        public static string Wrap(string line, int chars)
        {
            var result = new List<string>();
            string current = "";
            foreach (string word in line.Split(' '))
            {
                // A word longer than chars stays whole on a line of its own. With 10, "aa bb cc
                // dd" gives "aa bb cc|dd".
                if (current != "" && (current + " " + word).Length > chars)
                {
                    result.Add(current);
                    current = word;
                }
                else
                    current = current == "" ? word : current + " " + word;
            }
            result.Add(current);
            return string.Join("|", result);
        }

        private static GraphicsPath TextPath(string text, FontFamily family, FontStyle style, float sizeMM)
        {
            var path = new GraphicsPath();
            // The em size is in millimetres, matching the Millimeter page unit DrawPage sets.
            path.AddString(text, family, (int)style, sizeMM, new PointF(0, 0), StringFormat.GenericTypographic);
            return path;
        }

        private static float TextWidth(string text, FontFamily family, FontStyle style, float sizeMM)
        {
            // Blank text has no outline to measure, so it counts 0.3 em a character: 4 spaces at
            // 3.53 mm give 4.2 mm.
            if (text.Trim() == "")
                return text.Length * sizeMM * 0.3f;
            using (var path = TextPath(text, family, style, sizeMM))
                return path.GetBounds().Right;
        }

        /// <summary>
        /// Draws text lines from the current position: left from X, right ending at X, centred
        /// within WIDTH from X (without a width, on X), broken by the scale line break, cut to WIDTH, or
        /// broken to WIDTH in at most maxLines lines.
        /// </summary>
        private void Text(string[] lines, bool cut, int maxLines, FontFamily family)
        {
            float size = fontSize * 25.4f / 72f;
            var style = this.style;
            var shown = new List<string>();
            foreach (string line in lines)
            {
                // Text being cut to WIDTH isn't broken by the scale line break.
                string l = scaleLineBreak > 0 && !cut ? Wrap(line, scaleLineBreak) : line;
                foreach (string part in l.Split('|'))
                {
                    // Breaking to width needs a WIDTH. Without one, the lines are only limited in
                    // number.
                    if (maxLines > 0 && width > 0)
                        shown.AddRange(WrapToWidth(part, family, style, size));
                    else
                        shown.Add(part);
                }
            }
            if (maxLines > 0)
                shown = shown.Take(maxLines).ToList();
            for (int i = 0; i < shown.Count; i++)
            {
                string text = shown[i];
                if (cut && width > 0)
                    while (text.Length > 0 && TextWidth(text, family, style, size) > width)
                        text = text.Substring(0, text.Length - 1);
                float w = TextWidth(text, family, style, size);
                // Centred with x 10, WIDTH 60 and text 20 mm wide, the text starts at 30.
                float left = align == "right" ? x - w : align == "center" ? (width > 0 ? x + (width - w) / 2 : x - w / 2) : x;
                // The first line sits at y, and y only moves by the extra lines. The next TEXT
                // therefore starts on the last line unless NEWLINE, Y or ADDY moves it.
                float top = y + (i > 0 ? i * LineHeight : 0);
                pages.Last().Add(new Op
                {
                    // Centred text takes up its whole WIDTH.
                    Right = align == "center" && width > 0 ? Math.Max(left + w, x + width) : left + w,
                    Bottom = top + LineHeight,
                    Draw = g =>
                    {
                        using (var path = TextPath(text, family, style, size))
                        using (var m = new Matrix())
                        {
                            m.Translate(left, top);
                            path.Transform(m);
                            g.FillPath(Brushes.Black, path);
                        }
                    }
                });
            }
            if (shown.Count > 1)
                y += (shown.Count - 1) * LineHeight;
        }

        /// <summary>Breaks text at spaces into lines no wider than WIDTH.</summary>
        private List<string> WrapToWidth(string text, FontFamily family, FontStyle style, float size)
        {
            var lines = new List<string>();
            // A word wider than WIDTH stands alone on its line.
            foreach (string word in text.Split(' '))
                if (lines.Count > 0 && TextWidth(lines[lines.Count - 1] + " " + word, family, style, size) <= width)
                    lines[lines.Count - 1] += " " + word;
                else
                    lines.Add(word);
            return lines;
        }

        private void Line(float length)
        {
            float left = x, top = y;
            pages.Last().Add(new Op { Right = left + length, Bottom = top + 0.3f, Draw = g => { using (var pen = new Pen(Color.Black, 0.3f)) g.DrawLine(pen, left, top, left + length, top); } });
        }

        /// <summary>
        /// Draws the text modUtils prepared for a barcode font; a machine without that font draws
        /// the characters in its fallback font.
        /// </summary>
        private void Barcode(string code, string fontName)
        {
            // The font is saved and restored, so a barcode doesn't change the text after it.
            var keep = (family, style, fontSize);
            family = Family(fontName);
            style = FontStyle.Regular;
            fontSize = 28;
            Text(new[] { code }, false, 0, family);
            (family, style, fontSize) = keep;
        }

        private void Logo()
        {
            Image logo = Lannonia.Logo.Standard;
            // Without a WIDTH the logo is 50 mm wide, with its height in proportion: a 300×100
            // image is 16.7 mm high. Unlike text, it moves y past itself.
            float w = width > 0 ? width : 50, h = w * logo.Height / logo.Width, left = x, top = y;
            pages.Last().Add(new Op { Right = left + w, Bottom = top + h, Draw = g => g.DrawImage(logo, left, top, w, h) });
            y += h;
        }

        /// <summary>The paper the layout needs (mm): to the furthest right and bottom edge, with a small margin.</summary>
        private SizeF PageSize(List<Op> page)
        {
            // Each side gets 2 mm more and is at least 10 mm, so an empty page is 10×10.
            return new SizeF(Math.Max(10, page.Select(o => o.Right).DefaultIfEmpty(0).Max() + 2), Math.Max(10, page.Select(o => o.Bottom).DefaultIfEmpty(0).Max() + 2));
        }

        private void DrawPage(Graphics g, List<Op> page)
        {
            g.PageUnit = GraphicsUnit.Millimeter;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var op in page)
                op.Draw(g);
        }

        private void Print()
        {
            // All pages print on one paper size, the largest width and largest height of any page.
            var size = pages.Select(PageSize).Aggregate((a, b) => new SizeF(Math.Max(a.Width, b.Width), Math.Max(a.Height, b.Height)));
            using (var document = new PrintDocument())
            {
                document.PrinterSettings.PrinterName = printer;
                document.PrinterSettings.Copies = (short)copies;
                // PaperSize takes hundredths of an inch, so 80 mm gives 315.
                document.DefaultPageSettings.PaperSize = new PaperSize("Lannonia", (int)Math.Ceiling(size.Width / 25.4f * 100), (int)Math.Ceiling(size.Height / 25.4f * 100));
                document.DefaultPageSettings.Landscape = landscape;
                document.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                int next = 0;
                document.PrintPage += (s, e) =>
                {
                    // Pages print in order; HasMorePages stays true until the last one.
                    DrawPage(e.Graphics, pages[next++]);
                    e.HasMorePages = next < pages.Count;
                };
                document.Print();
            }
        }

        private void WritePdf()
        {
            var pdf = new PdfSharp.Pdf.PdfDocument();
            foreach (var page in pages)
            {
                var size = PageSize(page);
                // Each page is drawn as a 300 dpi image: 80 mm gives 944 pixels.
                using (var bitmap = new Bitmap((int)(size.Width / 25.4f * 300), (int)(size.Height / 25.4f * 300)))
                {
                    // The resolution must match, or the millimetre units would not fill the
                    // bitmap.
                    bitmap.SetResolution(300, 300);
                    using (var g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        DrawPage(g, page);
                    }
                    var pdfPage = pdf.AddPage();
                    pdfPage.Width = PdfSharp.Drawing.XUnit.FromMillimeter(size.Width);
                    pdfPage.Height = PdfSharp.Drawing.XUnit.FromMillimeter(size.Height);
                    using (var stream = new MemoryStream())
                    using (var gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfPage))
                    {
                        bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                        stream.Position = 0;
                        using (var image = PdfSharp.Drawing.XImage.FromStream(stream))
                            gfx.DrawImage(image, 0, 0, pdfPage.Width.Point, pdfPage.Height.Point);
                    }
                }
            }
            string folder = modUtils.HomeDir("pdf");
            Directory.CreateDirectory(folder);
            // The time plus eight hex digits of a GUID, so two PDFs written in the same second get
            // different names.
            string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-") + Guid.NewGuid().ToString("N").Substring(0, 8) + ".pdf");
            pdf.Save(file);
            pdfs.Clear();
            pdfs.Add(file);
        }
    }
}
