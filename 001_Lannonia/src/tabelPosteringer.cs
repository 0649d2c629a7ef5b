/*
 * Reads from tabelPosteringer. loadKontaktID scans the rows of one Bilag for a contact, and
 * loadPost selects one row by postID into the caller's worker, using the caller's column list.
 */
using System.Linq;

namespace Lannonia
{
    class tabelPosteringer
    {

        static StorageTable DT = new StorageTable("tabelPosteringer", "postID");


        public static int loadKontaktID(int bilag)
        {
            StorageDataWorker DW = new StorageDataWorker();
            if (DT.Select(SQLType.standard, "kontaktID", "Bilag=" + bilag.ToString("0"), "", ""))
            {
                // Rows with kontaktID 0 or below are skipped; e.g. rows with 0, 0 and 12 give 12,
                // and a Bilag with no positive value gives 0.
                while (DT.findNextRow(DW))
                {
                    int kontaktID = DW.activeRow.getInt("kontaktID");
                    if (kontaktID > 0)
                    {
                        return kontaktID;
                    }
                }
            }
            return 0;
        }

        public static bool loadPost(int postID,string fields,StorageDataWorker DW)
        {
            if (DT.Select(SQLType.standard, fields,"postID=" + postID.ToString("0"), "",""))
            {
                // The worker holds the row only when true is returned.
                if (DT.findNextRow(DW))
                {
                    return true;
                }
            }
            return false;
        }

    }
}
