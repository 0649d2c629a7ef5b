/*
 * Loads one tabelReklamation row by reklamationID into the caller's worker, with "*" as the
 * default column list.
 */
using System.Linq;

namespace Lannonia
{
    class tabelReklamation
    {

        /// <summary>
        /// An instance field, so each tabelReklamation object has its own table object.
        /// </summary>
        StorageTable DT = new StorageTable("tabelReklamation", "reklamationID");


        public bool load(int reklamationID ,StorageDataWorker DW ,string fields="*")
        {
            if (DT.Select(SQLType.standard, fields, "reklamationID=" + reklamationID.ToString("0"),"", ""))
            {
                if (DT.findNextRow(DW))
                {
                    return true;
                }
            }
            return false;

        }







    }
}
