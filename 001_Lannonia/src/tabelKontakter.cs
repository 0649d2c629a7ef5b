/*
 * Reads and updates single contact rows by kontaktID or by contact name; each call uses either its
 * own worker or the caller's.
 */
namespace Lannonia;

internal class tabelKontakter
{
    private StorageTable DT = new StorageTable("tabelKontakter", "kontaktID", 0);
    public tabelKontakter() { }


    /// <summary>
    /// Update field in db
    /// </summary>
    public void update(int kontaktID, string field, object value)
    {
        // The worker row is given only kontaktID and the one field. value must be a string or a
        // boxed int; any other type throws InvalidCastException at the cast.
        StorageDataWorker DW = new StorageDataWorker(null);
        DW.activeRow.setInt("kontaktID", kontaktID);
        if (value is string) DW.activeRow.setString(field, (string)value); else DW.activeRow.setInt(field, (int)value);
        DT.Commit(DW);
    }

  /// <summary>
/// load only 1 field
/// </summary>
    public string load(int kontaktID, string field)
    {
        StorageDataWorker DW = new StorageDataWorker(null);
        if (DT.Select(SQLType.standard, field, "kontaktID=" + kontaktID.ToString("0"), "", "") && DT.findNextRow(DW))
        {
            return DW.activeRow.getString(field);
        }
        return "";
    }

 /// <summary>
    /// load the row by kontaktID into DW
    /// </summary>
    public bool load(int kontaktID, StorageDataWorker DW, string fields = "*")
    {
        if (DT.Select(SQLType.standard, fields, "kontaktID=" + kontaktID.ToString("0"), "", "") && DT.findNextRow(DW))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// load the row by kontaktnavn into DW
    /// </summary>
    public bool load(StorageDataWorker DW, string kontaktnavn)
    {
        // The name is escaped with SQLText; when several rows match, only the first row found is
        // loaded.
        if (DT.Select(SQLType.standard, "*", "Kontaktnavn='" + DT.SQLText(kontaktnavn) + "'", "", "") && DT.findNextRow(DW))
        {
            return true;
        }
        return false;
    }
}
