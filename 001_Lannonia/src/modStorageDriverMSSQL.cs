/*
 * Builds SQL text from string templates and runs it against SQL Server through
 * Microsoft.Data.SqlClient, turning result sets into StorageRow objects and pushing edited rows
 * back as INSERT or UPDATE statements. The public SQLCommand field is shared state: each builder
 * method writes the finished statement there, and RunSelect, Insert and Update read it back, so a
 * Select overload or a get*SQL method must run before its SQL is used. Every executing method
 * opens a fresh connection with up to six attempts and a 240-second command timeout. On failure it
 * records the message and SQL in modStorageDriver.ErrorMSG and ErrorSQL, mails them, and returns
 * false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;

namespace Lannonia
{
    /// <summary>
    /// SQL Server driver. Most methods filter each table by a section value that
    /// tabelLogin.getSection works out from the bare table name, and they differ mainly in which
    /// template they fill.
    /// </summary>
    public class modStorageDriverMSSQL : modStorageDriver
    {
        /// <summary>
        /// Holds the last SQL that was built or run. The get*SQL methods leave their result here
        /// for the caller, and after a failure it still holds the statement that failed.
        /// </summary>
        public string SQLCommand = "";
        /// <summary>
        /// Public templates with numbered placeholders from {1} upward, to be filled by string
        /// replacement.
        /// </summary>
        public string builderLIMIT = " TOP {1}";
        public string builderSELECT =
            "SELECT" +
            "{1} " +
            "{2} " +
            "FROM {3}" +
            "{4}" +
            "{5}" +
            "{6}" +
            "{7}" +
            "{8};";
        public string builderVALUES =
            " VALUES ({1}" +
            "{2})";
        public string builderINSERT =
            "INSERT INTO {1} (section, {2}) {3};";
        /// <summary>
        /// Fragment that joins the target table to a derived table aliased Alias2, matching
        /// Alias2.{4} against {2}.{5}.
        /// </summary>
        public string builderUPDATESELECT =
            "{2} " +
            "SET {1} " +
            "FROM {2}" +
            " INNER JOIN " +
            "({3}) " +
            "Alias2 " +
            "ON Alias2.{4}={2}.{5}";
        public string builderUPDATE =
            "UPDATE {1}" +
            "{2}" +
            "{3};";

        /// <summary>
        /// Placeholders: {0} table prefix with a trailing dot, {1} optional TOP clause, {2} field
        /// list, {3} table expression, {4} section, {5} extra AND condition, {7} GROUP BY, {6}
        /// ORDER BY. {7} comes before {6} so that GROUP BY precedes ORDER BY in the SQL.
        /// </summary>
        private string useSELECT =
            "SELECT {1} {2} " +
            "FROM {3} " +
            "WHERE {0}section='{4}' " +
            "{5} " +
            "{7} " +
            "{6};";
        /// <summary>
        /// Item-master variant. It has no {0}, {1}, {6} or {7}, so the row limit, ORDER BY and
        /// GROUP BY given to Select have no effect. The caller's WHERE text ({5}) lands inside the
        /// subquery on tabelVare, and the outer query always returns at most one row.
        /// </summary>
        private string useMASTERSELECT =
            "SELECT TOP 1 {2} " +
            "FROM {3} " +
            "WHERE " +
            "codeType=5000 " +
            "AND Varenummer=(SELECT TOP 1 Code FROM tabelVare WHERE section='{4}' AND codeType<>4000 {5} ORDER BY codeType) " +
            "ORDER BY codeType;";
        /// <summary>
        /// Placeholders: {1} table, {2} column list, {3} section literal, {4} value list. The
        /// section column is always written first.
        /// </summary>
        private string useINSERT =
            "INSERT INTO {1} " +
            "(section, {2}) " +
            "VALUES ('{3}', {4});";
        /// <summary>
        /// Appended after the INSERT in the same batch by Insert, so ExecuteScalar returns the
        /// identity value just generated in this scope.
        /// </summary>
        private string useINSERTRETURN = @"SELECT SCOPE_IDENTITY();";
        /// <summary>
        /// Placeholders: {1} table, {2} SET list, {3} section, {4} extra condition, which callers
        /// always start with " AND ".
        /// </summary>
        private string useUPDATE =
            "UPDATE {1} " +
            "SET {2} " +
            "WHERE section='{3}' {4};";


        /// <summary>
        /// Compares the server clock (GETDATE) with the local clock and warns the user when they
        /// differ by more than five minutes. If the query fails or returns no row, the check is
        /// skipped without any message.
        /// </summary>
        public void TestTimeServer()
        {
            WaitMessage.ShowMessage("Kontakter server om klokken");
            // Selects the server time as column G from the tabelData row whose Name is 'Licens'.
            // That row only serves to carry GETDATE() back.
            StorageSQLBuilder b = new StorageSQLBuilder().SELECT(new string[] { "Data", "GETDATE() AS G" }).FROM("tabelData").WHERE(StorageSQLBuilder.IS("Name", StorageSQLBuilder.SQLCompareTypes.Equal, "Licens"));
            StorageData dbReader = new StorageData("dataID");
            if (Select(dbReader, b))
            {
                StorageDataWorker x = new StorageDataWorker(null);
                // Only the first returned row is examined.
                if (dbReader.findNextRow(x))
                {
                    DateTime dtP = x.activeRow.getDateTime("G");
                    // The subtraction is ordered so the TimeSpan is never negative. For example,
                    // local 10:07 against server 10:00 gives 7 minutes, which exceeds 5 and shows
                    // the warning.
                    if ((((DateTime.Now > dtP) ? (DateTime.Now - dtP) : (dtP - DateTime.Now)) > TimeSpan.FromMinutes(5)))
                    {
                        WaitMessage.CloseMessage();
                        subformSvarBoks.Svar(null, "Klokken på serveren afviger med mere end 5 minutter", "", MessageBoxButtons.OK);
                        return;
                    }
                }
            }
            WaitMessage.CloseMessage();
        }
        /// <summary>
        /// Returns true only if a connection opens using connectionStringCreate, which is a
        /// different string from the connectionString used by every other method. Any exception
        /// counts as failure, and the wait message is closed on both paths.
        /// </summary>
        public bool TestSqlConnection()
        {
            try
            {
                WaitMessage.ShowMessage("Kontakter server");
                using (SqlConnection dbcon = new SqlConnection(GlobalVars.Vars.connectionStringCreate))
                {
                    dbcon.Open();
                    WaitMessage.CloseMessage();
                    return true;
                }
            }
            catch
            {

            }
            WaitMessage.CloseMessage();
            return false;
        }
        /// <summary>
        /// Runs the SQL already assembled by a StorageSQLBuilder, with no section filter or row
        /// limit added here.
        /// </summary>
        public bool Select(StorageData DC, StorageSQLBuilder builder)
        {
            SQLCommand = builder.SQL;
            return RunSelect(DC);
        }
        /// <summary>
        /// Fills useSELECT, or useMASTERSELECT when ST is ItemMaster, from the arguments and then
        /// runs it. Empty Where, OrderBy or GroupBy strings drop their clauses.
        /// </summary>
        public bool Select(StorageData DC, SQLType ST, string Table, string Fields, string Where, string OrderBy, string GroupBy)
        {
            SQLCommand = useSELECT;
            if (ST == SQLType.ItemMaster)
            {
                SQLCommand = useMASTERSELECT;
            }

            // Derives the column prefix for the section filter from the table expression.
            // "tabelVare v" gives "tabelVare.", and "((tabelA INNER JOIN tabelB ON ...)" is first
            // cut at the space to "((tabelA." and then stripped of parentheses to "tabelA.".
            string scode = Table;
            int x = scode.IndexOf(' ');
            if (x >= 0)
            {
                scode = scode.Substring(0, x) + ".";
            }
            else
            {
                scode = scode + ".";
            }
            // Removes any number of leading parentheses left by a joined table expression. The
            // prefix must not be empty here, because Substring(0, 1) would throw.
            while (scode.Substring(0, 1) == "(")
            {
                scode = scode.Substring(1);
            }
            SQLCommand = SQLCommand.Replace("{0}", scode);
            // The TOP clause is left out when the field list contains "distinct" in any letter
            // case. With LimitRows 50 and no DISTINCT, the query starts "SELECT TOP 50 fields".
            if ((LimitRows > 0) && (Fields.ToLower().IndexOf("distinct") < 0))
            {
                SQLCommand = SQLCommand.Replace("{1}", "TOP " + LimitRows.ToString());
            }
            else
            {
                SQLCommand = SQLCommand.Replace("{1}", "");
            }

            SQLCommand = SQLCommand.Replace("{2}", Fields);
            SQLCommand = SQLCommand.Replace("{3}", Table);
            // The section lookup uses the prefix without its dot, so "tabelVare." is looked up as
            // "tabelVare".
            SQLCommand = SQLCommand.Replace("{4}", tabelLogin.getSection(scode.Replace(".", "")));
            // The caller's condition is appended with AND to the mandatory section test. It is
            // inserted as raw SQL text.
            if (Where != "")
            {
                SQLCommand = SQLCommand.Replace("{5}", " AND " + Where);
            }
            if (OrderBy != "")
            {
                SQLCommand = SQLCommand.Replace("{6}", " ORDER BY " + OrderBy);
            }
            if (GroupBy != "")
            {
                SQLCommand = SQLCommand.Replace("{7}", " GROUP BY " + GroupBy);
            }
            // Clears any placeholders that were not filled above, so unused clauses leave only
            // blanks.
            SQLCommand = SQLCommand.Replace("{5}", "");
            SQLCommand = SQLCommand.Replace("{6}", "");
            SQLCommand = SQLCommand.Replace("{7}", "");
            return RunSelect(DC);
        }
        /// <summary>
        /// Executes SQLCommand and appends one StorageRow per result row to DC. Rows already in DC
        /// are kept. If an error happens partway through reading, the rows added so far stay in DC
        /// and the method returns false.
        /// </summary>
        public bool RunSelect(StorageData DC)
        {
            // An empty command counts as failure and no connection is made.
            if (SQLCommand == "")
            {
                return false;
            }
            using (SqlConnection dbcon = new SqlConnection(GlobalVars.Vars.connectionString))
            {
                using (SqlCommand dbcmd = new SqlCommand(SQLCommand, dbcon))
                {
                    try
                    {
                        // Up to six Open attempts, with no delay between them. The wait message is
                        // shown once, after the first failure, and closed as soon as the loop
                        // ends. If all attempts fail, the connection stays closed, ExecuteReader
                        // then throws, and the catch below reports the error.
                        int cnt = 6;
                        bool firstOpen = false;
                        while (cnt-- > 0)
                        {
                            try
                            {
                                dbcon.Open();
                                break;
                            }
                            catch
                            {

                            }
                            if (!firstOpen)
                            {
                                WaitMessage.ShowMessage("Forbinder til server");
                            }
                            firstOpen = true;
                        }
                        if (firstOpen)
                        {
                            WaitMessage.CloseMessage();
                        }
                        // 240 seconds for the reader as a whole.
                        dbcmd.CommandTimeout = 240;
                        bool firstRead = true;
                        using (SqlDataReader dbreader = dbcmd.ExecuteReader())
                        {
                            while (dbreader.Read())
                            {
                                // Every row gets the shared DC.GlobalCache.
                                StorageRow nr = new StorageRow(DC.GlobalCache);
                                // Fields are created on the first row only, named after the reader
                                // columns. Later rows are filled by column index alone. Columns of
                                // types other than string, int, double, decimal and DateTime are
                                // neither created nor filled.
                                if (firstRead)
                                {
                                    for (int i = 0; i < dbreader.FieldCount; i++)
                                    {
                                        string fieldname = dbreader.GetName(i);
                                        if (dbreader.GetFieldType(i) == typeof(string))
                                        {
                                            nr.SQL_CreateField(fieldname);
                                        }
                                        else if (dbreader.GetFieldType(i) == typeof(int))
                                        {
                                            nr.SQL_CreateField(fieldname);
                                        }
                                        else if (dbreader.GetFieldType(i) == typeof(double) || dbreader.GetFieldType(i) == typeof(decimal))
                                        {
                                            nr.SQL_CreateField(fieldname);
                                        }
                                        else if (dbreader.GetFieldType(i) == typeof(DateTime))
                                        {
                                            nr.SQL_CreateField(fieldname);
                                        }
                                    }
                                    firstRead = false;
                                }

                                for (int i = 0; i < dbreader.FieldCount; i++)
                                {
                                    // NULL becomes a typed default: "" for strings, 0 for ints, 0m
                                    // for double and decimal columns, and 1969-01-01 for DateTime.
                                    // Callers therefore cannot tell a NULL from a stored default.
                                    if (dbreader.IsDBNull(i))
                                    {
                                        if (dbreader.GetFieldType(i) == typeof(string))
                                        {
                                            nr.SQL_AddDataToField(i, "", fieldTypes.stringType);
                                        }
                                        else if (dbreader.GetFieldType(i) == typeof(int))
                                        {
                                            nr.SQL_AddDataToField(i, 0, fieldTypes.intType);
                                        }
                                        else if (dbreader.GetFieldType(i) == typeof(double) || dbreader.GetFieldType(i) == typeof(decimal))
                                        {
                                            nr.SQL_AddDataToField(i, 0m, fieldTypes.decimalType);
                                        }
                                        else if (dbreader.GetFieldType(i) == typeof(DateTime))
                                        {
                                            nr.SQL_AddDataToField(i, new DateTime(1969, 01, 01), fieldTypes.datetimeType);
                                        }
                                    }
                                    else
                                    {
                                        if (dbreader.GetFieldType(i) == typeof(string))
                                        {
                                            // Strings are passed through decodeTEXT, which
                                            // reverses the line-break marker that encodeTEXT
                                            // writes.
                                            nr.SQL_AddDataToField(i, decodeTEXT(dbreader.GetString(i)), fieldTypes.stringType);
                                        }
                                        else if (dbreader.GetFieldType(i) == typeof(int))
                                        {
                                            nr.SQL_AddDataToField(i, dbreader.GetInt32(i), fieldTypes.intType);
                                        }
                                        else if (dbreader.GetFieldType(i) == typeof(double))
                                        {
                                            // Float columns are converted to decimal, so every
                                            // numeric non-integer field is held as decimalType.
                                            nr.SQL_AddDataToField(i, (decimal)dbreader.GetDouble(i), fieldTypes.decimalType);
                                        }
                                        else if (dbreader.GetFieldType(i) == typeof(decimal))
                                        {
                                            nr.SQL_AddDataToField(i, dbreader.GetDecimal(i), fieldTypes.decimalType);
                                        }
                                        else if (dbreader.GetFieldType(i) == typeof(DateTime))
                                        {
                                            nr.SQL_AddDataToField(i, dbreader.GetDateTime(i), fieldTypes.datetimeType);
                                        }
                                    }
                                }
                                DC.Add(nr);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Error reporting stores the message and failing SQL in the base-class
                        // statics and mails both, with tabelData.BusinessCode in the subject. A
                        // failure to send the mail is ignored, so the method still returns false.
                        try
                        {
                            modStorageDriver.ErrorMSG = ex.Message;
                            modStorageDriver.ErrorSQL = SQLCommand;
                            Mail.SendEmail("dbfejl@firma.example", "", "Database fejl " + tabelData.BusinessCode, modStorageDriver.ErrorMSG + "\n\r\n\r" + modStorageDriver.ErrorSQL);
                        }
                        catch
                        {
                        }
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Builds the INSERT for the active row into SQLCommand without running it, and returns
        /// false when there are no columns to write.
        /// </summary>
        public bool getInsertSQL(StorageDataWorker DW, string Table, string Keyfield, string VirtualFields)
        {
            // Only the text before the first space is used, so an alias such as "tabelVare v"
            // becomes "tabelVare" for both the INSERT target and the section lookup.
            if (Table.Contains(' '))
            {
                Table = Table.Substring(0, Table.IndexOf(' '));
            }

            SQLCommand = useINSERT;

            SQLCommand = SQLCommand.Replace("{1}", Table);
            SQLCommand = SQLCommand.Replace("{3}", tabelLogin.getSection(Table));

            if (!createinsert(DW, Keyfield, VirtualFields))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Fills {2} and {4} of SQLCommand from the same field list, in the same order. It needs
        /// SQLCommand to already hold a useINSERT-based template with {1} and {3} replaced.
        /// </summary>
        bool createinsert(StorageDataWorker DW, string Keyfield, string VirtualFields)
        {
            string f = "";
            // The field list comes from the row itself, given the key field and the virtual-field
            // list. The false argument here differs from the true passed by createupdate.
            List<string> ss = DW.activeRow.GetFieldList(Keyfield, VirtualFields, false);
            foreach (string s in ss)
            {
                if (f != "")
                {
                    f = f + ", ";
                }
                f = f + s;
            }
            string v = "";
            foreach (string s in ss)
            {
                if (v != "")
                {
                    v = v + ", ";
                }
                // Each value is formatted by its field type. For example, the string O'Neil
                // becomes 'O''Neil', 12.346 becomes 12.35, and a DateTime becomes a quoted
                // yyyy-MM-dd HH:mm:ss literal.
                switch (DW.activeRow.getFieldType(s))
                {
                    case fieldTypes.stringType:
                        v = v + "'" + encodeTEXT(DW.activeRow.getString(s)) + "'";
                        break;
                    case fieldTypes.intType:
                        v = v + DW.activeRow.getInt(s).ToString();
                        break;
                    case fieldTypes.decimalType:
                        v = v + SQLDecimal(DW.activeRow.getDecimal(s));
                        break;
                    case fieldTypes.datetimeType:
                        v = v + SQLDateTime(DW.activeRow.getDateTime(s));
                        break;
                }
            }
            // With no columns, the placeholders stay in SQLCommand and the caller gets false.
            if (f == "")
            {
                return false;
            }
            SQLCommand = SQLCommand.Replace("{2}", f);
            SQLCommand = SQLCommand.Replace("{4}", v);
            return true;
        }
        /// <summary>
        /// Inserts the active row, reads back the new identity value and stores it in Keyfield,
        /// then clears the row's Modified flag. The connection retry and error reporting work as in
        /// RunSelect.
        /// </summary>
        public bool Insert(StorageDataWorker DW, string Table, string Keyfield, string VirtualFields)
        {
            if (Table.Contains(' '))
            {
                Table = Table.Substring(0, Table.IndexOf(' '));
            }

            // INSERT and SCOPE_IDENTITY are sent as one batch on one connection, so the identity
            // returned belongs to this insert.
            SQLCommand = useINSERT + " " + useINSERTRETURN;

            SQLCommand = SQLCommand.Replace("{1}", Table);
            SQLCommand = SQLCommand.Replace("{3}", tabelLogin.getSection(Table));

            if (!createinsert(DW, Keyfield, VirtualFields))
            {
                return false;
            }
            try
            {
                using (SqlConnection dbcon = new SqlConnection(GlobalVars.Vars.connectionString))
                {
                    int cnt = 6;
                    bool firstOpen = false;
                    while (cnt-- > 0)
                    {
                        try
                        {
                            dbcon.Open();
                            break;
                        }
                        catch
                        {

                        }
                        if (!firstOpen)
                        {
                            WaitMessage.ShowMessage("Forbinder til server");
                        }
                        firstOpen = true;
                    }
                    if (firstOpen)
                    {
                        WaitMessage.CloseMessage();
                    }
                    using (SqlCommand dbcmd = new SqlCommand(SQLCommand, dbcon))
                    {
                        dbcmd.CommandTimeout = 240;
                        // ExecuteScalar returns the value of the SELECT, because the INSERT
                        // produces no result set. Convert.ToInt32 turns the decimal identity into
                        // an int.
                        int checknumber = Convert.ToInt32(dbcmd.ExecuteScalar());
                        DW.activeRow.setInt(Keyfield, checknumber);
                        // Modified is cleared only after the insert and key read-back succeed. On
                        // any exception the row stays marked as modified.
                        DW.activeRow.Modified = false;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    modStorageDriver.ErrorMSG = ex.Message;
                    modStorageDriver.ErrorSQL = SQLCommand;
                    Mail.SendEmail("dbfejl@firma.example", "", "Database fejl " + tabelData.BusinessCode, modStorageDriver.ErrorMSG + "\n\r\n\r" + modStorageDriver.ErrorSQL);
                }
                catch
                {
                }
                return false;
            }
        }
        /// <summary>
        /// Builds the UPDATE for the active row into SQLCommand without running it. Unlike Update,
        /// it does not treat an empty table name as a no-op.
        /// </summary>
        public bool getUpdateSQL(StorageDataWorker DW, string Table, string Keyfield, string VirtualFields)
        {
            if (Table.Contains(' '))
            {
                Table = Table.Substring(0, Table.IndexOf(' '));
            }

            SQLCommand = useUPDATE;

            SQLCommand = SQLCommand.Replace("{1}", Table);
            SQLCommand = SQLCommand.Replace("{3}", tabelLogin.getSection(Table));

            // The row is matched by its integer key as well as by section. Keyfield id with value
            // 42 gives "WHERE section='S'  AND (id=42);".
            string keywhere = "(" + Keyfield + "=" + DW.activeRow.getInt(Keyfield).ToString("0") + ")";
            SQLCommand = SQLCommand.Replace("{4}", " AND " + keywhere);
            if (!createupdate(DW, Keyfield, VirtualFields))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fills {2} of SQLCommand with "col=value" pairs joined by ", ", with values formatted as
        /// in createinsert. It returns false when the field list yields nothing.
        /// </summary>
        bool createupdate(StorageDataWorker DW, string Keyfield, string VirtualFields)
        {
            List<string> ss = DW.activeRow.GetFieldList(Keyfield, VirtualFields, true);
            string s1 = "";
            foreach (string s in ss)
            {
                if (s1 != "")
                {
                    s1 = s1 + ", ";
                }
                s1 = s1 + s + "=";
                switch (DW.activeRow.getFieldType(s))
                {
                    case fieldTypes.stringType:
                        s1 = s1 + "'" + encodeTEXT(DW.activeRow.getString(s)) + "'";
                        break;
                    case fieldTypes.intType:
                        s1 = s1 + DW.activeRow.getInt(s).ToString();
                        break;
                    case fieldTypes.decimalType:
                        s1 = s1 + SQLDecimal(DW.activeRow.getDecimal(s));
                        break;
                    case fieldTypes.datetimeType:
                        s1 = s1 + SQLDateTime(DW.activeRow.getDateTime(s));
                        break;
                }
            }
            // Because Trim is used, a list that produced only blanks is also treated as empty.
            if (s1.Trim() == "")
            {
                return false;
            }
            SQLCommand = SQLCommand.Replace("{2}", s1);
            return true;

        }
        /// <summary>
        /// Writes the active row's fields back to its keyed, section-filtered record, then clears
        /// Modified.
        /// </summary>
        public bool Update(StorageDataWorker DW, string Table, string Keyfield, string VirtualFields)
        {
            // An empty table name is reported as success without touching the database.
            if (Table == "")
            {
                return true;
            }

            if (Table.Contains(' '))
            {
                Table = Table.Substring(0, Table.IndexOf(' '));
            }

            SQLCommand = useUPDATE;

            SQLCommand = SQLCommand.Replace("{1}", Table);
            SQLCommand = SQLCommand.Replace("{3}", tabelLogin.getSection(Table));

            // Keyfield is read as an int and formatted with "0", so the key is written as a plain
            // integer.
            string keywhere = "(" + Keyfield + "=" + DW.activeRow.getInt(Keyfield).ToString("0") + ")";
            SQLCommand = SQLCommand.Replace("{4}", " AND " + keywhere);
            if (!createupdate(DW, Keyfield, VirtualFields))
            {
                return false;
            }
            try
            {
                using (SqlConnection dbcon = new SqlConnection(GlobalVars.Vars.connectionString))
                {
                    int cnt = 6;
                    bool firstOpen = false;
                    while (cnt-- > 0)
                    {
                        try
                        {
                            dbcon.Open();
                            break;
                        }
                        catch
                        {

                        }
                        if (!firstOpen)
                        {
                            WaitMessage.ShowMessage("Forbinder til server");
                        }
                        firstOpen = true;
                    }
                    if (firstOpen)
                    {
                        WaitMessage.CloseMessage();
                    }
                    using (SqlCommand dbcmd = new SqlCommand(SQLCommand, dbcon))
                    {
                        dbcmd.CommandTimeout = 240;
                        // The number of affected rows is not checked, so an UPDATE matching no row
                        // still returns true and clears Modified.
                        dbcmd.ExecuteNonQuery();
                        DW.activeRow.Modified = false;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    modStorageDriver.ErrorMSG = ex.Message;
                    modStorageDriver.ErrorSQL = SQLCommand;
                    Mail.SendEmail("dbfejl@firma.example", "", "Database fejl " + tabelData.BusinessCode, modStorageDriver.ErrorMSG + "\n\r\n\r" + modStorageDriver.ErrorSQL);
                }
                catch
                {
                }
                return false;
            }
        }
        /// <summary>
        /// Runs an UPDATE whose SET list and condition are raw SQL text from the caller. Section
        /// filtering is still added, and an empty table name returns true without doing anything.
        /// </summary>
        public bool Update(string Table, string fields, string where)
        {
            if (Table == "")
            {
                return true;
            }

            if (Table.Contains(' '))
            {
                Table = Table.Substring(0, Table.IndexOf(' '));
            }

            SQLCommand = useUPDATE;

            SQLCommand = SQLCommand.Replace("{1}", Table);
            // fields is replaced before {3}, so a literal "{3}" or "{4}" inside it would also be
            // replaced.
            SQLCommand = SQLCommand.Replace("{2}", fields);
            SQLCommand = SQLCommand.Replace("{3}", tabelLogin.getSection(Table));

            // The caller's condition is wrapped in parentheses, so an OR inside it cannot escape
            // the section test.
            string keywhere = "(" + where + ")";
            SQLCommand = SQLCommand.Replace("{4}", " AND " + keywhere);
            try
            {
                using (SqlConnection dbcon = new SqlConnection(GlobalVars.Vars.connectionString))
                {
                    int cnt = 6;
                    bool firstOpen = false;
                    while (cnt-- > 0)
                    {
                        try
                        {
                            dbcon.Open();
                            break;
                        }
                        catch
                        {

                        }
                        if (!firstOpen)
                        {
                            WaitMessage.ShowMessage("Forbinder til server");
                        }
                        firstOpen = true;
                    }
                    if (firstOpen)
                    {
                        WaitMessage.CloseMessage();
                    }
                    using (SqlCommand dbcmd = new SqlCommand(SQLCommand, dbcon))
                    {
                        dbcmd.CommandTimeout = 240;
                        dbcmd.ExecuteNonQuery();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    modStorageDriver.ErrorMSG = ex.Message;
                    modStorageDriver.ErrorSQL = SQLCommand;
                    Mail.SendEmail("dbfejl@firma.example", "", "Database fejl " + tabelData.BusinessCode, modStorageDriver.ErrorMSG + "\n\r\n\r" + modStorageDriver.ErrorSQL);
                }
                catch
                {
                }
                return false;
            }
        }
        /// <summary>
        /// Runs a builder's SQL as a non-query. Empty SQL returns false, whereas SQLDirect returns
        /// true for an empty string.
        /// </summary>
        public bool Execute(StorageSQLBuilder builder)
        {
            SQLCommand = builder.SQL;

            if (SQLCommand == "")
            {
                return false;
            }
            try
            {
                using (SqlConnection dbcon = new SqlConnection(GlobalVars.Vars.connectionString))
                {
                    int cnt = 6;
                    bool firstOpen = false;
                    while (cnt-- > 0)
                    {
                        try
                        {
                            dbcon.Open();
                            break;
                        }
                        catch
                        {

                        }
                        if (!firstOpen)
                        {
                            WaitMessage.ShowMessage("Forbinder til server");
                        }
                        firstOpen = true;
                    }
                    if (firstOpen)
                    {
                        WaitMessage.CloseMessage();
                    }
                    using (SqlCommand dbcmd = new SqlCommand(SQLCommand, dbcon))
                    {
                        dbcmd.CommandTimeout = 240;
                        dbcmd.ExecuteNonQuery();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    modStorageDriver.ErrorMSG = ex.Message;
                    modStorageDriver.ErrorSQL = SQLCommand;
                    Mail.SendEmail("dbfejl@firma.example", "", "Database fejl " + tabelData.BusinessCode, modStorageDriver.ErrorMSG + "\n\r\n\r" + modStorageDriver.ErrorSQL);
                }
                catch
                {
                }
                return false;
            }
        }
        /// <summary>
        /// Runs the given SQL as is, with no section filter added. It does not change SQLCommand,
        /// and on failure it records savedSQL itself as ErrorSQL.
        /// </summary>
        public bool SQLDirect(string savedSQL)
        {
            // Empty input counts as nothing to do and returns true.
            if (savedSQL == "")
            {
                return true;
            }
            try
            {
                using (SqlConnection dbcon = new SqlConnection(GlobalVars.Vars.connectionString))
                {
                    int cnt = 6;
                    bool firstOpen = false;
                    while (cnt-- > 0)
                    {
                        try
                        {
                            dbcon.Open();
                            break;
                        }
                        catch
                        {

                        }
                        if (!firstOpen)
                        {
                            WaitMessage.ShowMessage("Forbinder til server");
                        }
                        firstOpen = true;
                    }
                    if (firstOpen)
                    {
                        WaitMessage.CloseMessage();
                    }
                    using (SqlCommand dbcmd = new SqlCommand(savedSQL, dbcon))
                    {
                        dbcmd.CommandTimeout = 240;
                        dbcmd.ExecuteNonQuery();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    modStorageDriver.ErrorMSG = ex.Message;
                    modStorageDriver.ErrorSQL = savedSQL;
                    Mail.SendEmail("dbfejl@firma.example", "", "Database fejl " + tabelData.BusinessCode, modStorageDriver.ErrorMSG + "\n\r\n\r" + modStorageDriver.ErrorSQL);
                }
                catch
                {
                }
                return false;
            }

        }
        /// <summary>
        /// Only doubles single quotes, for use inside a quoted SQL literal. Line breaks pass
        /// through unchanged.
        /// </summary>
        public virtual string SQLText(string t)
        {
            return t.Replace("'", "''");
        }
        /// <summary>
        /// Doubles quotes, then drops every "\n" and replaces each "\r" with the marker text
        /// CHR(13)+CHR(10). That text is stored literally inside the string. "a\r\nb" becomes
        /// "aCHR(13)+CHR(10)b", and a lone "\n" is lost.
        /// </summary>
        public virtual string encodeTEXT(string t)
        {
            t = t.Replace("'", "''");
            t = t.Replace("\n", "");
            t = t.Replace("\r", "CHR(13)+CHR(10)");
            return t;
        }
        /// <summary>
        /// Turns the marker back into "\r\n", so a stored "aCHR(13)+CHR(10)b" reads as "a", line
        /// break, "b".
        /// </summary>
        public virtual string decodeTEXT(string t)
        {
            return t.Replace("CHR(13)+CHR(10)", "\r\n");
        }
        /// <summary>
        /// The time is formatted with the invariant culture so the separators are always colons,
        /// whatever the current culture's time separator is.
        /// </summary>
        public virtual string SQLDateTime(DateTime dt)
        {
            return "'" + dt.ToString("yyyy-MM-dd") + " " + dt.ToString("HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// Rounds to two decimals, then changes a comma decimal separator to a dot. 12.346 becomes
        /// "12.35" and -3.5 becomes "-3.50".
        /// </summary>
        public virtual string SQLDecimal(decimal d)
        {
            return d.ToString("0.00").Replace(",", ".");
        }

        /// <summary>
        /// Appends every row of table to filename as one line of the form "!INSERT INTO table
        /// (cols) VALUES (vals);". It returns false after reporting any read or write error.
        /// </summary>
        public bool Backup(string table, string filename)
        {
            string sqlcmd = "SELECT * FROM " + table;
            using (SqlConnection dbcon = new SqlConnection(GlobalVars.Vars.connectionString))
            {
                using (SqlCommand dbcmd = new SqlCommand(sqlcmd, dbcon))
                {
                    try
                    {
                        int cnt = 6;
                        bool firstOpen = false;
                        while (cnt-- > 0)
                        {
                            try
                            {
                                dbcon.Open();
                                break;
                            }
                            catch
                            {

                            }
                            if (!firstOpen)
                            {
                                WaitMessage.ShowMessage("Forbinder til server");
                            }
                            firstOpen = true;
                        }
                        if (firstOpen)
                        {
                            WaitMessage.CloseMessage();
                        }
                        dbcmd.CommandTimeout = 240;
                        WaitMessage.ShowMessage("Gemmer tabel " + table);
                        // The file is opened in append mode, so several tables can go into one
                        // file. It is written with code page 28591.
                        using (StreamWriter sw = new StreamWriter(filename, true, Encoding.GetEncoding(28591)))
                        {
                            using (SqlDataReader dbreader = dbcmd.ExecuteReader())
                            {
                                while (dbreader.Read())
                                {
                                    string f = "";
                                    string v = "";
                                    for (int fld = 0; fld < dbreader.FieldCount; fld++)
                                    {
                                        if (f != "")
                                        {
                                            f = f + ",";
                                            v = v + ",";
                                        }
                                        f = f + dbreader.GetName(fld);
                                        // NULLs are written as the same defaults RunSelect uses,
                                        // except that types outside string, int, decimal and
                                        // DateTime are written as NULL.
                                        if (dbreader.IsDBNull(fld))
                                        {
                                            if (dbreader.GetFieldType(fld) == typeof(string))
                                            {
                                                v = v + "''";
                                            }
                                            else if (dbreader.GetFieldType(fld) == typeof(int))
                                            {
                                                v = v + "0";
                                            }
                                            else if (dbreader.GetFieldType(fld) == typeof(decimal))
                                            {
                                                v = v + "0";
                                            }
                                            else if (dbreader.GetFieldType(fld) == typeof(System.DateTime))
                                            {
                                                v = v + SQLDateTime(new DateTime(1969, 01, 01));
                                            }
                                            else
                                            {
                                                v = v + "NULL";
                                            }
                                        }
                                        else if (dbreader.GetFieldType(fld) == typeof(string))
                                        {
                                            v = v + "'" + SQLText(dbreader.GetString(fld)) + "'";
                                        }
                                        else if (dbreader.GetFieldType(fld) == typeof(int))
                                        {
                                            v = v + dbreader.GetInt32(fld).ToString("0");
                                        }
                                        else if (dbreader.GetFieldType(fld) == typeof(decimal))
                                        {
                                            v = v + SQLDecimal(dbreader.GetDecimal(fld));
                                        }
                                        else if (dbreader.GetFieldType(fld) == typeof(DateTime))
                                        {
                                            v = v + SQLDateTime(dbreader.GetDateTime(fld));
                                        }
                                        else
                                        {
                                            // Non-NULL values of any other type, including double,
                                            // are converted with the invariant culture and written
                                            // as quoted strings.
                                            v = v + "'" + SQLText(Convert.ToString(dbreader.GetValue(fld), System.Globalization.CultureInfo.InvariantCulture)) + "'";
                                        }
                                    }
                                    // The leading "!" is part of each written line, before the
                                    // INSERT keyword.
                                    string insertcmd = "!INSERT INTO " + table + " (" + f + ") VALUES (" + v + ");";
                                    sw.WriteLine(insertcmd);
                                }
                            }
                        }
                        WaitMessage.CloseMessage();
                    }
                    catch (Exception ex)
                    {
                        // The "saving table" wait message is closed here as well, so it does not
                        // stay open after a failure.
                        WaitMessage.CloseMessage();
                        try
                        {
                            modStorageDriver.ErrorMSG = ex.Message;
                            modStorageDriver.ErrorSQL = sqlcmd;
                            Mail.SendEmail("dbfejl@firma.example", "", "Database fejl " + tabelData.BusinessCode, modStorageDriver.ErrorMSG + "\n\r\n\r" + modStorageDriver.ErrorSQL);
                        }
                        catch
                        {
                        }
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
