namespace Lannonia
{
    /// <summary>Access to the items by id or by item number.</summary>
    internal class tabelVare
    {
        private StorageTable DT = new StorageTable("tabelVare", "vareID", 0);

        /// <summary>Loads the item by vareID into DW.</summary>
        public bool load(int vareID, StorageDataWorker DW, string fields)
        {
            return DT.Select(SQLType.standard, fields, "vareID=" + vareID.ToString("0"), "", "") && DT.findNextRow(DW);
        }

        /// <summary>
        /// Loads the item by its number (or one of its codes) into DW; ItemMaster reads the master
        /// item (codeType 5000) behind the code. With exact false a code row is found too.
        /// </summary>
        public bool load(bool exact, string varenummer, StorageDataWorker DW, SQLType type, string fields)
        {
            string where = type == SQLType.ItemMaster || !exact ? "Code='" + DT.SQLText(varenummer) + "'" : "Varenummer='" + DT.SQLText(varenummer) + "'";
            return DT.Select(type, fields, where, "", "") && DT.findNextRow(DW);
        }
    }

    /// <summary>The item groups, loaded once and looked up by gruppeID.</summary>
    class tabelVaregruppe
    {
        static StorageTable DT = new StorageTable("tabelVaregruppe", "gruppeID");

        public static void Load()
        {
            if (!DT.Select(SQLType.standard, "*", "", "", ""))
                subformSvarBoks.Svar(null, "Kunne ikke hente varegrupper", "", System.Windows.Forms.MessageBoxButtons.OK);
        }

        public static int getIntValue(int gruppeID, string field)
        {
            StorageDataWorker DW = new StorageDataWorker();
            StorageFilter SF = new StorageFilter(gruppeID);
            SF.Add("gruppeID", fieldTypes.intType);
            DW.filter.Add(SF);
            return DT.findNextRow(DW) ? DW.activeRow.getInt(field) : 0;
        }
    }
}
