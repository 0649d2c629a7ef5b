using Lannonia;
using System.Diagnostics;

public class LannoniaPrintTests
{
    /// <summary>
    /// Runs the given commands on a fresh LannoniaPrinter and renders them to PDF. The output mode
    /// is set before the Printer is built, as every test here does.
    /// </summary>
    static Printer Layout(Action<LannoniaPrinter> build)
    {
        var lp = new LannoniaPrinter();
        build(lp);
        Printer.CodeCreate = CreateOfCode.PDF;
        return new Printer(lp.Cmd);
    }

    [Fact]
    public void StoredReceiptPrintsAsOnePdfPerPrint()
    {
        Db.Create();
        var lp = new LannoniaPrinter();
        lp.SetPrinter("Bon");
        lp.SetFontA12();
        lp.SetWidth(70);
        lp.SetAlignCenter();
        lp.TextOut("Kvittering 1042");
        lp.NewLine(1);
        lp.SetFontA11();
        lp.SetAlignLeft();
        lp.TextOut("Vare");
        lp.SetX(60);
        lp.SetAlignRight();
        lp.TextOut("99,50");
        lp.SetPaperCut();
        // The receipt is stored compressed, like a sale, so the print below goes through the
        // stored copy rather than lp.Cmd.
        tabelKassesalg.Add(tabelLogin.loginID, 1, 0, DateTime.Now, 1042, 99.5m, 100m, CodeCompress.Compress(lp.Cmd), true, 1);
        var DT = new StorageTable("tabelKassesalg", "kassesalgID");
        var DW = new StorageDataWorker();
        Assert.True(DT.Select(SQLType.standard, "Bon", "Bilag=1042") && DT.findNextRow(DW));
        string bon = CodeCompress.DeCompress(DW.activeRow.getString("Bon"), "Bon");

        Printer.CodeCreate = CreateOfCode.PDF;
        var first = new Printer(bon);
        // Each print leaves exactly one file in Printer.pdfs.
        Assert.Single(Printer.pdfs);
        string file = Printer.pdfs[0];
        using (var pdf = UglyToad.PdfPig.PdfDocument.Open(file))
        {
            Assert.Equal(1, pdf.NumberOfPages);
            // The page is as wide as the receipt's 70 mm line, plus the margin.
            Assert.InRange(pdf.GetPage(1).Width / 72 * 25.4, 71, 73);
        }
        var ops = first.pages[0];
        Assert.Equal(3, ops.Count);
        // The right-aligned amount ends at the X set before it, 60.
        Assert.InRange(ops[2].Right, 59.9f, 60.1f);
        // Bottom grows down the page, so the line after NewLine has the larger value.
        Assert.True(ops[1].Bottom > ops[0].Bottom);
        // A second print replaces the list with a new file instead of adding to it or reusing the
        // first one.
        new Printer(bon);
        Assert.Single(Printer.pdfs);
        Assert.NotEqual(file, Printer.pdfs[0]);
    }

    [Fact]
    public void ACompressedReceiptKeepsItsNumberedTextCommands()
    {
        var lp = new LannoniaPrinter();
        lp.TextOutMaxLines("Gave til Bo", "2");
        Printer.CodeCreate = CreateOfCode.PDF;
        // The text command must survive Compress followed by DeCompress and still render as
        // exactly one item.
        var p = new Printer(CodeCompress.DeCompress(CodeCompress.Compress(lp.Cmd), ""));
        Assert.Single(p.pages[0]);
    }

    [Fact]
    public void TallyListPrintsALineWithoutDescription()
    {
        Db.Create();
        var DT = new StorageTable("", "id");
        var DW = new StorageDataWorker(DT.GlobalCache);
        // An empty description must still give a line and a PDF.
        DW.activeRow.setString("Beskrivelse", "");
        DW.activeRow.setInt("Antal", 2);
        DW.activeRow.setDecimal("Salgspris", 10m);
        DW.activeRow.setDecimal("Rabat", 0m);
        DT.Commit(DW);
        Printer.CodeCreate = CreateOfCode.PDF;
        Rapporter.reportPOSliste(DT, new StorageDataWorker(), true);
        Assert.Single(Printer.pdfs);
    }

    [Fact]
    public void LayoutAlignsBreaksLinesAndStartsNewPages()
    {
        var p = Layout(lp =>
        {
            lp.SetX(10);
            lp.SetWidth(40);
            lp.SetAlignRight();
            lp.TextOut("Højre");
            lp.SetAlignCenter();
            lp.TextOut("Midt");
            lp.SetAlignLeft();
            lp.SetScaleLineBreak(10);
            lp.NewLine(1);
            // Breaking at 10 characters happens between words: "et to tre" is 9, "fire fem" is 8,
            // and "seks" is what is left.
            Assert.Equal("et to tre|fire fem|seks", lp.BreakToPipe("et to tre fire fem seks"));
            lp.TextOut(lp.BreakToPipe("et to tre fire fem seks"));
            // The paper cut ends the page, so "Side to" is the only item on page two.
            lp.SetPaperCut();
            lp.TextOut("Side to");
        });
        Assert.Equal(2, p.pages.Count);
        var page = p.pages[0];
        // With X 10 and width 40, the right-aligned text ends at 10 and the centred text at 50 (10
        // + 40).
        Assert.InRange(page[0].Right, 9.9f, 10.1f);
        Assert.InRange(page[1].Right, 49.9f, 50.1f);
        // "et to tre fire fem seks" broken at 10 characters gives three lines under each other.
        Assert.Equal(5, page.Count);
        Assert.True(page[2].Bottom < page[3].Bottom && page[3].Bottom < page[4].Bottom);
        Assert.Single(p.pages[1]);
    }

    [Fact]
    public void PrintCodeOnTheOptionsScreenPrintsTheLabelAndKeepsTheCode()
    {
        Db.Create();
        GlobalVars.Vars.StregPrinter1 = "PDF";
        // Print mode with StregPrinter1 "PDF" takes the real print path, which writes into
        // $HOME/PDF.
        Printer.CodeCreate = CreateOfCode.Print;
        string outDir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
        // Files are counted first because earlier runs can leave PDFs in that folder.
        int before = Directory.Exists(outDir) ? Directory.GetFiles(outDir, "*.pdf").Length : 0;
        using var answers = new Answers("anna", "hemmelig");
        var main = new LannoniaForm();
        main.Show();
        Db.Pump(() => Application.OpenForms.OfType<formOptions>().Any());
        var options = Application.OpenForms.OfType<formOptions>().First();
        ((Button)options.Controls.Find("button38", true)[0]).PerformClick();
        Assert.StartsWith("K", tabelData.SelfKode);
        Assert.Equal("Kode til admin på selvbetjeningskasse udskrevet", answers.Seen.Last());
        // The file appears some time after the click, hence the long wait.
        Db.Pump(() => Directory.Exists(outDir) && Directory.GetFiles(outDir, "*.pdf").Length > before, 90000);
        Assert.True(Directory.GetFiles(outDir, "*.pdf").Length > before);
        options.Close();
        main.Close();
    }
}
