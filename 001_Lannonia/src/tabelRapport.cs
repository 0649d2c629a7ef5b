/*
 * Returns one text column of a tabelRapport row found by rapportID, or "" when the select fails or
 * no row matches.
 */
using System.Linq;

namespace Lannonia
{
    class tabelRapport
    {

        static StorageTable DT = new StorageTable("tabelRapport", "rapportID");


        public static string getValue(int rapportID,string field)
        {
            StorageDataWorker DW = new StorageDataWorker();
            // field is both the only selected column and the value read back.
            if (DT.Select(SQLType.standard, field, "rapportID=" + rapportID.ToString("0"), "",""))
            {
                if (DT.findNextRow(DW))
                {
                    return DW.activeRow.getString(field);
                }
            }
            return "";
        }



    }
}
