/*
 * Keeps program-wide settings in static fields and moves them to and from a name/value table whose
 * rows carry Name, Data and Selection. Selection 0 is shared by all tills, and Selection equal to
 * tabelLogin.loginID belongs to the current till. Load fills the fields, then derives showID and
 * the department list. getAfdeling and getAfdelingsByttedage read that list, so they give useful
 * results only after PrepareAfdelinger has run. save writes the settings back one row at a time
 * through the SaveData overloads, choosing a shared or a till row for each setting.
 */
using System;

namespace Lannonia;

internal class tabelData
{
    /// <summary>
    /// Read from the Version row by Load; save does not write it back.
    /// </summary>
    public static int Version = 1;

    public static int AntalLicenser = 0;

    public static int AntalSelfCheckOutLicenser = 0;

    public static string SelfKode = "123";

    /// <summary>
    /// Load first gives it a random value from 1000000 to 8999999 and replaces it when a LOGINID
    /// row exists. save stores it as a till row, so once saved the random value is kept on later
    /// loads.
    /// </summary>
    public static int LoginIdentifikation = 0;

    public static string BonBund = "";

    public static string TilgodeBund = "";

    public static string Payment = "";

    /// <summary>
    /// Load sets it to the marker "^^" before reading rows; if no showID row replaces the marker,
    /// it falls back to BusinessCode.
    /// </summary>
    public static string showID = "";

    /// <summary>
    /// These defaults apply only until Load finds TilgodeOverKr and ReturOver rows; both are stored
    /// as shared rows through the decimal SaveData overload.
    /// </summary>
    public static decimal TilgodeOverKr = new decimal(50);

    public static decimal ReturOver = new decimal(10);

    /// <summary>
    /// Placeholder until Load replaces it with the six named flags; its Bits value is stored per
    /// till under the name Options.
    /// </summary>
    public static BitHandler Bit = new BitHandler(0, new string[1] { "" }, "0");

    /// <summary>
    /// Mail settings are all stored as shared rows; Mailport goes through the int overload and is
    /// read back with getInt.
    /// </summary>
    public static string Mailserver = "";

    public static int Mailport = 0;

    public static string MailBruger = "";

    public static string MailKodeord = "";

    public static string Mailfrom = "";

    public static string MailBon = "";

    public static string FakturaModtager = "";

    public static string MailFaktura = "";

    /// <summary>
    /// SMSsender and SMSSkabelon are stored per till, while SMSUser and SMSPwd are stored as shared
    /// rows.
    /// </summary>
    public static string SMSsender = "";

    public static string SMSUser = "";

    public static string SMSPwd = "";

    public static string SMSSkabelon = "";

    public static string Licens = "";

    /// <summary>
    /// Neither Load nor save sets this; Load only copies it into showID as a fallback.
    /// </summary>
    public static string BusinessCode = "";

    public static string Firmanavn = "";

    /// <summary>
    /// Flat list of department triples: id, name, and a number read by getAfdelingsByttedage, as
    /// split from _AfdelingsData. The start value holds two entries and no complete triple.
    /// </summary>
    public static string[] _Afdeling = new string[2] { "0", "" };

    /// <summary>
    /// Caret-separated source of _Afdeling, loaded from and saved to the shared Afdeling row; when
    /// it is empty, PrepareAfdelinger builds a single department.
    /// </summary>
    public static string _AfdelingsData = "";

    /// <summary>
    /// Number of complete triples, set by PrepareAfdelinger through integer division.
    /// </summary>
    public static int AfdelingCount = 1;

    public static string Adresse = "";

    public static string Adresse2 = "";

    public static string Postnummer = "";

    public static string By = "";

    public static string CVR = "";

    public static string Telefon = "";

    public static string Mail = "";

    public static string RegKonto = "";

    /// <summary>
    /// eJournal and eDepartment are stored per till; eAccessToken and eYear are stored as shared
    /// rows.
    /// </summary>
    public static string eAccessToken = "";

    public static string eYear = "";

    public static string eJournal = "";

    public static string eDepartment = "";

    /// <summary>
    /// These four are stored as shared rows, while deAuto below is stored per till.
    /// </summary>
    public static string dClientID = "";

    public static string dSecret = "";

    public static string dFirmaID = "";

    public static string dAPI = "";

    public static int deAuto = 0;

    /// <summary>
    /// Account numbers stay 0 until Load finds a row of the same name; all are saved as shared
    /// rows.
    /// </summary>
    public static int Forudbetalingkonto = 0;

    public static int Gavekortkonto = 0;

    public static int Tilgodebeviskonto = 0;

    public static int Butikskonto = 0;

    public static int Andenkonto = 0;

    public static int Diffkonto = 0;

    public static int Gebyrkonto = 0;

    public static int GebyrkontoUMoms = 0;

    public static int Udlaegskonto = 0;

    /// <summary>
    /// Bank names and terminals are stored as text, and the matching Bankkonto and Pengeskabkonto
    /// numbers as ints; all of them are shared rows.
    /// </summary>
    public static string Bank = "";

    public static string Bank1 = "";

    public static string Bank2 = "";

    public static string Bank3 = "";

    public static int Pengeskabkonto = 0;

    public static int Bankkonto = 0;

    public static int Bankkonto1 = 0;

    public static int Bankkonto2 = 0;

    public static int Bankkonto3 = 0;

    public static string BankTerminal1 = "";

    public static string BankTerminal2 = "";

    public static string BankTerminal3 = "";

    /// <summary>
    /// FTP settings are all shared rows; FTPUndlad alone is an int.
    /// </summary>
    public static string FTPServer = "";

    public static string FTPBruger = "";

    public static string FTPKodeord = "";

    public static string FTPAfdeling = "";

    public static string FTPFrekvens = "";

    public static string FTPFra = "";

    public static string FTPTil = "";

    public static int FTPUndlad = 0;

    /// <summary>
    /// Rows are keyed by dataID, but settings are located by Name and Selection rather than by that
    /// key.
    /// </summary>
    private static StorageTable DT = new StorageTable("tabelData", "dataID", 0);

    /// <summary>
    /// Single worker used by Load and by every SaveData call; each of them reads or fills its
    /// activeRow.
    /// </summary>
    private static StorageDataWorker DW = new StorageDataWorker(null);

    /// <summary>
    /// Turns _AfdelingsData into the _Afdeling triples and counts them. Example:
    /// "0^Shop^30^1^Outlet^14" splits into six entries, so AfdelingCount is 2. A trailing partial
    /// triple is split but not counted.
    /// </summary>
    public static void PrepareAfdelinger()
    {
        // With no stored data, a single department 0 is built from Firmanavn with 30 as its
        // number. The same text is written back to _AfdelingsData so that save persists it.
        if (_AfdelingsData == "")
        {
            _Afdeling = new string[3] { "0", Firmanavn, "30" };
            _AfdelingsData = "0^" + Firmanavn + "^30";
        }
        else
        {
            _Afdeling = _AfdelingsData.Split("^");
        }
        AfdelingCount = _Afdeling.Length / 3;
    }

    /// <summary>
    /// Scans the id at every third entry and returns the name of the first triple whose id equals a
    /// and whose name is not empty; otherwise it returns Firmanavn. With the example above,
    /// getAfdeling(1) gives "Outlet" and getAfdeling(7) gives Firmanavn. int.Parse throws on an id
    /// that is not a whole number.
    /// </summary>
    public static string getAfdeling(int a)
    {
        for (int i = 0; i < _Afdeling.Length; i += 3)
        {
            if (a == int.Parse(_Afdeling[i]) && _Afdeling[i + 1] != "")
            {
                return _Afdeling[i + 1];

            }
        }
        return Firmanavn;
    }

    /// <summary>
    /// Uses the same match as getAfdeling but returns the third entry parsed as int, or 30 when no
    /// triple matches; with the example above, getAfdelingsByttedage(1) gives 14. A triple with an
    /// empty name is skipped, so its number is never returned.
    /// </summary>
    public static int getAfdelingsByttedage(int a)
    {
        for (int i = 0; i < _Afdeling.Length; i += 3)
        {
            if (a == int.Parse(_Afdeling[i]) && _Afdeling[i + 1] != "")
            {
                return int.Parse(_Afdeling[i + 2]);
            }
        }
        return 30;
    }

    /// <summary>
    /// Resets a few fields, then reads shared rows (Selection=0) and the rows for this till
    /// (Selection=loginID). When the same Name exists in both, the till's row wins, as the rows are
    /// read in order of Selection.
    /// </summary>
    public static void Load()
    {
        // The marker survives only when no showID row is found; it is checked after the loop.
        showID = "^^";
        // Defaults for the flags, used when no Options row exists.
        Bit = new BitHandler(0, new string[6] { "gotoMenuAfterPos", "ReturnGotoPos", "CutEfterTilgode", "ReturAltid", "TilgodeFjern", "ReturvTilgode" }, "111101");
        // Kept only when no LOGINID row is read.
        LoginIdentifikation = new Random().Next(1000000, 9000000);
        DW.Start(null);
        // tabelLogin.loginID must be set before this call. When the select fails, no rows are read
        // and only showID is set, in the else branch.
        if (DT.Select(SQLType.standard, "*", "Selection=0 OR Selection=" + tabelLogin.loginID.ToString("0"), "Selection", ""))
        {
            while (DT.findNextRow(DW))
            {
                // Each row is matched against fixed Name strings, and names not listed are
                // ignored. The strings must match those used in save, which differ from the field
                // names in places, such as ByNavn for By and Afdeling for _AfdelingsData.
                string text = DW.activeRow.getString("Name");
                if (text == "Version")
                {
                    Version = DW.activeRow.getInt("Data");
                }

                if (text == "LOGINID")
                {
                    LoginIdentifikation = DW.activeRow.getInt("Data");
                }

                if (text == "BonBund")
                {
                    BonBund = DW.activeRow.getString("Data");
                }

                if (text == "SelfKode")
                {
                    SelfKode = DW.activeRow.getString("Data");
                }

                if (text == "TilgodeBund")
                {
                    TilgodeBund = DW.activeRow.getString("Data");
                }

                if (text == "showID")
                {
                    showID = DW.activeRow.getString("Data");
                }

                if (text == "TilgodeOverKr")
                {
                    TilgodeOverKr = DW.activeRow.getDecimal("Data");
                }

                if (text == "ReturOver")
                {
                    ReturOver = DW.activeRow.getDecimal("Data");
                }

                if (text == "Payment")
                {
                    Payment = DW.activeRow.getString("Data");
                }

                if (text == "MailServer")
                {
                    Mailserver = DW.activeRow.getString("Data");
                }

                if (text == "MailPort")
                {
                    Mailport = DW.activeRow.getInt("Data");
                }

                if (text == "MailBruger")
                {
                    MailBruger = DW.activeRow.getString("Data");
                }

                if (text == "MailKodeord")
                {
                    MailKodeord = DW.activeRow.getString("Data");
                }

                if (text == "MailFrom")
                {
                    Mailfrom = DW.activeRow.getString("Data");
                }

                if (text == "MailBon")
                {
                    MailBon = DW.activeRow.getString("Data");
                }

                if (text == "FakturaModtager")
                {
                    FakturaModtager = DW.activeRow.getString("Data");
                }

                if (text == "MailFaktura")
                {
                    MailFaktura = DW.activeRow.getString("Data");
                }

                if (text == "SMSsender")
                {
                    SMSsender = DW.activeRow.getString("Data");
                }

                if (text == "SMSUser")
                {
                    SMSUser = DW.activeRow.getString("Data");
                }

                if (text == "SMSPwd")
                {
                    SMSPwd = DW.activeRow.getString("Data");
                }

                if (text == "SMSSkabelon")
                {
                    SMSSkabelon = DW.activeRow.getString("Data");
                }

                if (text == "Licens")
                {
                    Licens = DW.activeRow.getString("Data");
                }

                if (text == "Firmanavn")
                {
                    Firmanavn = DW.activeRow.getString("Data");
                }

                if (text == "Adresse")
                {
                    Adresse = DW.activeRow.getString("Data");
                }

                if (text == "Adresse2")
                {
                    Adresse2 = DW.activeRow.getString("Data");
                }

                if (text == "Postnummer")
                {
                    Postnummer = DW.activeRow.getString("Data");
                }

                if (text == "ByNavn")
                {
                    By = DW.activeRow.getString("Data");
                }

                if (text == "CVR")
                {
                    CVR = DW.activeRow.getString("Data");
                }

                if (text == "Telefon")
                {
                    Telefon = DW.activeRow.getString("Data");
                }

                if (text == "Mail")
                {
                    Mail = DW.activeRow.getString("Data");
                }

                if (text == "Regkonto")
                {
                    RegKonto = DW.activeRow.getString("Data");
                }

                if (text == "eAccessToken")
                {
                    eAccessToken = DW.activeRow.getString("Data");
                }

                if (text == "eYear")
                {
                    eYear = DW.activeRow.getString("Data");
                }

                if (text == "eJournal")
                {
                    eJournal = DW.activeRow.getString("Data");
                }

                if (text == "eDepartment")
                {
                    eDepartment = DW.activeRow.getString("Data");
                }

                if (text == "dClientID")
                {
                    dClientID = DW.activeRow.getString("Data");
                }

                if (text == "dSecret")
                {
                    dSecret = DW.activeRow.getString("Data");
                }

                if (text == "dFirmaID")
                {
                    dFirmaID = DW.activeRow.getString("Data");
                }

                if (text == "dAPI")
                {
                    dAPI = DW.activeRow.getString("Data");
                }

                if (text == "deAuto")
                {
                    deAuto = DW.activeRow.getInt("Data");
                }

                if (text == "Afdeling")
                {
                    // Only the raw text is kept here; it is split after the loop.
                    _AfdelingsData = DW.activeRow.getString("Data");
                }

                if (text == "Forudbetalingkonto")
                {
                    Forudbetalingkonto = DW.activeRow.getInt("Data");
                }

                if (text == "Gavekortkonto")
                {
                    Gavekortkonto = DW.activeRow.getInt("Data");
                }

                if (text == "Tilgodebeviskonto")
                {
                    Tilgodebeviskonto = DW.activeRow.getInt("Data");
                }

                if (text == "Butikskonto")
                {
                    Butikskonto = DW.activeRow.getInt("Data");
                }

                if (text == "Andenkonto")
                {
                    Andenkonto = DW.activeRow.getInt("Data");
                }

                if (text == "Diffkonto")
                {
                    Diffkonto = DW.activeRow.getInt("Data");
                }

                if (text == "Gebyrkonto")
                {
                    Gebyrkonto = DW.activeRow.getInt("Data");
                }

                if (text == "GebyrkontoUMoms")
                {
                    GebyrkontoUMoms = DW.activeRow.getInt("Data");
                }

                if (text == "Udlaegskonto")
                {
                    Udlaegskonto = DW.activeRow.getInt("Data");
                }

                if (text == "Bank")
                {
                    Bank = DW.activeRow.getString("Data");
                }

                if (text == "Bank1")
                {
                    Bank1 = DW.activeRow.getString("Data");
                }

                if (text == "Bank2")
                {
                    Bank2 = DW.activeRow.getString("Data");
                }

                if (text == "Bank3")
                {
                    Bank3 = DW.activeRow.getString("Data");
                }

                if (text == "Pengeskabkonto")
                {
                    Pengeskabkonto = DW.activeRow.getInt("Data");
                }

                if (text == "Bankkonto")
                {
                    Bankkonto = DW.activeRow.getInt("Data");
                }

                if (text == "Bankkonto1")
                {
                    Bankkonto1 = DW.activeRow.getInt("Data");
                }

                if (text == "Bankkonto2")
                {
                    Bankkonto2 = DW.activeRow.getInt("Data");
                }

                if (text == "Bankkonto3")
                {
                    Bankkonto3 = DW.activeRow.getInt("Data");
                }

                if (text == "BankTerminal1")
                {
                    BankTerminal1 = DW.activeRow.getString("Data");
                }

                if (text == "BankTerminal2")
                {
                    BankTerminal2 = DW.activeRow.getString("Data");
                }

                if (text == "BankTerminal3")
                {
                    BankTerminal3 = DW.activeRow.getString("Data");
                }

                if (text == "FTPServer")
                {
                    FTPServer = DW.activeRow.getString("Data");
                }

                if (text == "FTPBruger")
                {
                    FTPBruger = DW.activeRow.getString("Data");
                }

                if (text == "FTPKodeord")
                {
                    FTPKodeord = DW.activeRow.getString("Data");
                }

                if (text == "FTPAfdeling")
                {
                    FTPAfdeling = DW.activeRow.getString("Data");
                }

                if (text == "FTPFrekvens")
                {
                    FTPFrekvens = DW.activeRow.getString("Data");
                }

                if (text == "FTPFra")
                {
                    FTPFra = DW.activeRow.getString("Data");
                }

                if (text == "FTPTil")
                {
                    FTPTil = DW.activeRow.getString("Data");
                }

                if (text == "FTPUndlad")
                {
                    FTPUndlad = DW.activeRow.getInt("Data");
                }

                if (text == "Options")
                {
                    // The stored integer is passed in place of 0, with the same flag names and
                    // default string.
                    Bit = new BitHandler(DW.activeRow.getInt("Data"), new string[6] { "gotoMenuAfterPos", "ReturnGotoPos", "CutEfterTilgode", "ReturAltid", "TilgodeFjern", "ReturvTilgode" }, "111101");
                }
            }

            // Falls back to BusinessCode. Once save has written showID, later loads find the row
            // and skip this step.
            if (showID == "^^")
            {
                showID = BusinessCode;
            }

            // Runs after the loop so that Firmanavn and _AfdelingsData hold their final values,
            // whatever order the rows came in.
            PrepareAfdelinger();
        }
        else
        {
            // PrepareAfdelinger is not called here, so _Afdeling and AfdelingCount keep whatever
            // they held before.
            showID = BusinessCode;
        }
    }

    /// <summary>
    /// Writes one setting as text into the row for Field. local picks Selection tabelLogin.loginID
    /// (for example 4) instead of 0, the row shared by all tills.
    /// </summary>
    private static void SaveData(string Field, string Value, bool local = true)
    {
        // The lookup is by Name and Selection, so a shared row and a till row with the same Name
        // stay apart.
        DT.findRow(DW, "Name", Field, "Selection", (local ? tabelLogin.loginID : 0).ToString("0"));
        // Selection and Name are set again along with Data, so the committed row carries both
        // lookup columns whatever findRow left in activeRow.
        DW.activeRow.setInt("Selection", local ? tabelLogin.loginID : 0);
        DW.activeRow.setString("Name", Field);
        DW.activeRow.setString("Data", Value);
        DT.Commit(DW);
    }

    /// <summary>
    /// Int settings are stored as whole-number text, so 587 becomes "587", and Load reads them back
    /// with getInt.
    /// </summary>
    private static void SaveData(string Field, int Value, bool local = true)
    {
        DT.findRow(DW, "Name", Field, "Selection", (local ? tabelLogin.loginID : 0).ToString("0"));
        DW.activeRow.setInt("Selection", local ? tabelLogin.loginID : 0);
        DW.activeRow.setString("Name", Field);
        DW.activeRow.setString("Data", Value.ToString("0"));
        DT.Commit(DW);
    }

    /// <summary>
    /// Decimal settings are converted with modUtils.decimalToString, and Load reads them back with
    /// getDecimal.
    /// </summary>
    private static void SaveData(string Field, decimal Value, bool local = true)
    {
        DT.findRow(DW, "Name", Field, "Selection", (local ? tabelLogin.loginID : 0).ToString("0"));
        DW.activeRow.setInt("Selection", local ? tabelLogin.loginID : 0);
        DW.activeRow.setString("Name", Field);
        DW.activeRow.setString("Data", modUtils.decimalToString(Value));
        DT.Commit(DW);
    }

    /// <summary>
    /// Commits one row per setting, each separately. Nine settings are stored per till: LOGINID,
    /// showID, Payment, SMSsender, SMSSkabelon, eJournal, eDepartment, deAuto and Options. The rest
    /// go to shared rows with Selection 0. Version and BusinessCode are not written.
    /// </summary>
    public static void save()
    {
        SaveData("LOGINID", LoginIdentifikation);
        SaveData("BonBund", BonBund, local: false);
        SaveData("TilgodeBund", TilgodeBund, local: false);
        SaveData("SelfKode", SelfKode, local: false);
        SaveData("showID", showID);
        SaveData("TilgodeOverKr", TilgodeOverKr, local: false);
        SaveData("ReturOver", ReturOver, local: false);
        SaveData("Payment", Payment);
        SaveData("MailServer", Mailserver, local: false);
        SaveData("MailPort", Mailport, local: false);
        SaveData("MailBruger", MailBruger, local: false);
        SaveData("MailKodeord", MailKodeord, local: false);
        SaveData("MailFrom", Mailfrom, local: false);
        SaveData("MailBon", MailBon, local: false);
        SaveData("FakturaModtager", FakturaModtager, local: false);
        SaveData("MailFaktura", MailFaktura, local: false);
        SaveData("SMSsender", SMSsender);
        SaveData("SMSUser", SMSUser, local: false);
        SaveData("SMSPwd", SMSPwd, local: false);
        SaveData("SMSSkabelon", SMSSkabelon);
        SaveData("Firmanavn", Firmanavn, local: false);
        SaveData("Adresse", Adresse, local: false);
        SaveData("Adresse2", Adresse2, local: false);
        SaveData("Postnummer", Postnummer, local: false);
        SaveData("ByNavn", By, local: false);
        SaveData("CVR", CVR, local: false);
        SaveData("Telefon", Telefon, local: false);
        SaveData("Mail", Mail, local: false);
        SaveData("Regkonto", RegKonto, local: false);
        // After a Load, this holds the text built by PrepareAfdelinger when none was stored, so
        // the default department is saved too.
        SaveData("Afdeling", _AfdelingsData, local: false);
        SaveData("eAccessToken", eAccessToken, local: false);
        SaveData("eYear", eYear, local: false);
        SaveData("eJournal", eJournal);
        SaveData("eDepartment", eDepartment);
        SaveData("dClientID", dClientID, local: false);
        SaveData("dSecret", dSecret, local: false);
        SaveData("dFirmaID", dFirmaID, local: false);
        SaveData("dAPI", dAPI, local: false);
        SaveData("deAuto", deAuto);
        SaveData("Licens", Licens, local: false);
        SaveData("Forudbetalingkonto", Forudbetalingkonto, local: false);
        SaveData("Gavekortkonto", Gavekortkonto, local: false);
        SaveData("Tilgodebeviskonto", Tilgodebeviskonto, local: false);
        SaveData("Butikskonto", Butikskonto, local: false);
        SaveData("Andenkonto", Andenkonto, local: false);
        SaveData("Diffkonto", Diffkonto, local: false);
        SaveData("Gebyrkonto", Gebyrkonto, local: false);
        SaveData("GebyrkontoUMoms", GebyrkontoUMoms, local: false);
        SaveData("Udlaegskonto", Udlaegskonto, local: false);
        SaveData("Bank", Bank, local: false);
        SaveData("Bank1", Bank1, local: false);
        SaveData("Bank2", Bank2, local: false);
        SaveData("Bank3", Bank3, local: false);
        SaveData("Pengeskabkonto", Pengeskabkonto, local: false);
        SaveData("Bankkonto", Bankkonto, local: false);
        SaveData("Bankkonto1", Bankkonto1, local: false);
        SaveData("Bankkonto2", Bankkonto2, local: false);
        SaveData("Bankkonto3", Bankkonto3, local: false);
        SaveData("BankTerminal1", BankTerminal1, local: false);
        SaveData("BankTerminal2", BankTerminal2, local: false);
        SaveData("BankTerminal3", BankTerminal3, local: false);
        SaveData("FTPServer", FTPServer, local: false);
        SaveData("FTPBruger", FTPBruger, local: false);
        SaveData("FTPKodeord", FTPKodeord, local: false);
        SaveData("FTPAfdeling", FTPAfdeling, local: false);
        SaveData("FTPFrekvens", FTPFrekvens, local: false);
        SaveData("FTPFra", FTPFra, local: false);
        SaveData("FTPTil", FTPTil, local: false);
        SaveData("FTPUndlad", FTPUndlad, local: false);
        // Stored per till, so each till keeps its own flags.
        SaveData("Options", Bit.Bits);
    }
}
