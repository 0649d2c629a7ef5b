/*
 * Writes lines to tabelLog. Auth shows a subformAuth dialog and, only on OK, logs the message with
 * the dialog's ID appended; Save stores any text stamped with DateTime.Now.
 */
using System;
using System.Windows.Forms;

namespace Lannonia
{
    class tabelLog
    {

        public static bool Auth(Form F,string Say, string msg)
        {
            subformAuth SF = new subformAuth(Say);
            if (SF.executeDialog(F, FormBorderStyle.FixedToolWindow) != DialogResult.OK)
            {
                return false;
            }
            // E.g. msg "Rabat" with ID 7 is logged as "Rabat Auth: 7".
            msg += " Auth: " + SF.ID.ToString();
            Save(msg);

            return true;


        }
        public static void Save(string msg)
        {
            StorageTable DT = new StorageTable("tabelLog", "logID");
            StorageDataWorker DW = new StorageDataWorker();
            DW.activeRow.setDateTime("Dato", DateTime.Now);
            DW.activeRow.setString("Beskrivelse", msg);
            DT.Commit(DW);

        }

    }
}
