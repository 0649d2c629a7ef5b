/*
 * Reads, commits and creates rows of the kassesalg table, keyed by kassesalgID. load and save work
 * on a worker the caller owns, and Add either commits a new row at once or returns its insert SQL.
 */
using System;

namespace Lannonia;

internal class tabelKassesalg
{
    private static StorageTable DT = new StorageTable("tabelKassesalg", "kassesalgID", 0);

    public static bool load(int kassesalgID, StorageDataWorker DW)
    {
        if (DT.Select(SQLType.standard, "*", "kassesalgID=" + kassesalgID.ToString("0"), "", "") && DT.findNextRow(DW))
        {
            return true;
        }
        return false;
    }

    public static void save(StorageDataWorker DW)
    {
        DT.Commit(DW);
    }

    /// <summary>
    /// With execute false, nothing is committed and the insert SQL is returned for the caller to
    /// run; with execute true, the row is committed and "" is returned.
    /// </summary>
    public static string Add(int loginID, int brugerID, int kontaktID, DateTime Dato, int Bilag, decimal Belob, decimal Betaling, string Bon, bool execute = true, int BonType = 0)
    {
        StorageDataWorker storageDataWorker = new StorageDataWorker(null);
        storageDataWorker.activeRow.setInt("loginID", loginID);
        storageDataWorker.activeRow.setInt("kontaktID", kontaktID);
        storageDataWorker.activeRow.setDateTime("Dato", Dato);
        storageDataWorker.activeRow.setInt("Bilag", Bilag);
        storageDataWorker.activeRow.setInt("brugerID", brugerID);
        storageDataWorker.activeRow.setDecimal("Belob", Belob);
        storageDataWorker.activeRow.setDecimal("Betaling", Betaling);
        storageDataWorker.activeRow.setString("Bon", Bon);
        storageDataWorker.activeRow.setInt("BonType", BonType);
        if (execute)
        {
            DT.Commit(storageDataWorker);
            return "";
        }
        return DT.getInsertSQL(storageDataWorker);
    }
}
