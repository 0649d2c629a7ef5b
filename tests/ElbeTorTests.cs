using ElbeTor;

public class ElbeTorTests
{
    // Two pages: a portrait page of three lines (one word slightly raised, words written out of
    // order) and a landscape page.
    static string Invoice(string dir) => Helpers.MakePdf(Path.Combine(dir, "invoice.pdf"),
        (false, new[] { (300.0, 700.0, "Faktura"), (50.0, 700.0, "Lannonia"), (50.0, 680.0, "Varenr 1234"), (200.0, 683.0, "Antal 2"), (50.0, 660.0, "Total 99,50") }),
        (true, new[] { (50.0, 500.0, "Side to"), (750.0, 500.0, "Bred") }));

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
        var lines = Extract("ElbeTor.exe", Invoice(Helpers.TempDir()));
        Assert.Equal("Lannonia Faktura|Varenr 1234 Antal 2|Total 99,50|Side to Bred", lines);
    }

    [Fact]
    public void DraraLixWithPdfArgumentWritesAllLinesOfAllPages()
    {
        var lines = Extract("DraraLix.exe", Invoice(Helpers.TempDir()));
        Assert.Equal("Lannonia Faktura|Varenr 1234 Antal 2|Total 99,50|Side to Bred", lines);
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
    }

    [Fact]
    public void AnalyserOfAFileThatIsNoPdfGivesNoPage()
    {
        var file = Path.Combine(Helpers.TempDir(), "x.pdf");
        File.WriteAllText(file, "ikke en pdf");
        var text = new PDFText();
        text.Analyser(file);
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
        Assert.Equal(new[] { "Lannonia", "Faktura", "Varenr", "1234", "Antal", "2", "Total", "99,50" }, labels.Select(l => l.Text));
        var lannonia = labels[0];
        Assert.InRange(lannonia.Left - page.ClientSize.Width * Consts.PointToMM(50) / 210m, -0.5m, 2m);
        Assert.True(labels[0].Top < labels[2].Top && labels[2].Top < labels[6].Top);
        Assert.True(labels[0].Left < labels[1].Left);
        new LayoutWords().Render(text.Words, page, 2, text.FontGuess);
        Assert.Equal(new[] { "Side", "to", "Bred" }, page.Controls.Cast<Label>().Select(l => l.Text));
    }
}
