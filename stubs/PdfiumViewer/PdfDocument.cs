// Stand-in for the PdfiumViewer library, which no registry here serves: only the members that
// ElbeTor and DraraLix call, handing the reading of the PDF on to PdfPig.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using UglyToad.PdfPig.Content;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        private readonly UglyToad.PdfPig.PdfDocument pdf;
        private readonly Dictionary<int, (string Text, List<RectangleF?> Boxes)> pages = new Dictionary<int, (string, List<RectangleF?>)>();

        private PdfDocument(UglyToad.PdfPig.PdfDocument pdf) { this.pdf = pdf; }

        public static PdfDocument Load(string path) => new PdfDocument(UglyToad.PdfPig.PdfDocument.Open(path));

        public int PageCount => pdf.NumberOfPages;

        public string GetPdfText(int page) => Read(page).Text;

        public IList<PdfRectangle> GetTextBounds(PdfTextSpan span)
        {
            var boxes = Read(span.Page).Boxes;
            var result = new List<PdfRectangle>();
            // This gives one rectangle per character. PdfiumViewer instead merges the characters
            // of a span into one rectangle per run of text.
            for (int i = span.Offset; i < span.Offset + span.Length && i < boxes.Count; i++)
                if (boxes[i] is RectangleF box) result.Add(new PdfRectangle(span.Page, box));
            return result;
        }

        // The page's words in reading order: lines top to bottom (words sharing a baseline),
        // words left to right, each line ended by "\r\n"; every character keeps its glyph box.
        private (string Text, List<RectangleF?> Boxes) Read(int page)
        {
            if (pages.TryGetValue(page, out var done)) return done;
            var lines = new List<List<Word>>();
            foreach (var word in pdf.GetPage(page + 1).GetWords().OrderByDescending(Baseline))
            {
                var line = lines.FirstOrDefault(l => Math.Abs(Baseline(l[0]) - Baseline(word)) < Math.Max(1, word.BoundingBox.Height / 2));
                if (line == null) lines.Add(line = new List<Word>());
                line.Add(word);
            }
            var text = new StringBuilder();
            var boxes = new List<RectangleF?>();
            foreach (var line in lines)
            {
                foreach (var word in line.OrderBy(w => w.BoundingBox.Left))
                {
                    if (text.Length > 0 && text[text.Length - 1] != '\n') { text.Append(' '); boxes.Add(null); }
                    foreach (var letter in word.Letters)
                    {
                        var r = letter.BoundingBox;
                        text.Append(letter.Value);
                        for (int i = 0; i < letter.Value.Length; i++)
                            boxes.Add(new RectangleF((float)r.Left, (float)r.Bottom, (float)r.Width, (float)r.Height));
                    }
                }
                text.Append("\r\n");
                boxes.Add(null); boxes.Add(null);
            }
            return pages[page] = (text.ToString(), boxes);
        }

        private static double Baseline(Word word) => word.Letters[0].StartBaseLine.Y;

        public void Dispose() => pdf.Dispose();
    }

    public class PdfTextSpan
    {
        public int Page { get; }
        public int Offset { get; }
        public int Length { get; }

        public PdfTextSpan(int page, int offset, int length) { Page = page; Offset = offset; Length = length; }
    }

    public class PdfRectangle
    {
        public int Page { get; }
        public RectangleF Bounds { get; }

        public PdfRectangle(int page, RectangleF bounds) { Page = page; Bounds = bounds; }
    }
}
