using Lannonia;
using System.Diagnostics;

public class LannoniaTransferTests : IDisposable
{
    private readonly Process server;
    private readonly string data = Helpers.TempDir();
    private readonly string work = Helpers.TempDir();
    private readonly string oldDir = Directory.GetCurrentDirectory();
    static readonly DateTime Day = new DateTime(2026, 3, 14);

    public LannoniaTransferTests()
    {
        // Port 0 lets the system pick a free port. It is released so the accounting server can
        // bind it.
        var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        free.Start();
        int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        server = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(Helpers.Bin, "Accounting.exe")}\" {port} \"{data}\" klient hemmelig") { UseShellExecute = false, RedirectStandardOutput = true });
        // Blocks until the server writes its first line, so nothing is sent before it is
        // listening.
        server.StandardOutput.ReadLine();
        Environment.SetEnvironmentVariable("LANNONIA_ACCOUNTING_URL", "http://127.0.0.1:" + port);
        // The working folder receives dinero.txt and economics.txt, which the tests check for.
        Directory.SetCurrentDirectory(work);
        Db.Create();
        tabelKontoplan.Load();
        var finans = new StorageTable("tabelFinans", "finansID");
        // Account 1000 sums to -150 (-100 + -50) and 5600 to 150. Account 2000's 0 must not become
        // a voucher line.
        foreach (var (konto, belob) in new[] { ("1000", -100m), ("1000", -50m), ("5600", 150m), ("2000", 0m) })
        {
            var DW = new StorageDataWorker();
            DW.activeRow.setInt("loginID", tabelLogin.loginID);
            DW.activeRow.setInt("kontoID", tabelKontoplan.getValueByKonto(konto, "kontoID"));
            DW.activeRow.setInt("postType", 0);
            DW.activeRow.setDateTime("Dato", Day.AddHours(12));
            DW.activeRow.setDecimal("Belob", belob);
            finans.Commit(DW);
        }
        // Two receipts that day give two receipt PDFs to attach.
        foreach (int bilag in new[] { 1042, 1043 })
        {
            var lp = new LannoniaPrinter();
            lp.SetPrinter("Bon");
            lp.TextOut("Bon " + bilag);
            tabelKassesalg.Add(tabelLogin.loginID, 1, 0, Day.AddHours(10), bilag, 75m, 75m, CodeCompress.Compress(lp.Cmd), true, 1);
        }
        // Async continuations are posted to this context, so they only run while Run or Db.Pump
        // processes messages.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
    }

    public void Dispose()
    {
        // Also restores the environment and folder, which other tests share.
        server.Kill();
        Environment.SetEnvironmentVariable("LANNONIA_ACCOUNTING_URL", null);
        Directory.SetCurrentDirectory(oldDir);
    }

    /// <summary>
    /// Pumps messages until the transfer completes, because its continuations need the message
    /// loop. GetResult rethrows any failure.
    /// </summary>
    static void Run(Func<Task> transfer)
    {
        var task = transfer();
        Db.Pump(() => task.IsCompleted, 60000);
        task.GetAwaiter().GetResult();
    }

    /// <summary>
    /// Sorted for a stable order. A folder the server never created counts as empty.
    /// </summary>
    string[] Files(string folder) => Directory.Exists(Path.Combine(data, folder)) ? Directory.GetFiles(Path.Combine(data, folder)).OrderBy(f => f).ToArray() : new string[0];

    [Fact]
    public void OptionsTestButtonSendsTheDayToDineroWithTheReceiptsAsOnePdf()
    {
        using var answers = new Answers("anna", "hemmelig");
        var main = new LannoniaForm();
        main.Show();
        Db.Pump(() => Application.OpenForms.OfType<formOptions>().Any());
        var options = Application.OpenForms.OfType<formOptions>().First();
        TextBoxField Field(string name) => (TextBoxField)options.Controls.Find(name, true)[0];
        Field("dClientID").Text = "klient";
        Field("dClientSecret").Text = "hemmelig";
        Field("dFirmaID").Text = "12345";
        Field("dAPI").Text = "api-nøgle";
        Field("loginID").ListValue = tabelLogin.loginID;
        Field("TestDato").Text = Day.ToString("dd-MM-yyyy");
        // The stored value differs from the one typed, so putting the stored value back can be
        // observed.
        tabelData.dClientID = "gemt";
        ((Button)options.Controls.Find("button26", true)[0]).PerformClick();
        Db.Pump(() => File.Exists(Path.Combine(work, "dinero.txt")), 60000);
        Db.Pump(() => tabelData.dClientID == "gemt", 10000);
        var vouchers = Files("dinero/vouchers");
        Assert.Single(vouchers);
        var voucher = System.Text.Json.JsonDocument.Parse(File.ReadAllText(vouchers[0])).RootElement;
        Assert.Equal("2026-03-14", voucher.GetProperty("voucherDate").GetString());
        var lines = voucher.GetProperty("lines").EnumerateArray().ToList();
        // Only 1000 and 5600 appear. The zero on 2000 is left out.
        Assert.Equal(new[] { 1000, 5600 }, lines.Select(l => l.GetProperty("accountNumber").GetInt32()));
        Assert.Equal(-150m, lines[0].GetProperty("amount").GetDecimal());
        var pdfs = Files("dinero/files");
        Assert.Single(pdfs);
        // Both receipts go into one PDF, whose file name is the voucher's fileGuid.
        Assert.Equal(Path.GetFileNameWithoutExtension(pdfs[0]), voucher.GetProperty("fileGuid").GetString());
        // The values typed for the test are put back afterwards.
        Assert.Equal("gemt", tabelData.dClientID);
        options.Close();
        main.Close();
    }

    [Fact]
    public void EconomicsPostsTheVoucherAndAttachesEachReceipt()
    {
        tabelData.eAccessToken = "aftale";
        tabelData.eJournal = "1";
        tabelData.eYear = "2026";
        using var answers = new Answers();
        // A quote in the added text stays text in the voucher.
        Run(() => Economics.Transfer(Day, tabelLogin.loginID, "Kasse \"1\""));
        Assert.Single(Files("economics/vouchers"));
        Assert.Contains("\"accountNumber\": 1000", File.ReadAllText(Files("economics/vouchers")[0]));
        var entry = System.Text.Json.JsonDocument.Parse(File.ReadAllText(Files("economics/vouchers")[0])).RootElement.GetProperty("entries").GetProperty("financeVouchers")[0];
        // The added text gets "Salg " in front.
        Assert.Equal("Salg Kasse \"1\"", entry.GetProperty("text").GetString());
        // Each receipt is attached separately: two receipts, two attachments.
        Assert.Equal(2, Files("economics/attachments").Length);
        Assert.True(File.Exists(Path.Combine(work, "economics.txt")));
    }

    [Fact]
    public void WrongDineroSecretIsRefused()
    {
        tabelData.dClientID = "klient";
        tabelData.dSecret = "forkert";
        tabelData.dFirmaID = "12345";
        using var answers = new Answers();
        Run(() => Dinero.Transfer(Day, tabelLogin.loginID, "Kasse"));
        // The refusal is the only message shown, and no voucher reaches the server.
        Assert.Equal("Kunne ikke sende data til Dinero. Godkendelse ikke accepteret.", answers.Seen.Single());
        Assert.Empty(Files("dinero/vouchers"));
    }

    [Fact]
    public void ADayWithoutPostingsSendsNothing()
    {
        tabelData.dClientID = "klient";
        tabelData.dSecret = "hemmelig";
        tabelData.dFirmaID = "12345";
        tabelData.eAccessToken = "aftale";
        // The next day has no postings, so neither service receives a voucher.
        Run(() => Dinero.Transfer(Day.AddDays(1), tabelLogin.loginID, "Kasse"));
        Run(() => Economics.Transfer(Day.AddDays(1), tabelLogin.loginID, "Kasse"));
        Assert.Empty(Files("dinero/vouchers"));
        Assert.Empty(Files("economics/vouchers"));
    }

    [Fact]
    public void TransferBilagSendsTheChosenVouchersWithThePdf()
    {
        var finans = new StorageTable("tabelFinans", "finansID");
        var DW = new StorageDataWorker();
        DW.activeRow.setInt("kontoID", tabelKontoplan.getValueByKonto("3000", "kontoID"));
        DW.activeRow.setInt("Bilag", 77);
        DW.activeRow.setDecimal("Belob", 25m);
        finans.Commit(DW);
        string pdf = Helpers.MakePdf(Path.Combine(work, "faktura.pdf"), (false, new[] { (50.0, 700.0, "Faktura 77") }));
        tabelData.dClientID = "klient";
        tabelData.dSecret = "hemmelig";
        tabelData.dFirmaID = "12345";
        tabelData.eAccessToken = "aftale";
        tabelData.eYear = "2026";
        tabelData.eJournal = "1";
        using var answers = new Answers();
        Run(() => Dinero.TransferBilag(Day, new List<int> { 77 }, pdf));
        Run(() => Economics.TransferBilag(Day, new List<int> { 77 }, pdf));
        // No message means both transfers succeeded.
        Assert.Empty(answers.Seen);
        Assert.Contains("\"accountNumber\": 3000", File.ReadAllText(Files("dinero/vouchers").Single()));
        // The given PDF is sent byte for byte.
        Assert.Equal(File.ReadAllBytes(pdf), File.ReadAllBytes(Files("dinero/files").Single()));
        Assert.Contains("\"accountNumber\": 3000", File.ReadAllText(Files("economics/vouchers").Single()));
        Assert.Equal(File.ReadAllBytes(pdf), File.ReadAllBytes(Files("economics/attachments").Single()));
    }
}
