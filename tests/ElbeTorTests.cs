using ElbeTor;

public class ElbeTorTests
{
    // Two pages: a portrait page of three lines (one word slightly raised, words written out of
    // order) and a landscape page.
    static string Invoice(string dir) => Helpers.MakePdf(Path.Combine(dir, "invoice.pdf"),
        (false, new[] { (300.0, 700.0, "Faktura"), (50.0, 700.0, "Lannonia"), (50.0, 680.0, "Varenr 1234"), (200.0, 683.0, "Antal 2"), (50.0, 660.0, "Total 99,50") }),
        (true, new[] { (50.0, 500.0, "Side to"), (750.0, 500.0, "Bred") }));

    /// <summary>
    /// extract.txt is deleted first so a file left by an earlier run cannot pass. The program
    /// writes it beside the executables, not in its working folder.
    /// </summary>
    static string Extract(string exe, string pdf)
    {
        var extract = Path.Combine(Helpers.Bin, "extract.txt");
        File.Delete(extract);
        Helpers.Run(Path.Combine(Helpers.Bin, exe), $"\"{pdf}\"", Helpers.TempDir());
        return string.Join("|", File.ReadAllLines(extract));
    }

    [Fact]
    public void ElbeTorWithPdfArgumentWritesExtractAndCloses()
    {
        // "Lannonia" (x 50) comes before "Faktura" (x 300) although it is written after it. "Antal
        // 2" at y 683 joins the y 680 line because it lies only 3 points off.
        var lines = Extract("ElbeTor.exe", Invoice(Helpers.TempDir()));
        Assert.Equal("Lannonia Faktura|Varenr 1234 Antal 2|Total 99,50|Side to Bred", lines);
    }

    [Fact]
    public void ElbeTorWithAnUnreadablePdfLeavesNoExtractAndCloses()
    {
        var file = Path.Combine(Helpers.TempDir(), "x.pdf");
        File.WriteAllText(file, "ikke en pdf");
        var extract = Path.Combine(Helpers.Bin, "extract.txt");
        File.WriteAllText(extract, "gammel");
        // An unreadable PDF still exits with 0, and it removes the old extract rather than leaving
        // it.
        Assert.Equal(0, Helpers.Run(Path.Combine(Helpers.Bin, "ElbeTor.exe"), $"\"{file}\"", Helpers.TempDir(), 20000).exit);
        Assert.False(File.Exists(extract));
    }

    [Fact]
    public void DraraLixWithPdfArgumentWritesAllLinesOfAllPages()
    {
        var lines = Extract("DraraLix.exe", Invoice(Helpers.TempDir()));
        // The landscape page's line follows page one's lines in the same file.
        Assert.Equal("Lannonia Faktura|Varenr 1234 Antal 2|Total 99,50|Side to Bred", lines);
        // A word on a later page at the height of an earlier page's line starts a line of its own.
        lines = Extract("DraraLix.exe", Helpers.MakePdf(Path.Combine(Helpers.TempDir(), "p.pdf"), (false, new[] { (50.0, 700.0, "Side en") }), (false, new[] { (50.0, 700.0, "Side to") })));
        Assert.Equal("Side en|Side to", lines);
    }

    [Fact]
    public void AnalyserJoinsWordsIntoLinesWithinTheBandAndGuessesFontAndOrientation()
    {
        var text = new PDFText();
        text.Analyser(Invoice(Helpers.TempDir()));
        Assert.Equal(2, text.Pages);
        Assert.Equal(new[] { "Lannonia Faktura", "Varenr 1234 Antal 2", "Total 99,50", "Side to Bred" }, text.Strings);
        // Lines 700, 680, 660 on page one: the commonest gap is 20 points.
        Assert.Equal(20m, Math.Round(text.FontGuess));
        // The landscape page reaches further in X than any page reaches in Y.
        Assert.True(text.Broad);
        var portrait = new PDFText();
        portrait.Analyser(Helpers.MakePdf(Path.Combine(Helpers.TempDir(), "p.pdf"), (false, new[] { (50.0, 700.0, "Kun en linje") })));
        // One line has no gap between lines: the default guess stays.
        Assert.False(portrait.Broad);
        Assert.Equal(10m, portrait.FontGuess);
        // A second document read by the same analyser leaves only its own words.
        text.Analyser(Invoice(Helpers.TempDir()));
        // Page one has 8 words and page two has 3, giving 11. Reading twice without clearing would
        // give 22.
        Assert.Equal(11, text.Words.Count);
    }

    [Fact]
    public void AnalyserOfAFileThatIsNoPdfThrowsAndGivesNoPage()
    {
        var file = Path.Combine(Helpers.TempDir(), "x.pdf");
        File.WriteAllText(file, "ikke en pdf");
        var text = new PDFText();
        Assert.ThrowsAny<Exception>(() => text.Analyser(file));
        // A failed analyse leaves nothing behind from the partial read.
        Assert.Empty(text.Strings);
        Assert.Empty(text.Words);
    }

    [Fact]
    public void RenderLaysTheChosenPageOutAsLabelsAtTheWordsPositions()
    {
        var text = new PDFText();
        text.Analyser(Invoice(Helpers.TempDir()));
        using var form = new Form { ClientSize = new Size(600, 860) };
        var page = new PanelPage();
        form.Controls.Add(page);
        form.Show();
        new LayoutWords().Render(text.Words, page, 1, text.FontGuess);
        var labels = page.Controls.Cast<Label>().ToList();
        new LayoutWords().Render(text.Words, page, 1, text.FontGuess);
        // The labels of the render before are disposed.
        Assert.True(labels.All(l => l.IsDisposed));
        labels = page.Controls.Cast<Label>().ToList();
        Assert.Equal(new[] { "Lannonia", "Faktura", "Varenr", "1234", "Antal", "2", "Total", "99,50" }, labels.Select(l => l.Text));
        var lannonia = labels[0];
        // The expected left edge is the page width scaled by the word's x of 50 points over a 210
        // mm width. The tolerance runs from -0.5 to 2 pixels.
        Assert.InRange(lannonia.Left - page.ClientSize.Width * Consts.PointToMM(50) / 210m, -0.5m, 2m);
        Assert.True(labels[0].Top < labels[2].Top && labels[2].Top < labels[6].Top);
        Assert.True(labels[0].Left < labels[1].Left);
        new LayoutWords().Render(text.Words, page, 2, text.FontGuess);
        Assert.Equal(new[] { "Side", "to", "Bred" }, page.Controls.Cast<Label>().Select(l => l.Text));
    }

    [Fact]
    public void WindowPagesTurnsAndChangesTheFont()
    {
        using var form = new Form1();
        form.Show();
        // Private members are reached by name through reflection, so renaming them in Form1 breaks
        // this test only at run time.
        T Get<T>(string name) => (T)typeof(Form1).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        void Call(string name, params object[] args) => typeof(Form1).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, args);
        var page = Get<PanelPage>("panel4");
        Call("LoadFile", Invoice(Helpers.TempDir()));
        Assert.Equal("Lannonia", page.Controls.Cast<Label>().First().Text);
        Call("button4_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { "Side", "to", "Bred" }, page.Controls.Cast<Label>().Select(l => l.Text));
        // At the last page button4 stays put; it does not wrap round to page one.
        Call("button4_Click", null, EventArgs.Empty);
        Assert.Equal("Side", page.Controls.Cast<Label>().First().Text);
        Call("button3_Click", null, EventArgs.Empty);
        Assert.Equal("Lannonia", page.Controls.Cast<Label>().First().Text);
        // The invoice reaches further in X than in Y, so it was laid out in landscape; Drej turns it.
        Assert.Equal(297m, page.WidthMM);
        int wide = page.Width;
        Call("button2_Click", null, EventArgs.Empty);
        Assert.Equal(210m, page.WidthMM);
        Assert.True(page.Width < wide);
        float size = page.Controls.Cast<Label>().First().Font.Size;
        Call("button6_Click", null, EventArgs.Empty);
        // This compares to 2 decimal places.
        Assert.Equal(size + 1, page.Controls.Cast<Label>().First().Font.Size, 2);
        Call("button5_Click", null, EventArgs.Empty);
        // Starting from size + 1, two clicks give size - 1.
        Call("button5_Click", null, EventArgs.Empty);
        Assert.Equal(size - 1, page.Controls.Cast<Label>().First().Font.Size, 2);
    }

    [Fact]
    public void DraraLixTellsAboutAFileItCannotReadAndCloses()
    {
        var file = Path.Combine(Helpers.TempDir(), "x.pdf");
        File.WriteAllText(file, "ikke en pdf");
        var dir = Helpers.TempDir();
        // The process is started directly, not through Helpers.Run, so the test can click the box
        // while it runs.
        var psi = new System.Diagnostics.ProcessStartInfo("mono", $"\"{Path.Combine(Helpers.Bin, "DraraLix.exe")}\" \"{file}\"") { UseShellExecute = false };
        using var p = System.Diagnostics.Process.Start(psi);
        // The message box keeps it open until it is answered.
        Assert.False(p.WaitForExit(4000));
        // Its OK button is a window of its own: click it.
        var ok = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", "search --onlyvisible --name ^OK$") { UseShellExecute = false, RedirectStandardOutput = true });
        // Only the first window id that xdotool prints is used.
        string window = ok.StandardOutput.ReadToEnd().Split('\n').First();
        System.Diagnostics.Process.Start("xdotool", "mousemove --window " + window + " 10 10 click 1").WaitForExit();
        Assert.True(p.WaitForExit(10000));
        // Without a file argument it closes by itself with exit code 0 within 20 seconds.
        Assert.Equal(0, Helpers.Run(Path.Combine(Helpers.Bin, "DraraLix.exe"), "", dir, 20000).exit);
    }
}
