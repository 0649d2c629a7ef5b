/*
 * Hands out running numbers for Bilag, InterneBilag, Gavekort and Tilgode from counter columns in
 * tabelNumbers, guarded by a Lock column that holds the owner's loginID. getNumber sets the shared
 * static section and then retries getLOCKAndField with random 10–100 ms pauses. Each attempt
 * claims the row with a conditional UPDATE, reads it back, returns the current value and commits
 * value plus one with Lock reset to 0. getField and setField read and write a counter directly.
 */
using System;
using System.Linq;
using System.Threading;

namespace Lannonia
{
    class tabelNumbers
    {

        static StorageTable activeDT = new StorageTable("tabelNumbers", "numberID");

        static string section = "";

        private static bool getLOCKAndField(string Field,ref int nr, bool force)
        {
            try
            {

                activeDT.SQLDirectClear();
                // Only a row whose Lock is 0 is claimed. While another login holds it, this
                // statement changes nothing and the select below finds no row.
                activeDT.SQLDirectAdd("UPDATE tabelNumbers SET Lock=" + tabelLogin.loginID.ToString("0") + " WHERE Lock=0 AND section='" + section + "';");
                activeDT.SQLDirectExecute();

                string wh = "Lock=" + tabelLogin.loginID.ToString("0");
                // A forced try drops the where clause and takes the first row, whatever its Lock
                // holds.
                if (force)
                {
                    wh = "";
                }

                if (activeDT.Select(SQLType.standard, "numberID,Lock," + Field, wh, "", ""))
                {
                    StorageDataWorker wrk = new StorageDataWorker();
                    if (activeDT.findNextRow(wrk))
                    {
                        if (force || (wrk.activeRow.getInt("Lock") == tabelLogin.loginID))
                        {
                            // E.g. Bilag 1000: nr becomes 1000, and the row stores 1001 with Lock
                            // back at 0 in the same commit.
                            nr = wrk.activeRow.getInt(Field);
                            wrk.activeRow.setInt(Field, nr + 1);
                            wrk.activeRow.setInt("Lock", 0);
                            activeDT.Commit(wrk);
                            return true;
                        }
                    }
                }
          
            }
            catch
            {
            }

            // Any exception counts as a failed try, so getNumber waits and retries.
            return false;

        }


        private static int getNumber(string Field)
        {

            var rnd = new Random();
            // A fresh random pause for each retry keeps competing clients from retrying in step.
            // There are at most 251 pauses of up to 100 ms, about 25 seconds.
            int timeout = rnd.Next(10, 101);

            int counter = 0;
            int nummer = 0;

            section = tabelLogin.getSection("tabelNumbers");

            // The try after 250 is forced; when that fails too, the number stays 0.
            while (counter <= 250 && !getLOCKAndField(Field,ref nummer,counter>249))
            {
                Thread.Sleep(timeout);
                counter++;
                timeout = rnd.Next(10, 101);
            }
            return nummer;
        }

        public static int getBilag()
        {
            return getNumber("Bilag");
        }
        public static int getInterneBilag()
        {
            return getNumber("InterneBilag");
        }
        public static int getGavekort()
        {
            return getNumber("Gavekort");
        }
        public static int getTilgodebevis()
        {
            return getNumber("Tilgode");
        }

        public static int getField(string Field)
        {
            StorageDataWorker wrk = new StorageDataWorker();
            if (activeDT.Select(SQLType.standard, Field, "", "", ""))
            {
                if (activeDT.findNextRow(wrk))
                {
                    return wrk.activeRow.getInt(Field);
                }
            }
            return 0;
        }

        public static void setField(string Field,int value)
        {
            section = tabelLogin.getSection("tabelNumbers");
            activeDT.SQLDirectClear();
            // Field is spliced in as a column name, and the value is written without taking the
            // Lock column.
            activeDT.SQLDirectAdd("UPDATE tabelNumbers SET "+Field+"="+value.ToString("0")+" WHERE section='" + section + "';");
           activeDT.SQLDirectExecute();
        }
    }
}
