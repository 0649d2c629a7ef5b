/*
 * These methods post ledger totals to the Dinero API as a manual voucher. Each transfer first gets
 * an OAuth token and then sums tabelFinans.Belob per account. Each account total becomes a
 * DineroPost line, and the lines go into a JSON template with {DATO} and {GUID} placeholders. A
 * PDF is uploaded when one is available, and the FileGuid from the response fills {GUID}. The
 * voucher is then posted, and the request and response are written to dinero.txt. A message box is
 * shown when the response has a "message" field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Lannonia
{
    class Dinero
    {
   
        /// <summary>
        /// System.Text.Json serializes properties under their declared names, so these lower-case
        /// names are the JSON field names of each voucher line.
        /// </summary>
        private class DineroPost
        {
            public int accountNumber { get; set; }
            public string description { get; set; } = "";
            public decimal amount { get; set; }
            public string accountVatCode { get; set; } = "none";
        }

        /// <summary>
        /// This sends a password grant in which username and password are both the configured dAPI
        /// value. The encoded "clientID:Secret" string is passed as the key. It returns the
        /// access_token from the response, or "" when that field is absent.
        /// </summary>
        private static async Task<string> DINERO_GetAccessToken()
        {
            string clientID = tabelData.dClientID.Trim();
            string Secret = tabelData.dSecret.Trim();
            string key = modUtils.EncodeBase64(clientID + ":" + Secret);
            string token_content = tabelData.dAPI.Trim();
            modjsonHandler JSON = new modjsonHandler();
            string token_body = "grant_type=password&scope=read%20write&username=" + token_content + "&password=" + token_content;
            string res = await JSON.PostJsonAsync(commun.CallBackModes.PostDINERO_GetAccessToken, "https://authz.dinero.dk/dineroapi/oauth/token", key, token_body);
            JSON.jsonCode(res);
            return JSON.getString("access_token", "");
        }

        /// <summary>
        /// Transfer posts the totals for one login and one calendar day, and appends AddText to
        /// every line description. It returns silently when no client ID is configured.
        /// </summary>
        public static async Task Transfer(DateTime Dato, int loginID, string AddText)
        {
            string secret;

            if(tabelData.dClientID == "") { return; }
            secret = await Dinero.DINERO_GetAccessToken();
            if (secret == "") { subformSvarBoks.Svar(null, "Kunne ikke sende data til Dinero. Godkendelse ikke accepteret.", "", MessageBoxButtons.OK); return; }
            string FirmaID = tabelData.dFirmaID.Trim();


            modjsonHandler JSON = new modjsonHandler();

            


            StorageTable SA = new StorageTable("tabelFinans", "finansID");
            StorageDataWorker data = new StorageDataWorker();

            // The query sums postType 0 entries per account for the login, from 00:00:00 to
            // 23:59:59 of Dato's day. It is ordered by account number so the voucher lines appear
            // in that order.
            StorageSQLBuilder builder = new StorageSQLBuilder().SELECT(new[] { "tabelFinans.kontoID", "SUM(tabelFinans.Belob) AS Total", "tabelKontoplan.Kontonummer", "tabelKontoplan.Beskrivelse" })
                .FROM("tabelFinans")
                .INNERJOIN("tabelKontoplan", "tabelFinans.kontoID=tabelKontoplan.kontoID")
                .WHERE(StorageSQLBuilder.AND
                        .Add(StorageSQLBuilder.IS("tabelFinans.loginID", StorageSQLBuilder.SQLCompareTypes.Equal, loginID))
                        .Add(StorageSQLBuilder.IS("tabelFinans.postType", StorageSQLBuilder.SQLCompareTypes.Equal, 0))
                        .Add(StorageSQLBuilder.IS("tabelFinans.Dato", StorageSQLBuilder.SQLCompareTypes.GreaterEqual, new DateTime(Dato.Year, Dato.Month, Dato.Day, 0, 0, 0)))
                        .Add(StorageSQLBuilder.IS("tabelFinans.Dato", StorageSQLBuilder.SQLCompareTypes.LesserEqual, new DateTime(Dato.Year, Dato.Month, Dato.Day, 23, 59, 59)))
                    )
                .GROUP_BY(new[] { "tabelFinans.kontoID", "tabelKontoplan.Kontonummer", "tabelKontoplan.Beskrivelse" })
                .ORDER_BY(new[] { "tabelKontoplan.Kontonummer" });

            SA.Select(builder);
            string res1 = "";
            int cntRes = 0;
            while(SA.findNextRow(data))
            {
                DineroPost dp = new DineroPost();
                string sNum = data.activeRow.getString("Kontonummer");
                int num = 0;
                // An account number that is not numeric is sent as 0.
                if(int.TryParse(sNum, out num))
                {
                    dp.accountNumber = num;
                }
                else
                {
                    dp.accountNumber = 0;
                }
                dp.description = data.activeRow.getString("Beskrivelse") + " " + AddText;
                dp.amount = data.activeRow.getDecimal("Total");
                dp.accountVatCode = "none";

                // A line is included only when modUtils.CompareZero does not return 1 for its
                // amount.
                if (modUtils.CompareZero(dp.amount) != 1)
                {
                    // Serializer til Json
                    string jsonString = System.Text.Json.JsonSerializer.Serialize(dp, new JsonSerializerOptions { WriteIndented = true });
                    cntRes++;
                    // The serialized lines are comma-joined here, and the template below wraps
                    // them in the "lines" array.
                    res1 += (res1 == "" ? "" : ",") + jsonString;
                }
            }

            // When no lines qualify, nothing is sent and no message is shown.
            if (cntRes == 0) { return; }

            string jsonRes = "{\"voucherDate\":\"{DATO}\", \"lines\":[" + res1 + "], \"fileGuid\":\"{GUID}\", \"externalReference\": \"\"}";

            // Nu søges efter bilagsprint.
            string fileGuid = "";
            string fileName = "";
            string res = "";

            SA = new StorageTable("tabelKassesalg", "kassesalgID");
            data = new StorageDataWorker();

            // This step collects BonType 1 receipts for the same login and day, ordered by Bilag
            // descending.
            SA.Select(SQLType.standard, "Bilag, Bon", "loginID=" + loginID.ToString() + " AND BonType=1 AND Dato>=" + SA.SQLDateTime(new DateTime(Dato.Year, Dato.Month, Dato.Day, 0, 0, 0)) + " AND Dato<=" + SA.SQLDateTime(new DateTime(Dato.Year, Dato.Month, Dato.Day, 23, 59, 59)), "Bilag DESC", "");
            while(SA.findNextRow(data))
            {
                string bon = data.activeRow.getString("Bon");
                bon = CodeCompress.DeCompress(bon, GlobalVars.Vars.BonPrinter);
                // fileName is overwritten on every row, so it ends as the Bilag of the last row
                // read, which is the lowest given the descending order.
                fileName = data.activeRow.getString("Bilag") + ".pdf";
                if (bon != "")
                {
                    // A NEWLINE=3 line separates consecutive receipts in the combined script.
                    if(res != "") { res += "\n\rNEWLINE=3\n\r"; }
                    res += bon;
                }
            }

            // The combined receipts are rendered in PDF mode, and the first entry of Printer.pdfs
            // is taken as the file to upload; if there is none, the voucher is posted without a
            // file.
            Printer.CodeCreate = CreateOfCode.PDF;
            Printer myBon = new Printer(res);
            string PrintPath = Printer.pdfs.Count > 0 ? Printer.pdfs[0] : "";
            if (PrintPath != "") {

                res = await JSON.PostJsonAsync(commun.CallBackModes.PostDineroFilesfromPDF, "https://api.dinero.dk/v1/" + FirmaID + "/files", secret, "", fileName, PrintPath);
                JSON.jsonCode(res);
                // The raw upload response goes to dinero_fil.txt in the current working directory.
                System.IO.File.WriteAllText("dinero_fil.txt", res);

                fileGuid = JSON.getString("FileGuid", "");
            }
            // The placeholders are filled only after the upload, because the GUID is known only
            // then; without an upload {GUID} becomes an empty string.
            jsonRes = jsonRes.Replace("{DATO}", Dato.ToString("yyyy-MM-dd"));
            jsonRes = jsonRes.Replace("{GUID}", fileGuid);

            res = await JSON.PostJsonAsync(commun.CallBackModes.PostDINERO_Voucher_Manuel, "https://api.dinero.dk/v1/" + FirmaID + "/vouchers/manuel", secret, jsonRes);
            
            
            System.IO.File.WriteAllText("dinero.txt", jsonRes + "\n\r\n\r" + res);
            JSON.jsonCode(res);

            // Any non-empty "message" in the response is treated as a failed post.
            if(JSON.getString("message", "") != "")
            {
                subformSvarBoks.Svar(null, "Kunne ikke sende data til Dinero. Se filen dinero.txt", "", MessageBoxButtons.OK);
            }

        }



        /// <summary>
        /// Send postering til Dinero.
        /// </summary>
        /// <param name="BilagList">Bilag, som skal sendes</param>
        public static async Task TransferBilag(DateTime Dato, List<int> BilagList, string PDF)
        {
            string secret;

            string Bilag = "";
            // This builds an OR filter such as "Bilag=12 OR Bilag=15"; an empty list returns
            // before any network call.
            foreach(var x in BilagList)
            {
                if(Bilag != "") { Bilag += " OR "; }
                Bilag += "Bilag=" + x.ToString();
            }

            if(Bilag == "") { return; }

            if (tabelData.dClientID == "") { return; }
            secret = await Dinero.DINERO_GetAccessToken();
            if (secret == "") { subformSvarBoks.Svar(null, "Kunne ikke sende data til Dinero. Godkendelse ikke accepteret.", "", MessageBoxButtons.OK); return; }

            string FirmaID = tabelData.dFirmaID.Trim();

            modjsonHandler JSON = new modjsonHandler();


            StorageTable SA = new StorageTable("tabelFinans", "finansID");
            StorageDataWorker data = new StorageDataWorker();

            
            // The query does not join the account plan, so Kontonummer is a virtual field filled
            // per row by lookup and then used for sorting.
            SA.AddVirtualField("Kontonummer");
            SA.Select(SQLType.standard, "kontoID, Beskrivelse, SUM(Belob) AS Total", Bilag, "", "kontoID, Beskrivelse");
            while (SA.findNextRow(data))
            {
                string kn = tabelKontoplan.getValueString(data.activeRow.getInt("kontoID"), "Kontonummer");
                data.activeRow.setString("Kontonummer", kn);
            }

            SA.Sort("Kontonummer", false);
            // Start rewinds the worker so the second pass reads the sorted rows from the
            // beginning.
            data.Start();
            string res1 = "";
            int cntRes = 0;
            // Unlike Transfer, every row becomes a line whatever its amount, and the description
            // gets no extra text.
            while (SA.findNextRow(data))
            {
                DineroPost dp = new DineroPost();
                string sNum = data.activeRow.getString("Kontonummer");
                int num = 0;
                if (int.TryParse(sNum, out num))
                {
                    dp.accountNumber = num;
                }
                else
                {
                    dp.accountNumber = 0;
                }
                dp.description = data.activeRow.getString("Beskrivelse");
                dp.amount = data.activeRow.getDecimal("Total");
                dp.accountVatCode = "none";


                // Serializer til Json
                string jsonString = System.Text.Json.JsonSerializer.Serialize(dp, new JsonSerializerOptions { WriteIndented = true });
                cntRes++;
                res1 += (res1 == "" ? "" : ",") + jsonString;
                
            }

            if (cntRes == 0) { return; }

            string jsonRes = "{\"voucherDate\":\"{DATO}\", \"lines\":[" + res1 + "], \"fileGuid\":\"{GUID}\", \"externalReference\": \"\"}";

            // Nu søges der efter bilagsprint.
            string fileGuid = "";
            string fileName = "";
            string res = "";

            if(PDF != "")
            {
                fileName = System.IO.Path.GetFileName(PDF);
                // The caller's PDF path is passed in the argument after the one Transfer uses for
                // its rendered file.
                res = await JSON.PostJsonAsync(commun.CallBackModes.PostDineroFilesfromPDF, "https://api.dinero.dk/v1/" + FirmaID + "/files", secret, "", fileName, "", PDF);
                JSON.jsonCode(res);
                System.IO.File.WriteAllText("dinero_fil.txt", res);
                fileGuid = JSON.getString("FileGuid", "");
            }

            jsonRes = jsonRes.Replace("{DATO}", Dato.ToString("yyyy-MM-dd"));
            jsonRes = jsonRes.Replace("{GUID}", fileGuid);

            res = await JSON.PostJsonAsync(commun.CallBackModes.PostDINERO_Voucher_Manuel, "https://api.dinero.dk/v1/" + FirmaID + "/vouchers/manuel", secret, jsonRes);


            System.IO.File.WriteAllText("dinero.txt", jsonRes + "\n\r\n\r" + res);
            JSON.jsonCode(res);

            // As in Transfer, a non-empty "message" marks failure; the details are in dinero.txt.
            if (JSON.getString("message", "") != "")
            {
                subformSvarBoks.Svar(null, "Kunne ikke sende data til Dinero. Se filen dinero.txt", "", MessageBoxButtons.OK);
            }


        }






    }
}
