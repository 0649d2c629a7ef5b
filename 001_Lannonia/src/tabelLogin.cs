/*
 * Keeps the session of the logged-in user in static fields that the rest of the program reads.
 * load checks a username and password against tabelLogin and fills loginID, sectionMain,
 * sectionRest and Kommando from the matching row; save writes the three text values back through
 * the same worker, DW. getSection maps a table name to the section value that other tables filter
 * on. setKommand appends command letters to login rows in the same sections, and executeKommando
 * later reads this login's letters, runs the matching reloads and clears them. Until load
 * succeeds, loginID is 0 and both sections keep their "DAT" defaults.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Lannonia
{
    class tabelLogin
    {

        /// <summary>
        /// Stays 0 until load finds a row; tabelNumbers and tabelOptael write this value into their
        /// lock columns.
        /// </summary>
        public static int loginID = 0;

        static StorageTable DT = new StorageTable("tabelLogin", "loginID");
        static StorageDataWorker DW = new StorageDataWorker();


        public static void save()
        {
            // DW still holds the row that load found, so Commit writes to that login's row.
            DW.activeRow.setString("sectionMain", sectionMain);
            DW.activeRow.setString("sectionRest", sectionRest);
            DW.activeRow.setString("Kommando", Kommando);
            DT.Commit(DW);
        }

        public static bool load(string User,string pwd)
        {
            User = DT.SQLText(User);
            pwd = DT.SQLText(pwd);
            // Escaping happens first, so the empty checks and the remembered useUser and usePwd
            // all work on escaped text; empty arguments reuse the last accepted credentials.
            if (User == "")
            {
                User = useUser;
            }
            if (pwd == "")
            {
                pwd = usePwd;
            }

            if (DT.Select(SQLType.standard, "*", "Username='"+User+"' AND Pwd='"+pwd+"'","", ""))
            {
                // The credentials are remembered as soon as the select succeeds, before it is
                // known whether a row matched.
                useUser = User;
                usePwd = pwd;
                DW.Start();
                if (DT.findNextRow(DW))
                {
                    loginID= DW.activeRow.getInt("loginID");
                    sectionMain = DW.activeRow.getString("sectionMain");
                    sectionRest = DW.activeRow.getString("sectionRest");
                    Kommando = DW.activeRow.getString("Kommando");

                    return true;
                }
            }

            return false;

        }


        static string Kommando = "";

        public static void setKommand(string cmd)
        {
            // The command is upper-cased and escaped once. E.g. with Kommando "D", setKommand("k")
            // leaves "DK", and a second setKommand("k") changes nothing because LIKE '%K%' already
            // matches.
            string command = DT.SQLText(cmd.ToUpper());
            DT.SQLDirectClear();
            DT.SQLDirectAdd("UPDATE tabelLogin SET Kommando=Kommando+'" + command + "' WHERE (NOT Kommando LIKE '%" + command + "%') AND (sectionMain='" + DT.SQLText(sectionMain) + "' OR sectionRest='" + DT.SQLText(sectionRest) + "');");
            DT.SQLDirectExecute();
        }

        public static void executeKommando(Form F)
        {
            // A separate table and worker leave the shared DW on the row that load found.
            StorageTable tab = new StorageTable("tabelLogin", "loginID");
            StorageDataWorker wrk = new StorageDataWorker();
            if (tab.Select(SQLType.standard, "loginID,Kommando", "loginID=" + loginID.ToString("0")+" AND Kommando<>''", "", ""))
            {
                if (tab.findNextRow(wrk))
                {
                    WaitMessage.ShowMessage("Opdaterer grund data");
                    string C = wrk.activeRow.getString("Kommando");
                    // Each letter is tested on its own, so "DK" runs both the D and the K reload;
                    // L is checked first because a failed relock exits the application before any
                    // reload runs.
                    if (C.IndexOf("L") >= 0)
                    {
                        formLicens.UnlockLicens();
                        if (!formLicens.lockLicens(F))
                        {
                            WaitMessage.CloseMessage();
                            Application.Exit();
                            // Returning here skips the clear below, so the letters stay stored for
                            // this login.
                            return;
                        }
                    }
                    if (C.IndexOf("D") >= 0)
                    {
                        tabelData.Load();
                    }
                    if (C.IndexOf("A") >= 0)
                    {
                        tabelKampagne.Load();
                    }
                    if (C.IndexOf("K") >= 0)
                    {
                        tabelKontoplan.Load();
                    }
                    if (C.IndexOf("V") >= 0)
                    {
                        tabelVaregruppe.Load();
                    }
                    // Clearing the column and committing marks the commands as done, for this
                    // loginID only.
                    wrk.activeRow.setString("Kommando", "");
                    tab.Commit(wrk);
                    WaitMessage.CloseMessage();
               }
            }

        }



        public static string sectionMain = "DAT";
        public static string sectionRest = "DAT";

        public static string getSection(string Table)
        {

            // E.g. getSection("tabelLager") returns sectionRest, and getSection("tabelRapport")
            // returns the fixed "RAP_".
            if (Table == "tabelVare") return sectionMain; // informationer	
            if (Table == "tabelKontakter") return sectionMain; // Forhandlere m.m.	
            if (Table == "tabelVaregruppe") return sectionMain; // Varegrupper	
            if (Table == "tabelKampagne") return sectionMain; // Kampagner og varer	
            if (Table == "tabelBruger") return sectionMain; // Brugere rettigheder m.m.	
            if (Table == "tabelBeskeder") return sectionMain; // Beskeder.	
            if (Table == "tabelLogin") return "DAT"; // Login på tværs af alle sektioner.	
            if (Table == "tabelRapport") return "RAP_"; // Rapporter.	

            if (Table == "tabelBeviser") return sectionRest; // Bilag beviser.	
            if (Table == "tabelPOS") return sectionRest; // Kasse poster.	
            if (Table == "tabelData") return sectionRest; // Diverse formularer.	
            if (Table == "tabelFinans") return sectionRest; // Kreditforeningsafregning.	
            if (Table == "tabelKassesalg") return sectionRest; // Kasse salg.	
            if (Table == "tabelPosteringer") return sectionRest; // Regnskabs poster.	
            if (Table == "tabelReklamation") return sectionRest; // Reklamationer	
            if (Table == "tabelKontoplan") return sectionRest; // Kontoplan.	
            if (Table == "tabelIndkob") return sectionRest; // indkøb.	
            if (Table == "tabelOptael") return sectionRest; // POS optælling.	
            if (Table == "tabelNumbers") return sectionRest; // Bilag, Interne bilag, Gavekort, tilgodebeviser	
            if (Table == "tabelLager") return sectionRest; // Lager	
            if (Table == "tabelLog") return sectionRest;

            // An unknown table name shows a message and falls back to "DAT".
            subformSvarBoks.Svar(null, "Sectionsfejl hentning " + Table,"",MessageBoxButtons.OK);


            return "DAT";
        }

        /// <summary>
        /// Filled by load and reused by load when it is called with empty arguments.
        /// </summary>
        public static string useUser = "";
        public static string usePwd = "";

    }
}
