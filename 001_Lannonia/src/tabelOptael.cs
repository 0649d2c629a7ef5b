/*
 * Writes lines to tabelOptael, grouped by Kladde and split by Lokation. Add serializes callers
 * inside the process with a static Mutex and across clients with a LOCKSCAN row in tabelData whose
 * Data holds the loginID. It then loads the tabelVare record and either adds to a line with the
 * same Lokation, fills an empty uncounted line or inserts a new one. AddByForce calls Add and,
 * when Add returns false, writes a bare line with vareID 0; AddNew writes a line with an expected
 * quantity and takes neither lock. The static activeDT works on tabelData for the lock, while
 * local activeDT variables work on tabelOptael.
 */
using System;
using System.Linq;
using System.Threading;

namespace Lannonia
{
    class tabelOptael
    {


        /// <summary>
        /// Set by Add before the lock loop, and read by getLOCK and removeLOCK, which take no
        /// section argument.
        /// </summary>
        static string section = "";

        static StorageTable activeDT = new StorageTable("tabelData", "dataID");

        /// <summary>
        /// An unnamed Mutex orders only the threads of this process; other clients are held back by
        /// the LOCKSCAN row.
        /// </summary>
        static Mutex mutex = new Mutex();


        public static void AddByForce(string Kladde, string Varenummer, int Antal,string Lokation)
        {
            if (!Add(Kladde, Varenummer, Antal, Lokation))
            {
                // Fallback line when Add fails, e.g. for a Varenummer that tabelVare cannot load.
                // The entered Varenummer is kept, Forventet and the cost fields are 0, and
                // Difference equals the counted Antal.
                StorageTable activeDT = new StorageTable("tabelOptael", "taelID");
                StorageDataWorker wrk = new StorageDataWorker();
                wrk.activeRow.setInt("vareID", 0);
                wrk.activeRow.setString("Kladde", Kladde);
                wrk.activeRow.setString("Lokation", Lokation);
                wrk.activeRow.setString("Varenummer", Varenummer);
                wrk.activeRow.setString("Placering", "");
                wrk.activeRow.setString("Beskrivelse", "");
                wrk.activeRow.setDecimal("Kost", 0);
                wrk.activeRow.setInt("Forventet", 0);
                wrk.activeRow.setInt("Talt", Antal);
                wrk.activeRow.setInt("Difference", Antal);
                wrk.activeRow.setInt("Afdeling", 0);
                wrk.activeRow.setInt("gruppeID", 0);
                wrk.activeRow.setDecimal("Belob", 0);
                activeDT.Commit(wrk);
            }
        }

        public static void AddNew(string Kladde, int vareID, int Antal, string Lokation, int Forventet)
        {


            tabelVare TVR = new tabelVare();
            StorageDataWorker wrk = new StorageDataWorker();
            // Nothing is written when the tabelVare record cannot be loaded.
            if (TVR.load(vareID, wrk,"Varenummer, Beskrivelse, Kost, gruppeID"))
            {
                StorageTable activeDT = new StorageTable("tabelOptael", "taelID");
                StorageDataWorker lwrk = new StorageDataWorker();
                int gruppeID=wrk.activeRow.getInt("gruppeID");
                decimal kostPris = wrk.activeRow.getDecimal("Kost");

                lwrk.activeRow.setInt("vareID", vareID);
                lwrk.activeRow.setString("Kladde", Kladde);
                lwrk.activeRow.setString("Lokation", Lokation);
                lwrk.activeRow.setString("Varenummer", wrk.activeRow.getString("Varenummer"));
                lwrk.activeRow.setString("Beskrivelse", wrk.activeRow.getString("Beskrivelse"));
                lwrk.activeRow.setDecimal("Kost", kostPris);
                lwrk.activeRow.setInt("Forventet", Forventet);
                lwrk.activeRow.setInt("Talt", Antal);
                lwrk.activeRow.setInt("Difference", Antal - Forventet);
                lwrk.activeRow.setInt("gruppeID", gruppeID);
                // Afdeling is read from the record's group through tabelVaregruppe.
                lwrk.activeRow.setInt("Afdeling", tabelVaregruppe.getIntValue(gruppeID, "Afdeling"));
                // Belob is Difference times Kost: Forventet 10, Antal 7 and Kost 25.50 give
                // Difference -3 and Belob -76.50.
                lwrk.activeRow.setDecimal("Belob", (Antal - Forventet) * kostPris);
                activeDT.Commit(lwrk);

            }

        }


        private static void removeLOCK()
        {

            activeDT.SQLDirectClear();
            // Clears the lock row for the section whatever login value it holds; it runs from
            // Add's finally.
            activeDT.SQLDirectAdd("UPDATE tabelData SET Data='' WHERE section='"+section+"' AND Name='LOCKSCAN';");
            activeDT.SQLDirectExecute();

        }


        private static bool getLOCK()
        {

            try
            {
                activeDT.SQLDirectClear();
                // Claims the lock only when Data is empty. If another login holds it, this changes
                // nothing and the select below finds no row for this loginID.
                activeDT.SQLDirectAdd("UPDATE tabelData SET Data='"+tabelLogin.loginID.ToString("0")+"' WHERE section='"+section+"' AND Name='LOCKSCAN' AND Data='';");
                activeDT.SQLDirectExecute();

                if (activeDT.Select(SQLType.standard, "Data", "Name='LOCKSCAN' AND Data='" + tabelLogin.loginID.ToString("0") + "'", "", ""))
                {
                    StorageDataWorker wrk = new StorageDataWorker();               // sikre at vi er der der har sagt. 
                    if (activeDT.findNextRow(wrk))
                    {
                        if (wrk.activeRow.getString("Data") == tabelLogin.loginID.ToString("0"))
                        {
                            return true;
                        }
                    }
                    // Only when there is no LOCKSCAN row yet is one made, held by this login.
                    else if (activeDT.Select(SQLType.standard, "Data", "Name='LOCKSCAN'", "", "") && activeDT.RowCount == 0)
                    {
                        activeDT.SQLDirectClear();
                        activeDT.SQLDirectAdd("INSERT INTO tabelData (section, Name, Data) VALUES ('"+section+"', 'LOCKSCAN', '"+tabelLogin.loginID.ToString("0")+"');");
                        activeDT.SQLDirectExecute();
                        return true;
                    }
                }
            }
            catch
            {
            }

            // Exceptions count as a failed try, so Add keeps waiting.
            return false;

        }


        public static bool Add(string Kladde, string Varenummer, int Antal,string Lokation)
        {


            // Blocks other threads of this process; the matching ReleaseMutex is in the finally
            // below.
            mutex.WaitOne();

            var rnd = new Random();

            int counter = 0;

            section = tabelLogin.getSection("tabelData");

            // The loop ends after 251 failed tries, and the code below then runs without the lock.
            while (!getLOCK())
            {
                Thread.Sleep(rnd.Next(10, 101));
                counter++;
                if (counter > 250)
                {
                    break;
                }
            }
            
            
            try
            {
               
                StorageDataWorker wrk = new StorageDataWorker();
                tabelVare TVR = new tabelVare();

                decimal toUseDecimal = 0;
                bool negativ = false;
                
                // The entered text passes through modUtils.returnVarenummer before the lookup.
                Varenummer = modUtils.returnVarenummer(Varenummer, ref toUseDecimal, ref negativ);

                // If no record is found, nothing is written and Add returns false, which makes
                // AddByForce write its fallback line.
                if (TVR.load(false, Varenummer, wrk, SQLType.ItemMaster, "vareID, Varenummer, Placering, Beskrivelse, Kost, gruppeID"))
                {

                    int vareID = wrk.activeRow.getInt("vareID");
                    int gruppeID = wrk.activeRow.getInt("gruppeID");
                    // The stored Varenummer replaces the entered one.
                    Varenummer = wrk.activeRow.getString("Varenummer");

                    // This local shadows the static activeDT, so the queries below hit tabelOptael
                    // while removeLOCK in the finally still works on tabelData.
                    StorageTable activeDT = new StorageTable("tabelOptael", "taelID");

                    StorageDataWorker lwrk = new StorageDataWorker();

                    if (activeDT.Select(SQLType.standard, "taelID, Forventet, Talt, Difference, Lokation",
                        "Kladde='" + activeDT.SQLText(Kladde) + "' AND vareID=" + vareID.ToString("0"), "", ""))
                    {
                        lwrk.Start();
                        while (activeDT.findNextRow(lwrk))
                        {
                            // First pass extends a line with the same Lokation; e.g. Talt 3,
                            // Difference -2 and Antal 4 give Talt 7, Difference 2 and Belob 2 ×
                            // Kost.
                            if (Lokation == lwrk.activeRow.getString("Lokation"))
                            {

                                int Talt = lwrk.activeRow.getInt("Talt");
                                int Differ = lwrk.activeRow.getInt("Difference");

                                lwrk.activeRow.setInt("Talt", Talt + Antal);
                                lwrk.activeRow.setInt("Difference", Differ + Antal);

                                // Belob uses the Kost from the tabelVare record just loaded, not
                                // the Kost stored on the line.
                                lwrk.activeRow.setDecimal("Belob", wrk.activeRow.getDecimal("Kost") * (Differ + Antal));
                                activeDT.Commit(lwrk);

                                // Returning inside the try still runs the finally, so the lock row
                                // is cleared and the mutex released.
                                return true;
                            }
                        }

                        // Second pass restarts the worker over the same rows, looking for a line
                        // with an empty Lokation and Talt 0, e.g. one that AddNew wrote with Antal
                        // 0 and an empty Lokation.
                        lwrk.Start();
                        while (activeDT.findNextRow(lwrk))
                        {
                            int Talt = lwrk.activeRow.getInt("Talt");
                            if ((lwrk.activeRow.getString("Lokation") == "") && (Talt==0))
                            {

                                int Differ = lwrk.activeRow.getInt("Difference");
                                lwrk.activeRow.setString("Lokation", Lokation);
                                lwrk.activeRow.setInt("Talt", Antal);
                                // Difference keeps the expected part: a line with Forventet 5 and
                                // Difference -5 counted at 5 ends at Difference 0.
                                lwrk.activeRow.setInt("Difference", Differ + Antal);

                                lwrk.activeRow.setDecimal("Belob", wrk.activeRow.getDecimal("Kost") * (Differ + Antal));
                                activeDT.Commit(lwrk);

                                return true;
                            }
                        }

                        // No line could be reused, so a new one is written with Forventet 0 and
                        // Difference equal to Antal.
                        lwrk = new StorageDataWorker();
                        lwrk.activeRow.setInt("vareID", vareID);
                        lwrk.activeRow.setString("Kladde", Kladde);
                        lwrk.activeRow.setString("Lokation", Lokation);
                        lwrk.activeRow.setString("Varenummer", Varenummer);
                        lwrk.activeRow.setString("Beskrivelse", wrk.activeRow.getString("Beskrivelse"));
                        lwrk.activeRow.setString("Placering", wrk.activeRow.getString("Placering"));
                        lwrk.activeRow.setDecimal("Kost", wrk.activeRow.getDecimal("Kost"));
                        lwrk.activeRow.setInt("Forventet", 0);
                        lwrk.activeRow.setInt("Talt", Antal);
                        lwrk.activeRow.setInt("Difference", Antal);
                        lwrk.activeRow.setInt("Afdeling", tabelVaregruppe.getIntValue(gruppeID, "Afdeling"));
                        lwrk.activeRow.setInt("gruppeID", gruppeID);
                        lwrk.activeRow.setDecimal("Belob", wrk.activeRow.getDecimal("Kost") * Antal);
                        activeDT.Commit(lwrk);
                        return true;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                removeLOCK();
                mutex.ReleaseMutex();


            }
            // Reached when the select or the lookup fails, or when an exception is caught.
            return false;
        }







    }
}
