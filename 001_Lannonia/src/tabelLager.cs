/*
 * Maintains tabelLager rows keyed by section and vareID by sending hand-built SQL text through
 * DT's direct-SQL calls: clear, add, then execute. The section comes from
 * tabelLogin.getSection("tabelLager"), which returns sectionRest, and text values pass through
 * DT.SQLText before they are spliced between quotes. Create inserts a row with Lager, Bestilt,
 * Reserveret and Disponibelt at 0 only when no row exists for that section and vareID. Update
 * rewrites only Varenummer and Beskrivelse, and CreateAndUpdate sends both statements in one
 * batch, so afterwards the row exists and carries the new text. LoadLager reads the four counters
 * back.
 */
using System.Linq;

namespace Lannonia
{
    class tabelLager
    {

        static StorageTable DT = new StorageTable("tabelLager", "lagerID");

        public static void Create(int vareID, string Varenummer, string Beskrivelse)
        {
            string section = tabelLogin.getSection("tabelLager");
            Varenummer = DT.SQLText(Varenummer);
            Beskrivelse = DT.SQLText(Beskrivelse);

            DT.SQLDirectClear();
            // INSERT ... SELECT ... WHERE NOT EXISTS turns a repeated Create into a no-op.
            // ToString("0") writes the id without group separators, e.g. 1234 as "1234".
            DT.SQLDirectAdd("INSERT INTO tabelLager (section, vareID, Varenummer, Beskrivelse, Lager, Bestilt, Reserveret, Disponibelt) SELECT '" + section + "', " + vareID.ToString("0") +
                ", '" + Varenummer + "', '" + Beskrivelse + "',  0, 0, 0, 0 WHERE NOT EXISTS (SELECT 1 FROM tabelLager WHERE section='" + section + "' AND vareID=" + vareID.ToString("0") + ");");
            DT.SQLDirectExecute();

        }
        public static void Update(int vareID, string Varenummer, string Beskrivelse)
        {
            string section = tabelLogin.getSection("tabelLager");
            Varenummer = DT.SQLText(Varenummer);
            Beskrivelse = DT.SQLText(Beskrivelse);
            DT.SQLDirectClear();
            DT.SQLDirectAdd("UPDATE tabelLager SET Varenummer='" + Varenummer + "', Beskrivelse='" + Beskrivelse + "' WHERE section='" + section + "' AND vareID=" + vareID.ToString("0") + ";");
            DT.SQLDirectExecute();
        }

        public static void CreateAndUpdate(int vareID, string Varenummer, string Beskrivelse)
        {
            string section = tabelLogin.getSection("tabelLager");
            Varenummer = DT.SQLText(Varenummer);
            Beskrivelse = DT.SQLText(Beskrivelse);
            DT.SQLDirectClear();
            DT.SQLDirectAdd("INSERT INTO tabelLager (section, vareID, Varenummer, Beskrivelse, Lager, Bestilt, Reserveret, Disponibelt) SELECT '" + section + "', " + vareID.ToString("0") +
                ", '" + Varenummer + "', '" + Beskrivelse + "',  0, 0, 0, 0 WHERE NOT EXISTS (SELECT 1 FROM tabelLager WHERE section='" + section + "' AND vareID=" + vareID.ToString("0") + ");");
            // Runs after the insert in the same batch: for a just-inserted row it writes the same
            // text again, and for an existing row it brings Varenummer and Beskrivelse up to date.
            DT.SQLDirectAdd("UPDATE tabelLager SET Varenummer='" + Varenummer + "', Beskrivelse='" + Beskrivelse + "' WHERE section='" + section + "' AND vareID=" + vareID.ToString("0") + ";");
            DT.SQLDirectExecute();
        }

        public static void Delete(int vareID)
        {
            string section = tabelLogin.getSection("tabelLager");
            DT.SQLDirectClear();
            DT.SQLDirectAdd("DELETE FROM tabelLager WHERE section='" + section + "' AND vareID=" + vareID.ToString("0")+";");
            DT.SQLDirectExecute();
        }

        public static StorageDataWorker LoadLager(int vareID)
        {
            StorageDataWorker DW= new StorageDataWorker();
            // Selects the four counter columns by vareID. The worker is returned in every case and
            // holds a matching row only when both the select and the search succeed.
            if (DT.Select(SQLType.standard, "Lager,Bestilt,Reserveret,Disponibelt", "vareID=" + vareID.ToString("0"), "", ""))
            {
                DT.findNextRow(DW);
            }
            return DW;
        }

    }
}
