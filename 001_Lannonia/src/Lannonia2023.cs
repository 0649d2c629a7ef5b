/*
 * Builds a batch of finance-voucher entries from ledger rows, posts it as one JSON document to the
 * accounting service's REST API and then uploads PDF attachments to the voucher it returns. The
 * static buffer EConomics_ECData carries the batch: EConomics_LoadParam,
 * EConomics_StartTransaktion, repeated EConomics_AddTransaktion calls and EConomics_EndTransaktion
 * must run in that order before EConomics_SEND_Ledger. FormFunc gives square or tagged buttons
 * hover and paint handlers. GlobalVars holds one shared globalVarData whose HTML color strings the
 * painting code reads on every repaint.
 */
using System.Data;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using System.Web;
using System.Windows.Forms;

namespace Lannonia
{
    /// <summary>
    /// Econimics tools
    /// </summary>
    class Economics
    {
        /// <summary>
        /// Opening template for the batch; #YEAR# is filled only in EConomics_EndTransaktion, so a
        /// year of 2024 gives "{ \"accountingYear\": { \"year\": \"2024\" }, ...".
        /// </summary>
        private static String EConomics_Head_Ledger = "{ \"accountingYear\": { \"year\": \"#YEAR#\" }, \"entries\": { \"financeVouchers\": [";
        /// <summary>
        /// One entry per account. #ACCOUNT# is left unquoted, so the value must be numeric.
        /// #COSTTYPE# becomes either a fragment ending in a comma or nothing, which keeps the JSON
        /// valid in both cases.
        /// </summary>
        private static String EConomics_Record_Ledger = "{ \"account\": { \"accountNumber\": #ACCOUNT# }, #COSTTYPE# \"vatAccount\": { \"vatCode\": \"#VAT#\" }, \"text\": \"#TEXT#\", \"amount\": #AMOUNT#, \"date\": \"#DATE#\", \"entryType\": \"financeVoucher\" }";
        /// <summary>
        /// Closes the financeVouchers array and the two objects opened by the head template.
        /// </summary>
        private static String EConomics_Tail_Ledger = "] } }";
        /// <summary>
        /// Batch buffer shared by every call on this class: cleared by StartTransaktion, grown by
        /// AddTransaktion, wrapped by EndTransaktion, then posted.
        /// </summary>
        private static String EConomics_ECData = "";

        /// <summary>
        /// Turns characters that would break a URL path segment into _n_ markers. "_" must be
        /// replaced first, or the underscores of markers added later would be escaped again. For
        /// example "2023/24" becomes "2023_6_24" and "A_B" becomes "A_8_B".
        /// </summary>
        public static string Eco_Decode(string input)
        {
            input = input.Replace("_", "_8_");
            input = input.Replace("&lt;", "_0_");
            input = input.Replace("&gt;", "_1_");
            input = input.Replace("*", "_2_");
            input = input.Replace("%", "_3_");
            input = input.Replace(":", "_4_");
            input = input.Replace("&amp;", "_5_");
            input = input.Replace("/", "_6_");
            input = input.Replace(@"\", "_7_");
            input = input.Replace(" ", "_9_");
            input = input.Replace("?", "_10_");
            input = input.Replace(".", "_11_");
            input = input.Replace("#", "_12_");
            input = input.Replace("+", "_13_");
            return input;
        }

        /// <summary>
        /// Token sent with every post; it is loaded by EConomics_LoadParam.
        /// </summary>
        private static string AgreementGrantToken = "";

        private static string ecoJournal = "";
        private static string ecoYear = "";
        private static String ecoAfdeling = "";
        /// <summary>
        /// URL templates whose #JOURNAL#, #YEAR# and #VOUCHER# markers are filled by
        /// EConomics_LoadURL.
        /// </summary>
        private static string Ledger_Post_Url = "https://restapi.e-conomic.com/journals/#JOURNAL#/vouchers";
        private static string Ledger_File_Url = "https://restapi.e-conomic.com/journals/#JOURNAL#/vouchers/#YEAR#-#VOUCHER#/attachment/file";

        /// <summary>
        /// Copies the connection settings from tabelData into the static fields before each
        /// transfer, so changed settings take effect on the next call.
        /// </summary>
        public static void EConomics_LoadParam()
        {
            AgreementGrantToken = tabelData.eAccessToken;
            ecoJournal = tabelData.eJournal;
            ecoYear = tabelData.eYear;
            // An empty year falls back to the current calendar year; in 2024 that gives "2024".
            if (ecoYear == "") ecoYear = DateTime.Now.Year.ToString();
            ecoAfdeling = tabelData.eDepartment;
            if (ecoAfdeling != "")
            {
                // A non-numeric department only shows a message. Loading continues, and
                // AddTransaktion still inserts tabelData.eDepartment as it stands.
                if (int.TryParse(ecoAfdeling, out _) == false)
                {
                    subformSvarBoks.Svar(null, "E-Conomics fejl: Afdeling er ikke et nummer");
                }
            }
        }

        private static void EConomics_StartTransaktion()
        {
            EConomics_ECData = "";
        }

        private static void EConomics_EndTransaktion()
        {
            // Wraps the comma-joined records in the head and tail, so it must run once after the
            // last AddTransaktion. A second call would wrap the batch twice.
            EConomics_ECData = EConomics_Head_Ledger.Replace("#YEAR#", ecoYear) + EConomics_ECData;
            EConomics_ECData = EConomics_ECData + EConomics_Tail_Ledger;
        }

        /// <summary>
        /// Fills a copy of the record template and appends it to the batch buffer.
        /// </summary>
        public static void EConomics_AddTransaktion(DateTime dato, string konto, string tekst, decimal belob, string vat)
        {
            string EConomics_ECTmp = EConomics_Record_Ledger;
            EConomics_ECTmp = EConomics_ECTmp.Replace("#ACCOUNT#", konto);
            // Account and VAT are put into the JSON template as they are; the text is escaped as a
            // JSON string, so a quote or backslash in the description stays text.
            EConomics_ECTmp = EConomics_ECTmp.Replace("#TEXT#", System.Text.Json.JsonEncodedText.Encode(tekst, System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping).ToString());
            EConomics_ECTmp = EConomics_ECTmp.Replace("#VAT#", vat);
            // "0.00" follows the current culture and can give a decimal comma, which the JSON
            // needs as a dot. For example 1234.5 gives "1234,50" and then "1234.50"; the format
            // has no group separators that could clash.
            EConomics_ECTmp = EConomics_ECTmp.Replace("#AMOUNT#", belob.ToString("0.00").Replace(",", "."));
            // ISO date with no time part, so every entry of a transfer carries the same day.
            EConomics_ECTmp = EConomics_ECTmp.Replace("#DATE#", dato.ToString("yyyy-MM-dd"));
            // The department is read from tabelData, not from ecoAfdeling, and inserted unquoted.
            // A value of "3" gives "\"departmentalDistribution\": {
            // \"departmentalDistributionNumber\": 3},".
            if (tabelData.eDepartment != "")
            {
                string distribution = "\"departmentalDistribution\": { \"departmentalDistributionNumber\": " + tabelData.eDepartment + "},";
                EConomics_ECTmp = EConomics_ECTmp.Replace("#COSTTYPE#", distribution);
            }
            else
            {
                EConomics_ECTmp = EConomics_ECTmp.Replace("#COSTTYPE#", "");
            }

            // Adds the separating comma only between records, never before the first.
            if (EConomics_ECData != "")
            {
                EConomics_ECData = EConomics_ECData + ", ";
            }

            EConomics_ECData = EConomics_ECData + EConomics_ECTmp;
        }

        /// <summary>
        /// Fills the URL markers with Eco_Decode-escaped values. The ledger URL has no #VOUCHER#,
        /// so the default empty voucher there has no effect.
        /// </summary>
        private static string EConomics_LoadURL(string url, string eVoucher = "")
        {
            url = url.Replace("#JOURNAL#", Eco_Decode(ecoJournal));
            url = url.Replace("#YEAR#", Eco_Decode(ecoYear));
            url = url.Replace("#VOUCHER#", Eco_Decode(eVoucher));
            return url;
        }

        /// <summary>
        /// Posts the finished batch and returns the first voucher number from the reply, or "" on
        /// any failure.
        /// </summary>
        private static async Task<string> EConomics_SEND_Ledger()
        {
            string url = EConomics_LoadURL(Ledger_Post_Url);

            modjsonHandler JSN = new modjsonHandler();
            var svar = await JSN.PostJsonAsync(commun.CallBackModes.PostEconomics_Voucher, url, Economics.AgreementGrantToken, EConomics_ECData);
            // Overwrites economics.txt in the working directory with the request and the reply on
            // every send; the error messages direct the user to this file.
            File.WriteAllText("economics.txt", EConomics_ECData + "\n\r\n\r" + svar);
            JSN.jsonCode(svar);
            // A non-empty "message" field in the reply counts as an error, so "" is returned
            // without parsing vouchers.
            if (JSN.getString("message", "") != "")
            {
                subformSvarBoks.Svar(null, "Kunne ikke sende data til e-conomics. Se filen economics.txt");
                return "";
            }

            try
            {
                // The reply is read as an array: the number comes from the first element's first
                // finance voucher. Any parse exception or missing node ends in "".
                JsonNode? json = JsonNode.Parse(svar);
                JsonArray? vouchers = json?[0]?["entries"]?["financeVouchers"]?.AsArray();
                if ((vouchers != null) && (vouchers.Count > 0))
                {
                    return modUtils.StringNoNull(vouchers[0]?["voucher"]?["voucherNumber"]?.ToString());
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Uploads one PDF to the given voucher. The content comes either from PDF or from the file
        /// path in DirectPDFFile; Transfer passes content and TransferBilag passes a path.
        /// </summary>
        private static async Task<string> EConomics_SEND_File(string voucher, string PDF, string Filename, string DirectPDFFile = "")
        {
            string url = EConomics_LoadURL(Ledger_File_Url, voucher);
            // This local variable hides the static batch buffer, so logging the upload leaves the
            // posted batch untouched; only economics_fil.txt receives this text.
            string EConomics_ECData = "URL: " + url + "\n\r";
            EConomics_ECData = EConomics_ECData + "Voucher: " + voucher + "\n\r";
            EConomics_ECData += "\n\r\n\r";

            modjsonHandler JSN = new modjsonHandler();
            var svar = await JSN.PostJsonAsync(commun.CallBackModes.PostEconomics_Attachment, url, Economics.AgreementGrantToken, "", Filename, PDF, DirectPDFFile);
            EConomics_ECData = EConomics_ECData + svar;
            File.WriteAllText("economics_fil.txt", EConomics_ECData);
            return svar;
        }

        /// <summary>
        /// Transfere til e-conmomics
        /// </summary>
        /// <param name="Dato">Dagsdatoen</param>
        public static async Task Transfer(DateTime Dato, int loginID, string AddText)
        {
            // Without an access token the whole transfer is skipped silently, before any database
            // work.
            if (tabelData.eAccessToken == "") return;

            EConomics_LoadParam();

            EConomics_StartTransaktion();
            StorageTable DT = new StorageTable("tabelFinans", "finansID", 0);
            StorageDataWorker DW = new StorageDataWorker();

            StorageSQLBuilder build = new StorageSQLBuilder();
            build.SELECT(new string[] { "tabelFinans.kontoID", "SUM(tabelFinans.Belob) AS Total", "tabelKontoplan.Kontonummer", "tabelKontoplan.Beskrivelse" });
            build.FROM("tabelFinans");
            build.INNERJOIN("tabelKontoplan", "tabelFinans.kontoID=tabelKontoplan.kontoID");
            // Sums Belob per account for this login's postType 0 rows on one day, from 00:00:00 to
            // 23:59:59 inclusive, grouped with the account number and description and sorted by
            // account number.
            build.WHERE(StorageSQLBuilder.AND.Add(StorageSQLBuilder.IS("tabelFinans.loginID", StorageSQLBuilder.SQLCompareTypes.Equal, loginID))
                                .Add(StorageSQLBuilder.IS("tabelFinans.postType", StorageSQLBuilder.SQLCompareTypes.Equal, 0))
                                .Add(StorageSQLBuilder.IS("tabelFinans.Dato", StorageSQLBuilder.SQLCompareTypes.GreaterEqual, new DateTime(Dato.Year, Dato.Month, Dato.Day, 0, 0, 0)))
                                .Add(StorageSQLBuilder.IS("tabelFinans.Dato", StorageSQLBuilder.SQLCompareTypes.LesserEqual, new DateTime(Dato.Year, Dato.Month, Dato.Day, 23, 59, 59))));
            build.GROUP_BY(new string[] { "tabelFinans.kontoID", "tabelKontoplan.Kontonummer", "tabelKontoplan.Beskrivelse" });
            build.ORDER_BY(new string[] { "tabelKontoplan.Kontonummer" });
            
            DT.Select(build);

            int AntTrans = 0;
            while (DT.findNextRow(DW))
            {
                string kontonrtmp = DW.activeRow.getString("Kontonummer");
                Int32 kontonr = 0;
                // An account number that does not parse as an integer is sent as account 0.
                if (Int32.TryParse(kontonrtmp, out kontonr) == false)
                {
                    kontonr = 0;
                }
                // Only rows that pass the CompareZero check become entries, and only those are
                // counted in AntTrans.
                if (DW.activeRow.getDecimal("Total").CompareZero() != 1)
                {
                    EConomics_AddTransaktion(Dato, kontonr.ToString("0"), DW.activeRow.getString("Beskrivelse") + " " + AddText, DW.activeRow.getDecimal("Total"), "");
                    AntTrans++;
                }
            }
            // If no entry was added, nothing is wrapped or sent and no message is shown.
            if (AntTrans == 0) return;
            EConomics_EndTransaktion();

            // The returned voucher number is the target for every receipt attachment below.
            var voucher = await EConomics_SEND_Ledger();
            if (voucher == "")
            {
                subformSvarBoks.Svar(null, "Kunne ikke sende data til e-conomics. Se filen economics.txt");
                return;
            }


            DT = new StorageTable("tabelKassesalg", "kassesalgID", 0);
            DW = new StorageDataWorker();
            // Loads the same login's BonType=1 sales receipts for the same day, newest Bilag
            // first.
            DT.Select(SQLType.standard, "Bilag, Bon", "loginID=" + loginID.ToString() + " AND BonType=1 AND Dato>=" + DT.SQLDateTime(new DateTime(Dato.Year, Dato.Month, Dato.Day)) + " AND Dato<=" + DT.SQLDateTime(new DateTime(Dato.Year, Dato.Month, Dato.Day, 23, 59, 59)), "Bilag DESC", "");
            int countfiles = 0;
            while (DT.findNextRow(DW))
            {
                string xmlBon_Str = DW.activeRow.getString("Bon");
                // Stored receipts are compressed; they are unpacked using the configured receipt
                // printer setting.
                xmlBon_Str = CodeCompress.DeCompress(xmlBon_Str, GlobalVars.Vars.BonPrinter);
                // The first receipt keeps its plain Bilag name and later ones get a counter
                // suffix, e.g. rows for Bilag 17 and 16 give "17.pdf" and "16_1.pdf". The counter
                // also grows for rows whose receipt text is empty.
                string PDFFileName = DW.activeRow.getString("Bilag") + (countfiles==0?"":"_" + countfiles.ToString("0")) +".pdf";
                countfiles++;

                if (xmlBon_Str != "") // Print PDF's on all this receits
                {
                    // The static output mode is set before the Printer is built, and the first
                    // entry of the static Printer.pdfs list is uploaded.
                    Printer.CodeCreate = CreateOfCode.PDF;
                    Printer xml = new Printer(xmlBon_Str);
                    string filestr = (Printer.pdfs.Count > 0 ? Printer.pdfs[0] : "");
                    if (filestr != "")
                    {
                        await EConomics_SEND_File(voucher, filestr, PDFFileName, "");
                    }
                }
            }
        }


        /// <summary>
        /// Transfere til e-conomics
        /// </summary>
        /// <param name="BilagList">List of bilag in file</param>
        /// <param name="PDF">Pdf file</param>
        public static async Task TransferBilag(DateTime Dato, List<int> BilagList, string PDF)
        {
            // Builds an OR filter from the list; [5, 7] gives "Bilag=5 OR Bilag=7". An empty list
            // returns before any other work.
            string BilagTxt = "";

            foreach (var bl in BilagList)
            {
                if (BilagTxt != "")
                {
                    BilagTxt += " OR ";
                }
                BilagTxt += $"Bilag={bl}";
            }
            if (BilagTxt == "")
            {
                return;
            }


            if (tabelData.eAccessToken == "") return;

            EConomics_LoadParam();

            EConomics_StartTransaktion();
            StorageTable DT = new StorageTable("tabelFinans", "finansID", 0);
            StorageDataWorker DW = new StorageDataWorker();
            // This query has no join, so a virtual Kontonummer column is filled for each row from
            // tabelKontoplan; the rows are then sorted by it.
            DT.AddVirtualField("Kontonummer");
            DT.Select(SQLType.standard, "kontoID, Beskrivelse, SUM(Belob) AS Total", BilagTxt, "", "kontoID, Beskrivelse");
            while (DT.findNextRow(DW))
            {
                string kontoN = tabelKontoplan.getValueString(DW.activeRow.getInt("kontoID"), "Kontonummer");
                DW.activeRow.setString("Kontonummer", kontoN);
            }

            DT.Sort("Kontonummer", false);

            // The worker is restarted so that the second pass walks the same table again after
            // sorting.
            DW.Start();

            int AntTrans = 0;
            while (DT.findNextRow(DW))
            {
                string kontonrtmp = DW.activeRow.getString("Kontonummer");
                Int32 kontonr = 0;
                if (Int32.TryParse(kontonrtmp, out kontonr) == false)
                {
                    kontonr = 0;
                }
                // Unlike Transfer, every grouped row becomes an entry, with no amount check and no
                // extra text.
                EConomics_AddTransaktion(Dato, kontonr.ToString("0"), DW.activeRow.getString("Beskrivelse"), DW.activeRow.getDecimal("Total"), "");
                AntTrans++;
            }
            if (AntTrans == 0) return;
            EConomics_EndTransaktion();

            //Send 
            var voucher = await EConomics_SEND_Ledger();
            if (voucher == "")
            {
                subformSvarBoks.Svar(null, "Kunne ikke sende data til e-conomics. Se filen economics.txt");
                return;
            }

            // PDF is a file path here; it is passed as DirectPDFFile with empty content, and its
            // file name becomes the attachment name.
            if (PDF != "")
            {
                string PDFFileName = Path.GetFileName(PDF);
                await EConomics_SEND_File(voucher, "", PDFFileName, PDF);
            }
        }

    }

    class FormFunc
    {
        /// <summary>
        /// Walks a control's children and recurses only into Panels. Square buttons, or buttons
        /// tagged "AlsoMe", get hover and paint handlers. Each call adds new handlers, so calling
        /// it twice on the same form attaches them twice.
        /// </summary>
        public static void HandleButtons(Control C)
        {
            foreach (Control H in C.Controls)
            {
                if (H is Button)
                {
                    Button B = (Button)H;
                    // A null Tag becomes "" before the comparison, so untagged buttons count only
                    // if they are square.
                    if ((B.Height == B.Width) || ((B.Tag ?? "").ToString() == "AlsoMe"))
                    {
                        B.MouseEnter += (s, e) =>
                        {
                            // FlatStyle serves as the hover flag: Popup while the mouse is over
                            // the button, Standard after it leaves. The Paint handler reads it.
                            B.FlatStyle = FlatStyle.Popup;
                        };

                        B.MouseLeave += (s, e) =>
                        {
                            B.FlatStyle = FlatStyle.Standard;
                        };

                        B.Paint += (s, e) =>
                        {
                            using (SolidBrush backgroundBrush = new SolidBrush(B.BackColor))
                            {
                                // Paints the whole button itself: background fill, a 3-pixel
                                // border in the highlight color when hovered or focused and in the
                                // edge color otherwise, then centered text. The colors are
                                // converted from their HTML strings on every paint.
                                e.Graphics.FillRectangle(backgroundBrush, B.ClientRectangle);

                                if (B.FlatStyle == FlatStyle.Popup || B.Focused)
                                {
                                    using (Pen p = new Pen(ColorTranslator.FromHtml(GlobalVars.Vars.Highlight), 3))
                                    {
                                        // Width-1 and Height-1 keep the border inside the client
                                        // area.
                                        e.Graphics.DrawRectangle(p, 0, 0, B.Width - 1, B.Height - 1);
                                    }
                                }
                                else
                                {
                                    using (Pen p = new Pen(ColorTranslator.FromHtml(GlobalVars.Vars.ButtonEdgeColor), 3))
                                    {
                                        e.Graphics.DrawRectangle(p, 0, 0, B.Width - 1, B.Height - 1);
                                    }
                                }
                                TextRenderer.DrawText(e.Graphics, B.Text, B.Font, B.ClientRectangle,
                                    ColorTranslator.FromHtml(GlobalVars.Vars.ButtonfontColor),
                                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                            }
                        };

                    }
                }
                else
                {
                    if (H is Panel)
                    {
                        HandleButtons(H);
                    }
                }
            }
        }

    }

    static class GlobalVars
    {
        /// <summary>
        /// The single shared settings instance read across the program, such as the printer name in
        /// Economics and the colors in FormFunc.
        /// </summary>
        public static globalVarData Vars = new()
        {
        };
    }

    /// <summary>
    /// Settings with defaults. Colors are stored as HTML color strings so that
    /// ColorTranslator.FromHtml can turn them back into colors when painting.
    /// </summary>
    class globalVarData
    {
        public int GlobalVersion { get; set; } = 0;
        
        public bool AutoSaveBeskeder { get; set; } = false;
        
        public bool mainform_maximized { get; set; } = false;
        
        public Size mainform_size { get; set; } = new();

        public bool printerBarCodeSize1 { get; set; } = false;

        public bool printerBarCodeSize2 { get; set; } = false;

        /// <summary>
        /// The system colors are converted when the instance is created, so these defaults follow
        /// the Windows theme active at startup.
        /// </summary>
        public string fontColor { get; set; } = ColorTranslator.ToHtml(SystemColors.WindowText);
        public string mainColor { get; set; } = ColorTranslator.ToHtml(SystemColors.Control);
        public string formColor { get; set; } = ColorTranslator.ToHtml(SystemColors.Control);
        public string FieldColorWindow { get; set; } = ColorTranslator.ToHtml(SystemColors.Window);
        public string panelColorWindow { get; set; } = "#F8F8F8";
        public string ButtonColor { get; set; } = ColorTranslator.ToHtml(SystemColors.Window);
        public string ButtonEdgeColor { get; set; } = ColorTranslator.ToHtml(SystemColors.Control);
        public string ButtonfontColor { get; set; } = ColorTranslator.ToHtml(SystemColors.WindowText);
        public string Highlight { get; set; } = ColorTranslator.ToHtml(SystemColors.Highlight);
        public string Widgets { get; set; } = ColorTranslator.ToHtml(SystemColors.Control);
        
        /// <summary>
        /// These string settings all default to "0".
        /// </summary>
        public string A050 { get; set; } = "0";
        public string A1 { get; set; } = "0";
        public string A2 { get; set; } = "0";
        public string A5 { get; set; } = "0";
        public string A10 { get; set; } = "0";
        public string A20 { get; set; } = "0";
        public string A50 { get; set; } = "0";
        public string A100 { get; set; } = "0";
        public string A200 { get; set; } = "0";
        public string A500 { get; set; } = "0";
        public string AAndet { get; set; } = "0";
        public string AUdlaeg { get; set; } = "0";
        public string ABank { get; set; } = "0";

        /// <summary>
        /// ClentID kan ikke ændres af brugeren
        /// </summary>
        public int clientID { get; set; } = 1000;

        /// <summary>
        /// Angiver hvilken database systemet der skal tilgås, se connectionString
        /// </summary>
        public String Databasenavn { get; set; } = "";

        /// <summary>
        /// Indeholder den fulde forbindelses streng 
        /// </summary>
        public string connectionString { get; set; } = "";
        public string connectionStringCreate { get; set; } = "";

        /// <summary>
        /// Med hvilket interval tjekkes databasen for nye bestillinger i miliseconder
        /// </summary>
        public int snapMessageTick { get; set; } = 400;

        public int DKEXEpause { get; set; } = 500;
        
        public int GridLines { get; set; } = 1;

        public string Form_Size { get; set; } = "";
        public string Form_Position { get; set; } = "";

        public string A4Printer { get; set; } = "";
        public string BonPrinter { get; set; } = "";
        public string StregPrinter1 { get; set; } = "";
        public string StregPrinter2 { get; set; } = "";

        public string ImagePath { get; set; } = "";

        public string SMSBund { get; set; } = "";

        public bool ShowLogoOnBon { get; set; } = true;

        /// <summary>
        /// Skal også være den globale variabel som man bruges til print
        /// </summary>
        public string useLogo { get; set; } = "";

        /// <summary>
        /// Skal også være den globale variabel som man bruges til print
        /// </summary>
        public string Backup { get; set; } = "";

        /// <summary>
        /// The dictionaries start empty rather than null, so callers can add keys without checking
        /// for null first.
        /// </summary>
        public Dictionary<string, string> AgentRunning { get; set; } = new();

        public Dictionary<string, string> AgentData { get; set; } = new ();

        public Dictionary<string, int> WidgetData { get; set; } = new ();

        public Dictionary<string, string> RapportData { get; set; } = new();

        public Dictionary<string, string> VarenummerForside { get; set; } = new();

    }
}
