/*
 * Extracts the text of the PDF named by the first command-line argument into extract.txt beside
 * the executable, grouping words into lines by their vertical position. When the form is shown,
 * Analyser walks each page's text, cuts it into words of letters, digits, dots and commas, and
 * finds where each word's first character sits. It passes each word and its position to addWord,
 * which files it into a Line. After each page, every Line sorts its words by x and joins them, and
 * the file is rewritten. The form then closes itself, and it also closes on failure or when no
 * path is given.
 */
using PdfiumViewer;
using System.Text;

namespace DraraLix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shared by every page: addWord fills it and Analyser reads it after each page.
        /// </summary>
        List<Line> Lines = new List<Line>();
        public Form1()
        {
            InitializeComponent();
        }

        private class Line
        {
            public int page;
            public double min;
            public double max;

            /// <summary>
            /// Sorting the strings orders words from left to right because each starts with x times
            /// 100000, zero-padded to 12 digits, so text order matches numeric order. Substring(13)
            /// strips those digits and the space. For example, x 12.5 gives "000001250000 word".
            /// </summary>
            public void Prepare()
            {
                Result = "";
                value.Sort();
                for (int i = 0; i < value.Count; i++)
                {
                    Result = Result + " " + value[i].Substring(13).Trim();
                }
                Result = Result.Trim();
            }
            public string Result = "";
            public List<string> value = new List<string>();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Lets the form paint its labels before the blocking analysis runs on the UI thread.
            Application.DoEvents();
            Analyser();
        }

        private void addWord(string word, double x, double y, int page)
        {
            foreach (var w in Lines)
            {
                // A word joins the first line of its page whose band holds its y; the band stays 6
                // units either side of the y of its first word.
                if (w.page == page && w.min <= y && w.max > y)
                {
                    w.value.Add((x * 100000).ToString("000000000000") + " " + word);
                    return;
                }
            }
            var ny = new Line();
            ny.page = page;
            // For a first word at y 100 the band is 94 up to but not including 106, so a later
            // word at 105.9 joins this line and one at 106 starts a new one.
            ny.min = y - 6.0;
            ny.max = y + 6.0;
            ny.value.Add((x * 100000).ToString("000000000000") + " " + word);
            Lines.Add(ny);
        }

        private bool CharWeWant(char ch)
        { 
            if (Char.IsLetterOrDigit(ch)) return true;
            if (ch == '.') return true;
            if (ch == ',') return true; 
            return false;
            
        }

        private void Analyser()
        {
            string[] args = Environment.GetCommandLineArgs();
            // args[0] is the executable itself, so the PDF path is args[1].
            if (args.Length < 2)
            {
                Close();
                return;
            }
            String path = args[1];
            if (path == "")
            {
                Close();
                return;
            }
            label2.Text = path;

            try
            {
                // The old file is deleted first, so a PDF with no pages, or one that fails before
                // the first write, leaves no earlier output behind.
                string extractFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath) ?? "", "extract.txt");
                if (File.Exists(extractFile))
                {
                    File.Delete(extractFile);
                }

                using (var document = PdfiumViewer.PdfDocument.Load(path))
                {
                    label3.Text = "Loading...";

                    for (int pageIndex = 0; pageIndex < document.PageCount; pageIndex++)
                    {
                        var pageText = document.GetPdfText(pageIndex);
                        label3.Text = "Loaded";

                        for (int i = 0; i < pageText.Length; i++)
                        {

                            while (i < pageText.Length - 2 && !CharWeWant(pageText[i])) i++;

                            if (i < pageText.Length - 2)
                            {

                                var here = i;
                                String word = "";

                                while (i < pageText.Length - 2 && CharWeWant(pageText[i]))
                                {
                                    word = word + pageText[i];
                                    i++;
                                }

                                // Only the first character's bounds are queried, with a span of
                                // length 1. The word's y is the average Y of those rectangles and
                                // its x is the least X. A word that gets no rectangles back is
                                // dropped.
                                var tspan = new PdfTextSpan(pageIndex, here, 1);
                                var bounds = document.GetTextBounds(tspan);

                                if (bounds.Count > 0)
                                {
                                    var cy = bounds.Average(r => r.Bounds.Y);
                                    var cx = bounds.Min(r => r.Bounds.X);

                                    addWord(word, cx, cy, pageIndex);
                                }
                            }
                        }
                        // Lines is never cleared, so each page rewrites the file with all lines
                        // found so far, in the order they were first met.
                        foreach (var w in Lines)
                        {
                            w.Prepare();
                        }

                        var builder = new StringBuilder();
                        foreach (var w in Lines)
                        {
                            builder.AppendLine(w.Result);
                        }
                        label3.Text = "Gemmer";
                        File.WriteAllText(extractFile, builder.ToString());
                        label3.Text = "Gemt";
                    }
                }
            }
            catch
            {
                // Any exception, a failed load included, ends here and then falls through to
                // Close; pages already written stay in the file.
                MessageBox.Show("Kunne ikke behandle pdf");
            }

            Close();

        }
    }
}
