/*
 * Extracts words and their positions from a PDF with PdfiumViewer and groups them into text lines.
 * Analyser scans each page's text for runs of letters, digits, dots and commas, measures each
 * run's first character and hands it to addWord, which files it into a Part whose vertical band
 * covers it. Lines are then ordered by descending Y, and each Part sorts and joins its words,
 * filling Strings and, with millimetre coordinates, Words. Finally the most common line gap
 * becomes FontGuess and Broad is set.
 */
namespace ElbeTor
{
    using PdfiumViewer;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    class PDFText
    {

        /// <summary>
        /// Page count of the last document loaded.
        /// </summary>
        public int Pages;
        /// <summary>
        /// True when the largest word X exceeds the largest word Y, both in points.
        /// </summary>
        public bool Broad;
       

        /// <summary>
        /// Puts the word into the first Part on the same page whose band satisfies min &lt;= y &lt;
        /// max, or else into a new Part centred on avgY that spans 6 points above and below it.
        /// </summary>
        private void addWord(int page, string word, decimal x, decimal y, decimal avgY)
        {
            Consts.Word W = new();

            Part part = new();
            part.Page = page;
            part.min = avgY - 6;
            part.max = avgY + 6;
            part.Y = avgY;

            bool New = true;
            foreach (var line in Lines)
            {
                if (line.min <= y && line.max > y)
                    if (line.Page == page)
                    {
                        part = line;
                        New = false;
                        break;
                    }
            }
            W.X = x;
            W.Y = y;


            // Prefixes a 12-digit key of X times 100000 plus a space, 13 characters in all, so
            // string order follows X order; x = 72.5 gives "000007250000 word".
            W.value = ((W.X * 100000).ToString("000000000000")) + " " + word;
            part.value.Add(W);

            if (New)
                Lines.Add(part);
        }

        private class Part
        {
            public int Page;
            public List<Consts.Word> value = new List<Consts.Word>();

            public decimal Y;

            public decimal min;
            public decimal max;

            public string Result = "";

            /// <summary>
            /// Sorts the words by their key, strips the key, and joins the words with single spaces
            /// into Result; returns false when the line comes out empty.
            /// </summary>
            public bool Prepare()
            {
                // Sort the words on the position of their X value
                value.Sort((a, b) => a.value.CompareTo(b.value));

                for (int q = 0; q < value.Count; q++)
                {
                    // Remove the X sort key in front of the printed word.
                    value[q].value = value[q].value.Substring(13).Trim();
                    Result = Result + " " + value[q].value;
                }
                Result = Result.Trim();
                return Result != "";
            }
        }
        private List<Part> Lines = new List<Part>();
        public List<string> Strings = new List<string>();


        /// <summary>
        /// Any other character, such as a space or a hyphen, ends a word.
        /// </summary>
        private bool CharWeWant(char ch)
        {
            if (char.IsLetterOrDigit(ch)) return true;
            if (ch == '.') return true;
            if (ch == ',') return true;

            return false;
        }

      

        /// <summary>
        /// Counts each gap between consecutive Lines, taken as the previous Y minus the current Y
        /// and rounded to three decimals. The most frequent gap whose size exceeds 0.01 wins, and
        /// it becomes FontGuess only if it is above 1 point. For example, Ys of 700, 688 and 676
        /// give 12.000 twice, so FontGuess becomes 12.
        /// </summary>
        private void GuessTextSize()
        {

            Dictionary<string, int> delta = new();

    
            decimal prev = -1;
            bool first = true;

            foreach (Part part in Lines)
            {
               if(!first)
                {
                    decimal gap = prev - part.Y;
                    string gapText = gap.ToString("0.000");

                    if (delta.ContainsKey(gapText))
                    {
                        delta[gapText]++;
                    } else
                    {
                        delta[gapText]= 1;
                    }
                }
                first = false;
                prev = part.Y;
            }

            int maxCount = 0;
            decimal commonGap = 0;


            foreach (KeyValuePair<string, int> keyValuePair in delta)
            {
                string gapText = keyValuePair.Key;
                int count = keyValuePair.Value;

                if(count > maxCount)
                {
                    decimal gap = decimal.Parse(gapText);
                    if (Math.Abs(gap) > 0.01m)
                    {
                        maxCount = count;
                        commonGap = gap;
                    }
                }


              
            }

            if (maxCount > 0 && commonGap > 1)
                FontGuess = commonGap;


        }

        /// <summary>
        /// Starts at 10 and keeps its value when GuessTextSize finds no usable gap.
        /// </summary>
        public decimal FontGuess = 10.0m;


        public List<Consts.Word> Words = new List<Consts.Word>();

        public void Analyser(string pdfPath)
        {

            Strings = new();
            Lines = new List<Part>();
            Words = new List<Consts.Word>();
            
            using (PdfDocument document = PdfDocument.Load(pdfPath))
            {

                Pages = document.PageCount;


                for (int page = 0; page < document.PageCount; page++)
                {

                    string Str = document.GetPdfText(page);

                    for (int q = 0; q < Str.Length - 2; q++)
                    {
                        while (q < Str.Length - 2)
                        {
                            if (CharWeWant(Str[q]))
                                break;
                            q++;
                        }

                        if (q < (Str.Length - 2))
                        {
                            int st = q;
                            string Word = "";
                            while (q < (Str.Length - 2))
                            {
                                if (!CharWeWant(Str[q])) break;
                                Word += Str[q];
                                q++;


                            }

                            // Only the word's first character is measured, so the word's position
                            // is that character's box.
                            var span = new PdfTextSpan(page, st, 1);
                            IList<PdfRectangle> rects = document.GetTextBounds(span);
                            if (rects.Count > 0)
                            {
                                decimal line = (decimal)rects[0].Bounds.X;
                                decimal y1 = (decimal)rects[0].Bounds.Y;
                                decimal h1 = (decimal)rects.Average(r => r.Bounds.Y);

                                // Page numbers become 1-based here.
                                addWord(page + 1, Word, line, y1, h1);
                            }
                        }

                    }

                }


                // Orders lines by descending Y; the page is not part of the key, and differences
                // under 0.0001 compare equal after the int cast.
                Lines.Sort((a,b) => (int)((b.Y - a.Y) * 10000m));

                // Find the width and height of all words (in points)
                decimal MaxX = 0;
                decimal MaxY = 0;

                foreach (var part in Lines)
                    if (part.Prepare())
                    {
                        Strings.Add(part.Result);
                        foreach (Consts.Word w in part.value)
                        {
                            MaxX = Math.Max(w.X, MaxX);
                            MaxY = Math.Max(w.Y, MaxY);

                            // Each copy carries the Part's page and millimetre coordinates for
                            // LayoutWords, and its value is the word with the sort key already
                            // removed by Prepare.
                            Consts.Word wc = new Consts.Word
                            {
                                Page = part.Page,
                                X = w.X,
                                Y = w.Y,
                                Xmm = Consts.PointToMM(w.X),
                                Ymm = Consts.PointToMM(w.Y),
                                value = w.value
                            };
                            Words.Add(wc);
                        }

                    }


                GuessTextSize();

                Broad = MaxX > MaxY;




            }

        }

    }
}
