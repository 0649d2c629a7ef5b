using Lannonia;

/// <summary>
/// Every test begins with Db.Create or Db.Point, because the tables and settings are static and
/// would otherwise carry over from the last test.
/// </summary>
public class LannoniaDataTests
{
    [Fact]
    public void NewDatabaseHoldsTablesStandardRowsAndTheLogin()
    {
        // The section is typed in lower case with a space; the login gets it as the data has it.
        Db.Create(section: "ab c");
        Assert.False(tabelLogin.load("anna", "forkert"));
        Assert.True(tabelLogin.load("anna", "hemmelig"));
        Assert.Equal("ABC", tabelLogin.sectionMain);
        tabelKontoplan.Load();
        // A kontoID above 0 means account number 1000 exists among the standard rows.
        int salg = tabelKontoplan.getValueByKonto("1000", "kontoID");
        Assert.True(salg > 0);
        Assert.Equal(1000, tabelKontoplan.getValue(salg, "Kontonummer", -1));
    }

    [Fact]
    public void TabelDataSaveThenLoadGivesBackEveryValue()
    {
        Db.Create();
        tabelData.Load();
        Assert.Equal("INTERNATIONAL", tabelData.Bank);
        tabelData.Firmanavn = "Lannonia ApS";
        tabelData.Mailport = 587;
        tabelData.TilgodeOverKr = 75.5m;
        tabelData.Bit.setBit("ReturAltid", false);
        tabelData.save();
        tabelData.save();
        // The values are cleared, so the asserts below can only pass if Load reads them back from
        // the database.
        tabelData.Firmanavn = "";
        tabelData.Mailport = 0;
        tabelData.TilgodeOverKr = 0;
        tabelData.Load();
        Assert.Equal("Lannonia ApS", tabelData.Firmanavn);
        Assert.Equal(587, tabelData.Mailport);
        Assert.Equal(75.5m, tabelData.TilgodeOverKr);
        Assert.False(tabelData.Bit.getBit("ReturAltid"));
        // Setting one bit leaves the other bits as they were.
        Assert.True(tabelData.Bit.getBit("gotoMenuAfterPos"));
        // Saving twice updates the rows instead of adding new ones.
        var rows = new StorageTable("tabelData", "dataID", 0);
        rows.Select(SQLType.standard, "Name", "Name='Firmanavn'");
        Assert.Equal(1, rows.RowCount);
    }

    [Fact]
    public void ATillsOwnSettingLeavesTheSharedRowToTheOtherTills()
    {
        Db.Create();
        // The login's own ID is kept, to switch to another till and back.
        int own = tabelLogin.loginID;
        tabelData.Load();
        string shared = tabelData.Payment;
        tabelData.Payment = "Kontant@10";
        tabelData.save();
        // A till with no row of its own reads the shared value, not the one saved by login own.
        tabelLogin.loginID = own + 1;
        tabelData.Load();
        Assert.Equal(shared, tabelData.Payment);
        tabelLogin.loginID = own;
        tabelData.Load();
        Assert.Equal("Kontant@10", tabelData.Payment);
    }

    [Fact]
    public void ASellersNameLookupLeavesTheLoggedInSellerToSave()
    {
        Db.Create();
        var DT = new StorageTable("tabelBruger", "brugerID");
        var DW = new StorageDataWorker();
        DW.activeRow.setString("Bruger", "2");
        DW.activeRow.setString("Navn", "Bo");
        DT.Commit(DW);
        Assert.True(tabelBruger.User.Find("1", false));
        // Looking up another seller's name must not replace the seller loaded by Find.
        Assert.Equal("Bo", tabelBruger.User.BrugerNavn(DW.activeRow.getInt("brugerID")));
        tabelBruger.User.LockUser();
        Assert.True(DT.Select(SQLType.standard, "brugerID", ""));
        // Two rows: LockUser updated an existing row instead of adding one.
        Assert.Equal(2, DT.RowCount);
        Assert.True(tabelBruger.User.Find("1", false));
        // The lock landed on user 1, the one found, not on Bo.
        Assert.True(tabelBruger.User.Bit.getBit("InUse"));
    }

    [Fact]
    public void LocksHeldElsewhereOrMissingNeitherLetTwoInNorHang()
    {
        Db.Create();
        var DT = new StorageTable("tabelData", "dataID");
        DT.SQLDirectClear();
        // Login 99 holds the scan lock, and the number rows are removed.
        DT.SQLDirectAdd("INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('ABC', 0, 'LOCKSCAN', '99');");
        DT.SQLDirectAdd("DELETE FROM tabelNumbers;");
        Assert.True(DT.SQLDirectExecute());
        // Another login holds the scan lock: no second lock row is made for this one.
        tabelOptael.Add("Kladde", "1234", 1, "");
        Assert.True(DT.Select(SQLType.standard, "Data", "Name='LOCKSCAN'"));
        Assert.Equal(1, DT.RowCount);
        // With no number row, the forced try fails too and the number is 0 instead of a hang.
        var number = Task.Run(() => tabelNumbers.getBilag());
        Assert.True(number.Wait(60000));
        Assert.Equal(0, number.Result);
    }

    [Fact]
    public void NumbersCountUpAndAreSet()
    {
        Db.Create();
        // A fresh database starts the voucher numbers at 1000000, and each call counts one up.
        Assert.Equal(1000000, tabelNumbers.getBilag());
        Assert.Equal(1000001, tabelNumbers.getBilag());
        tabelNumbers.setField("Gavekort", 4242);
        Assert.Equal(4242, tabelNumbers.getField("Gavekort"));
    }

    [Fact]
    public void KassesalgAddStoresASale()
    {
        Db.Create();
        // In a culture whose time separator is a dot, the time is still written with colons.
        var culture = (System.Globalization.CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
        culture.DateTimeFormat.TimeSeparator = ".";
        Thread.CurrentThread.CurrentCulture = culture;
        tabelKassesalg.Add(tabelLogin.loginID, 1, 0, new DateTime(2026, 3, 14, 10, 30, 0), 1042, 99.5m, 100m, "Q1042", true, 1);
        var DT = new StorageTable("tabelKassesalg", "kassesalgID");
        var DW = new StorageDataWorker();
        Assert.True(DT.Select(SQLType.standard, "*", "Bilag=1042") && DT.findNextRow(DW));
        Assert.Equal(99.5m, DW.activeRow.getDecimal("Belob"));
        Assert.Equal(new DateTime(2026, 3, 14, 10, 30, 0), DW.activeRow.getDateTime("Dato"));
        // The column holds an int, yet it still reads back as text.
        Assert.Equal("1042", DW.activeRow.getString("Bilag"));
        Assert.Equal(fieldTypes.intType, DW.activeRow.getFieldType("Bilag"));
    }

    [Fact]
    public void CommitInsertsThenUpdatesAndDeleteRemoves()
    {
        Db.Create();
        var DT = new StorageTable("tabelKontakter", "kontaktID");
        var DW = new StorageDataWorker();
        DW.activeRow.setString("Kontaktnavn", "Ny kunde");
        DW.activeRow.setInt("Leverandor", 0);
        Assert.True(DT.Commit(DW));
        int id = DW.activeRow.getInt("kontaktID");
        // The first Commit inserts the row and writes the new key into it. The key is above 1
        // because the standard contact already holds ID 1.
        Assert.True(id > 1);
        DW.activeRow.setString("Navn", "Hansen");
        // With the key now set, this Commit updates the same row instead of adding one.
        Assert.True(DT.Commit(DW));
        Assert.Equal("Hansen", new tabelKontakter().load(id, "Navn"));
        Assert.Equal("Ny kunde", new tabelKontakter().load(id, "Kontaktnavn"));
        Assert.True(DT.Delete(DW));
        // A deleted row reads as an empty string.
        Assert.Equal("", new tabelKontakter().load(id, "Navn"));
    }

    [Fact]
    public void BuilderSelectsTheSumsOfADay()
    {
        Db.Create();
        var DT = new StorageTable("tabelFinans", "finansID");
        // On the 14th, konto 1 sums to -100 + -50 = -150 and konto 3 to 20. The row on the 15th
        // falls outside the day.
        foreach (var (konto, belob, day) in new[] { (1, -100m, 14), (1, -50m, 14), (3, 20m, 14), (1, -999m, 15) })
        {
            var DW = new StorageDataWorker();
            DW.activeRow.setInt("loginID", 7);
            DW.activeRow.setInt("kontoID", konto);
            DW.activeRow.setInt("postType", 0);
            DW.activeRow.setDateTime("Dato", new DateTime(2026, 3, day, 12, 0, 0));
            DW.activeRow.setDecimal("Belob", belob);
            DT.Commit(DW);
        }
        var builder = new StorageSQLBuilder().SELECT(new[] { "tabelFinans.kontoID", "SUM(tabelFinans.Belob) AS Total", "tabelKontoplan.Kontonummer" })
            .FROM("tabelFinans").INNERJOIN("tabelKontoplan", "tabelFinans.kontoID=tabelKontoplan.kontoID")
            .WHERE(StorageSQLBuilder.AND.Add(StorageSQLBuilder.IS("tabelFinans.loginID", StorageSQLBuilder.SQLCompareTypes.Equal, 7))
                .Add(StorageSQLBuilder.IS("tabelFinans.Dato", StorageSQLBuilder.SQLCompareTypes.GreaterEqual, new DateTime(2026, 3, 14)))
                .Add(StorageSQLBuilder.IS("tabelFinans.Dato", StorageSQLBuilder.SQLCompareTypes.LesserEqual, new DateTime(2026, 3, 14, 23, 59, 59))))
            .GROUP_BY(new[] { "tabelFinans.kontoID", "tabelKontoplan.Kontonummer" }).ORDER_BY(new[] { "tabelKontoplan.Kontonummer" });
        var result = new StorageTable("tabelFinans", "finansID");
        Assert.True(result.Select(builder));
        var R = new StorageDataWorker();
        Assert.True(result.findNextRow(R));
        // Ordered by Kontonummer, konto 1 (number 1000) comes first.
        Assert.Equal("1000", R.activeRow.getString("Kontonummer"));
        Assert.Equal(-150m, R.activeRow.getDecimal("Total"));
        Assert.True(result.findNextRow(R));
        Assert.Equal(20m, R.activeRow.getDecimal("Total"));
        Assert.False(result.findNextRow(R));
    }

    [Fact]
    public void StorageDataSortsFiltersAndFindsInBothDirections()
    {
        var DT = new StorageTable("", "id");
        foreach (var (navn, antal) in new[] { ("b", 3), ("A", 1), ("c", 2), ("a", 5) })
        {
            var DW = new StorageDataWorker(DT.GlobalCache);
            DW.activeRow.setString("Navn", navn);
            DW.activeRow.setInt("Antal", antal);
            DT.Commit(DW);
        }
        // true sorts descending: 5, 3, 2, 1.
        DT.Sort("Antal", true);
        var W = new StorageDataWorker();
        var order = new List<int>();
        while (DT.findNextRow(W)) order.Add(W.activeRow.getInt("Antal"));
        Assert.Equal(new[] { 5, 3, 2, 1 }, order);
        // A text filter ignores case; going back from the end finds the same rows in reverse.
        var F = new StorageDataWorker();
        // "a" matches both "a" (5) and "A" (1) in sorted order. "b" and "c" do not match.
        var filter = new StorageFilter("a");
        filter.Add("Navn", fieldTypes.stringType);
        F.filter.Add(filter);
        Assert.True(DT.findNextRow(F));
        Assert.Equal(5, F.activeRow.getInt("Antal"));
        Assert.True(DT.findNextRow(F));
        Assert.Equal(1, F.activeRow.getInt("Antal"));
        Assert.False(DT.findNextRow(F));
        // A pointer at RowCount is past the last row, so the search back starts at the end.
        F.RowPointer = DT.RowCount;
        Assert.True(DT.findPreviousRow(F));
        Assert.Equal(1, F.activeRow.getInt("Antal"));
        // Going back, a row with an empty name is tested against the filter too.
        var E = new StorageDataWorker(DT.GlobalCache);
        E.activeRow.setInt("Antal", 9);
        DT.Commit(E);
        F.RowPointer = DT.RowCount;
        Assert.True(DT.findPreviousRow(F));
        Assert.Equal(1, F.activeRow.getInt("Antal"));
        // A number filter compares by value, and two fields match "^a^b".
        var N = new StorageDataWorker();
        var number = new StorageFilter("02");
        number.Add("Antal", fieldTypes.intType);
        N.filter.Add(number);
        Assert.True(DT.findNextRow(N));
        Assert.Equal("c", N.activeRow.getString("Navn"));
        var T = new StorageDataWorker();
        // The parts after each "^" go to the fields in the order they were added: "b" to Navn, "3"
        // to Antal.
        var two = new StorageFilter("^b^3");
        two.Add("Navn", fieldTypes.stringType);
        two.Add("Antal", fieldTypes.intType);
        T.filter.Add(two);
        Assert.True(DT.findNextRow(T));
        Assert.Equal("b", T.activeRow.getString("Navn"));
    }

    [Fact]
    public void TextIsReadForMobileNumbersAndVoucherCodes()
    {
        // The +45 prefix and the spaces are dropped: "+45 12 34 56 78" gives "12345678".
        Assert.Equal("12345678", modUtils.FindMobilNummerIBesked("Ring på +45 12 34 56 78 i dag"));
        BevisTyper type = BevisTyper.Gavekort;
        int number = 0;
        decimal value = 0;
        string BC = "";
        // A length digit that reaches past the end of the code is no voucher.
        Assert.False(modUtils.testForBevis("AB1V91234", ref type, ref number, ref value, ref BC));
    }

    [Fact]
    public void RowGettersConvertBetweenStoredTypes()
    {
        var row = new StorageRow();
        row.setString("Data", modUtils.decimalToString(12.5m));
        row.setString("Tal", "42");
        row.setInt("Bilag", 1042);
        Assert.Equal(12.5m, row.getDecimal("Data"));
        Assert.Equal(42, row.getInt("Tal"));
        Assert.Equal("1042", row.getString("Bilag"));
        Assert.Equal(1042m, row.getDecimal("Bilag"));
        // A field the row lacks reads as "" or 0 instead of throwing.
        Assert.Equal("", row.getString("Mangler"));
        Assert.Equal(0, row.getInt("Mangler"));
        // A row with no value for its key field counts as new.
        Assert.True(row.IsNew("id"));
        // The named fields are left out. The rest come in the order they were set.
        Assert.Equal(new List<string> { "Data", "Tal" }, row.GetFieldList("Bilag", "Mangler", false));
    }
}

public class LannoniaBackupTests
{
    [Fact]
    public void BackupOfATableIsReadIntoAFreshDatabase()
    {
        Db.Create();
        var DW = new StorageDataWorker();
        // The ampersand and the apostrophe check that the text is quoted on the way out and back
        // in.
        DW.activeRow.setString("Kontaktnavn", "Hansen & Co's");
        new StorageTable("tabelKontakter", "kontaktID").Commit(DW);
        string file = Path.Combine(Helpers.TempDir(), "backup.sql");
        // With no answers given, any dialog the backup shows gets its first button pressed.
        using (new Answers())
            Assert.True(new modStorageDriverMSSQL().Backup("tabelKontakter", file));

        // A new empty folder. Below, only the database and tables are made, with no standard rows,
        // so row 1 can only come from the backup.
        Db.Point();
        using (new Answers())
        {
            modSQL.SQL_Database(null);
            modSQL.SQL_Create(null);
        }
        // The file dialog is answered with the backup file, then the path question with OK.
        using (Helpers.AnswerDialog("Vælg en SQL fil", dialog =>
        {
            // The visible editable combo box is the file name box.
            Helpers.All(dialog).OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            Helpers.All(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }))
        using (new Answers())
            modSQL.SQL_Read(null);
        Assert.Equal("Hansen & Co's", new tabelKontakter().load(DW.activeRow.getInt("kontaktID"), "Kontaktnavn"));
        Assert.Equal("Lannonia", new tabelKontakter().load(1, "Kontaktnavn"));
    }

    [Fact]
    public void DecimalAndFloatColumnsAreReadAndBackedUpWithTheirNulls()
    {
        Db.Create();
        var DT = new StorageTable("tabelKontakter", "kontaktID");
        DT.SQLDirectClear();
        DT.SQLDirectAdd("ALTER TABLE tabelKontakter ADD Saldo decimal(10,2) NULL;");
        DT.SQLDirectAdd("ALTER TABLE tabelKontakter ADD Bonus float NULL;");
        DT.SQLDirectAdd("UPDATE tabelKontakter SET Saldo=7.25, Bonus=12.5;");
        Assert.True(DT.SQLDirectExecute(), modStorageDriver.ErrorMSG);
        var DW = new StorageDataWorker();
        DW.activeRow.setString("Kontaktnavn", "Uden bonus");
        // This row is added after the UPDATE, so its Saldo and Bonus stay NULL.
        DT.Commit(DW);
        Assert.True(DT.Select(SQLType.standard, "Kontaktnavn, Saldo, Navn", "", "kontaktID"));
        var R = new StorageDataWorker();
        Assert.True(DT.findNextRow(R));
        Assert.Equal(7.25m, R.activeRow.getDecimal("Saldo"));
        // The standard contact comes first by kontaktID.
        Assert.Equal("Lannonia Aps", R.activeRow.getString("Navn"));
        // The backup's statements put both rows back, the float value and the NULLs with them.
        string file = Path.Combine(Helpers.TempDir(), "backup.sql");
        using (new Answers())
            Assert.True(new modStorageDriverMSSQL().Backup("tabelKontakter", file));
        DT.SQLDirectClear();
        DT.SQLDirectAdd("DELETE FROM tabelKontakter;");
        foreach (string line in File.ReadAllLines(file, System.Text.Encoding.GetEncoding(28591)))
            DT.SQLDirectAdd(line.Substring(1));
        Assert.True(DT.SQLDirectExecute());
        Assert.True(DT.Select(SQLType.standard, "Kontaktnavn, Bonus", "", "kontaktID"));
        Assert.True(DT.findNextRow(R = new StorageDataWorker()));
        Assert.Equal(12.5m, R.activeRow.getDecimal("Bonus"));
        Assert.True(DT.findNextRow(R));
        Assert.Equal("Uden bonus", R.activeRow.getString("Kontaktnavn"));
    }
}
