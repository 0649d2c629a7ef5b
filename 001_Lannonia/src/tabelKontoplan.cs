/*
 * Looks up values in the tabelKontoplan table. Load selects every column of the table into the
 * shared DT, and the four lookup methods search it with findNextRow through one shared worker, DW;
 * they issue no Select of their own. Each lookup first compares the row DW holds with the
 * requested key. A repeated call for the same key reuses that row, and a new key clears the
 * filter, restarts the worker and searches again. So Load has to run before the lookups, and the
 * calls are not independent because they all move the same DW.
 */
using System.Linq;
using System.Windows.Forms;

namespace Lannonia
{
    class tabelKontoplan
    {

        static StorageTable DT = new StorageTable("tabelKontoplan", "kontoID");
        static StorageDataWorker DW = new StorageDataWorker();

        public static void Load()
        {

            // A failed select leaves the table as it was and only shows a message box with an OK
            // button.
            if (!DT.Select(SQLType.standard, "*", "", "", ""))
            {
                subformSvarBoks.Svar(null, "Kunne ikke hente kontoplan","",MessageBoxButtons.OK);
            }

        }


        public static int getValueByKonto(string Kontonummer,string field)
        {
            // Cache check: getValueByKonto("4000", f) called twice in a row searches once, and the
            // second call reads the row DW already holds.
            if (DW.activeRow.getString("Kontonummer") != Kontonummer)
            {
                DW.filter.Clear();
                DW.Start();
                // With an empty Kontonummer no filter is added, so the search takes the first row
                // it finds.
                if (Kontonummer != "")
                {
                    StorageFilter SF = new StorageFilter(Kontonummer);
                    SF.Add("Kontonummer", fieldTypes.intType);
                    DW.filter.Add(SF);
                }
                if (!DT.findNextRow(DW))
                {
                    // When nothing matches, 0 is returned, which a caller cannot tell apart from a
                    // stored 0.
                    return 0;
                }
            }

            return DW.activeRow.getInt(field);

        }



        public static int getValue(int kontoID,string field,int def)
        {
            if (DW.activeRow.getInt("kontoID") != kontoID)
            {
                DW.filter.Clear();
                DW.Start();
                // kontoID -1 adds no filter, so the first row is used; any other value must match
                // kontoID exactly.
                if (kontoID != -1)
                {
                    StorageFilter SF = new StorageFilter(kontoID);
                    SF.Add("kontoID", fieldTypes.intType);
                    DW.filter.Add(SF);
                }
                if (!DT.findNextRow(DW))
                {
                    // Only this overload lets the caller choose the not-found value; the decimal
                    // overload returns 0 and getValueString returns "".
                    return def;
                }
            }

            return DW.activeRow.getInt(field);

        }

        public static decimal getValue(int kontoID, string field)
        {
            if (DW.activeRow.getInt("kontoID") != kontoID)
            {
                DW.filter.Clear();
                DW.Start();
                if (kontoID != -1)
                {
                    StorageFilter SF = new StorageFilter(kontoID);
                    SF.Add("kontoID", fieldTypes.intType);
                    DW.filter.Add(SF);
                }
                if (!DT.findNextRow(DW))
                {
                    return 0;
                }
            }
            return DW.activeRow.getDecimal(field);
        }


        public static string getValueString(int kontoID, string field)
        {
            if (DW.activeRow.getInt("kontoID") != kontoID)
            {
                DW.filter.Clear();
                DW.Start();
                if (kontoID != -1)
                {
                    StorageFilter SF = new StorageFilter(kontoID);
                    SF.Add("kontoID", fieldTypes.intType);
                    DW.filter.Add(SF);
                }
                if (!DT.findNextRow(DW))
                {
                    return "";
                }
            }
            return DW.activeRow.getString(field);
        }


    }
}
