using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Data.SqlClient;

namespace Lannonia
{
    public enum fieldTypes { stringType, intType, decimalType, datetimeType }

    public enum SQLType { standard, ItemMaster }

    /// <summary>
    /// The field names and types shared by all rows of one StorageData; field names are stored
    /// stripped (x AS y is y, t.f is f).
    /// </summary>
    public class StorageFieldCache
    {
        public List<string> Names = new List<string>();
        public List<fieldTypes> Types = new List<fieldTypes>();
        /// <summary>
        /// Lookups ignore case, so "Name" and "name" share one slot; Names keeps the spelling first
        /// added.
        /// </summary>
        private readonly Dictionary<string, int> index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public int IndexOf(string field)
        {
            return index.TryGetValue(modUtils.stripDatabaseName(field), out int i) ? i : -1;
        }

        /// <summary>
        /// A field already known keeps its index and its first type; the type passed again is
        /// ignored.
        /// </summary>
        public int Add(string field, fieldTypes type)
        {
            field = modUtils.stripDatabaseName(field);
            int i = IndexOf(field);
            if (i >= 0)
                return i;
            // The slot is Names.Count before the add, so index, Names and Types stay in step.
            index[field] = Names.Count;
            Names.Add(field);
            Types.Add(type);
            return Names.Count - 1;
        }
    }

    /// <summary>
    /// One row: a typed value for each field of its cache. A missing field reads as empty/0.
    /// </summary>
    public class StorageRow
    {
        private readonly StorageFieldCache cache;
        private readonly List<object> values = new List<object>();
        private readonly HashSet<int> changed = new HashSet<int>();
        public bool Modified { get; set; }

        public StorageRow() : this(null) { }

        public StorageRow(StorageFieldCache cache)
        {
            // Without a cache the row gets one of its own, shared with no other row.
            this.cache = cache ?? new StorageFieldCache();
        }

        private object get(string field)
        {
            int i = cache.IndexOf(field);
            // The cache is shared, so another row may have added fields this row never got; those
            // ordinals lie past values and read as null.
            return i >= 0 && i < values.Count ? values[i] : null;
        }

        private void set(string field, object value, fieldTypes type)
        {
            int i = cache.Add(field, type);
            // Pads with nulls so values[i] lines up with the cache ordinal; a null slot reads as
            // missing and is never written.
            while (values.Count <= i)
                values.Add(null);
            values[i] = value;
            // Only the ordinals recorded here go into an update.
            changed.Add(i);
            Modified = true;
        }

        public string getString(string field)
        {
            switch (get(field))
            {
                case null: return "";
                case decimal d: return modUtils.decimalToString(d);
                // A fixed invariant format, so the text does not follow the machine culture and
                // getDateTime reads it back.
                case DateTime dt: return dt.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                case object o: return o.ToString();
            }
        }

        public int getInt(string field)
        {
            switch (get(field))
            {
                case int i: return i;
                // Truncates toward zero (2.7 gives 2, -2.7 gives -2); a value outside the int
                // range throws OverflowException.
                case decimal d: return (int)d;
                case string s: return modUtils.stringToInt(s);
                default: return 0;
            }
        }

        public decimal getDecimal(string field)
        {
            switch (get(field))
            {
                case decimal d: return d;
                case int i: return i;
                case string s: return modUtils.stringToDecimal(s);
                default: return 0m;
            }
        }

        public DateTime getDateTime(string field)
        {
            switch (get(field))
            {
                case DateTime dt: return dt;
                case string s when DateTime.TryParse(s, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime p): return p;
                // A missing or unreadable value reads as 1969-01-01, not DateTime.MinValue.
                default: return new DateTime(1969, 01, 01);
            }
        }

        /// <summary>
        /// Null is stored as "" so the field counts as set; a null slot would be left out of the
        /// field list.
        /// </summary>
        public void setString(string field, string value) { set(field, value ?? "", fieldTypes.stringType); }
        public void setInt(string field, int value) { set(field, value, fieldTypes.intType); }
        public void setDecimal(string field, decimal value) { set(field, value, fieldTypes.decimalType); }
        public void setDateTime(string field, DateTime value) { set(field, value, fieldTypes.datetimeType); }

        public fieldTypes getFieldType(string field)
        {
            int i = cache.IndexOf(field);
            // An unknown field reports stringType.
            return i >= 0 ? cache.Types[i] : fieldTypes.stringType;
        }

        /// <summary>No key value yet.</summary>
        public bool IsNew(string keyField)
        {
            // A missing key reads as 0, so a row without one also counts as new.
            return getInt(keyField) == 0;
        }

        public void SQL_CreateField(string name)
        {
            // Only the shared cache grows; the ordinal given here is the one SQL_AddDataToField
            // must use.
            cache.Add(name, fieldTypes.stringType);
        }

        /// <summary>Fills the field at ordinal as a select reads it; the row is not modified by it.</summary>
        public void SQL_AddDataToField(int ordinal, object value, fieldTypes t)
        {
            // The type lands in the shared cache, so it applies to every row. An ordinal never
            // created throws ArgumentOutOfRangeException. The changed set stays untouched, so a
            // row just read gives an empty update list.
            cache.Types[ordinal] = t;
            while (values.Count <= ordinal)
                values.Add(null);
            values[ordinal] = value;
        }

        /// <summary>
        /// The fields to write, without the key field, the comma-separated virtual fields and
        /// section (the driver writes it): for an insert every field the row holds, for an update
        /// only the fields set since the row was read.
        /// </summary>
        public List<string> GetFieldList(string keyField, string virtualFields, bool forUpdate)
        {
            // Names are compared stripped and without case; the key and section are always
            // skipped.
            var skip = new HashSet<string>(virtualFields.Split(',').Select(f => modUtils.stripDatabaseName(f.Trim())), StringComparer.OrdinalIgnoreCase)
            {
                modUtils.stripDatabaseName(keyField), "section"
            };
            var result = new List<string>();
            for (int i = 0; i < values.Count; i++)
                if (values[i] != null && !skip.Contains(cache.Names[i]) && (!forUpdate || changed.Contains(i)))
                    result.Add(cache.Names[i]);
            return result;
        }
    }

    /// <summary>
    /// A row passes when its field (or its fields joined as "^a^b") matches the value: numbers by
    /// value, text without regard to case.
    /// </summary>
    public class StorageFilter
    {
        public List<string> FieldName = new List<string>();
        private readonly List<fieldTypes> types = new List<fieldTypes>();
        private readonly string value;

        public StorageFilter(object value)
        {
            this.value = value is decimal d ? modUtils.decimalToString(d) : Convert.ToString(value);
        }

        public void Add(string fieldName, fieldTypes type)
        {
            FieldName.Add(modUtils.stripDatabaseName(fieldName));
            types.Add(type);
        }

        public bool isMatch(string value)
        {
            // Numbers are compared by value only when one field is filtered; a joined "^a^b" value
            // is always compared as text.
            if (FieldName.Count == 1 && types[0] == fieldTypes.intType)
                return modUtils.stringToInt(value) == modUtils.stringToInt(this.value);
            if (FieldName.Count == 1 && types[0] == fieldTypes.decimalType)
                return modUtils.stringToDecimal(value) == modUtils.stringToDecimal(this.value);
            // Case is folded by the current culture, so the result can differ between machines.
            return string.Equals(value, this.value, StringComparison.CurrentCultureIgnoreCase);
        }
    }

    /// <summary>
    /// A StorageData backed by one table through modStorageDriverMSSQL. A table named "" keeps its
    /// rows in memory only.
    /// </summary>
    public class StorageTable : StorageData
    {
        private readonly modStorageDriverMSSQL driver = new modStorageDriverMSSQL();
        private readonly StringBuilder direct = new StringBuilder();
        public string Table;
        public string VirtualFields = "";

        public StorageTable(string table, string keyField = "", int limitRows = 300000) : base(keyField)
        {
            Table = table;
            KeyField = keyField;
            driver.LimitRows = limitRows;
        }

        public bool Select(SQLType type, string fields, string where, string orderBy = "", string groupBy = "")
        {
            // Rows are replaced, not appended; a failed select leaves the table empty.
            Clear();
            return driver.Select(this, type, Table, fields, where, orderBy, groupBy);
        }

        public bool Select(StorageSQLBuilder builder)
        {
            Clear();
            return driver.Select(this, builder);
        }

        /// <summary>Loads the row whose field (and field2) holds value (and value2), else leaves a new row in DW.</summary>
        public bool findRow(StorageDataWorker DW, string field, string value, string field2 = "", string value2 = "")
        {
            // An exact, case-sensitive text match; the first matching row wins, and field2 ""
            // ignores the second pair.
            for (int i = 0; i < rows.Count; i++)
                if (rows[i].getString(field) == value && (field2 == "" || rows[i].getString(field2) == value2))
                    return FindThisRow(DW, i);
            // The new row uses GlobalCache, so it shares the field list of the loaded rows.
            DW.Start(GlobalCache);
            return false;
        }

        /// <summary>Inserts the row when it is new, otherwise updates it.</summary>
        public bool Commit(StorageDataWorker DW)
        {
            bool ok;
            if (!DW.activeRow.IsNew(KeyField))
                ok = driver.Update(DW, Table, KeyField, VirtualFields);
            else if (Table == "")
            {
                // A table kept in memory hands out its own running ID; the post-increment gives
                // the current value, then moves on.
                DW.activeRow.setInt(KeyField, newInternalID++);
                ok = true;
            }
            else
                ok = driver.Insert(DW, Table, KeyField, VirtualFields);
            // A row that was already loaded is not added a second time.
            if (ok && !rows.Contains(DW.activeRow))
                Add(DW.activeRow);
            DW.isNew = false;
            return ok;
        }

        public override bool Delete(StorageDataWorker DW)
        {
            if (Table != "" && !DW.activeRow.IsNew(KeyField))
            {
                // Only the first word of Table is used, so "items i" deletes from items.
                string table = Table.Split(' ')[0];
                try
                {
                    using (SqlConnection dbcon = new SqlConnection(GlobalVars.Vars.connectionString))
                    using (SqlCommand dbcmd = new SqlCommand("DELETE FROM " + table + " WHERE section=@section AND " + KeyField + "=@key;", dbcon))
                    {
                        dbcon.Open();
                        dbcmd.Parameters.AddWithValue("@section", tabelLogin.getSection(table));
                        dbcmd.Parameters.AddWithValue("@key", DW.activeRow.getInt(KeyField));
                        dbcmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // On failure the error is left in ErrorMSG and the row stays in memory,
                    // because base.Delete is not reached.
                    modStorageDriver.ErrorMSG = ex.Message;
                    return false;
                }
            }
            // New rows and rows of an in-memory table are removed only from memory.
            return base.Delete(DW);
        }

        public void AddVirtualField(string field)
        {
            // Comma-joined, the form GetFieldList splits.
            VirtualFields = VirtualFields == "" ? field : VirtualFields + "," + field;
        }

        public string getInsertSQL(StorageDataWorker DW)
        {
            // "" when the driver builds no statement.
            return driver.getInsertSQL(DW, Table, KeyField, VirtualFields) ? driver.SQLCommand : "";
        }

        public string getUpdateSQL(StorageDataWorker DW)
        {
            return driver.getUpdateSQL(DW, Table, KeyField, VirtualFields) ? driver.SQLCommand : "";
        }

        public string SQLText(string t) { return driver.SQLText(t); }
        public string SQLDateTime(DateTime dt) { return driver.SQLDateTime(dt); }

        public void SQLDirectClear() { direct.Clear(); }
        /// <summary>
        /// Each statement goes on its own line and all run as one batch.
        /// </summary>
        public void SQLDirectAdd(string sql) { direct.AppendLine(sql); }
        /// <summary>
        /// The buffer is not cleared here, so a second call runs the same statements again until
        /// SQLDirectClear.
        /// </summary>
        public bool SQLDirectExecute() { return driver.SQLDirect(direct.ToString()); }
    }

    /// <summary>
    /// Builds a SELECT in the driver's builderSELECT form; each method changes the builder and
    /// returns it.
    /// </summary>
    public class StorageSQLBuilder
    {
        public enum SQLCompareTypes { Equal, GreaterEqual, LesserEqual }

        public class Condition
        {
            public virtual string SQL { get; set; } = "";
        }

        public class AndCondition : Condition
        {
            private readonly List<Condition> parts = new List<Condition>();
            public AndCondition Add(Condition c) { parts.Add(c); return this; }
            /// <summary>
            /// The parentheses keep a nested AND together when it is joined into an outer
            /// condition.
            /// </summary>
            public override string SQL { get => "(" + string.Join(" AND ", parts.Select(p => p.SQL)) + ")"; }
        }

        private static readonly modStorageDriverMSSQL driver = new modStorageDriverMSSQL();
        private string fields = "", from = "", joins = "", where = "", groupBy = "", orderBy = "";

        public static AndCondition AND { get { return new AndCondition(); } }

        public static Condition IS(string field, SQLCompareTypes op, object value)
        {
            // Text is quoted through SQLText, and other values use the invariant culture, so 1.5m
            // becomes 1.5 and never 1,5. The field name goes in as given.
            string v = value is DateTime dt ? driver.SQLDateTime(dt) : value is string s ? "'" + driver.SQLText(s) + "'" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            string o = op == SQLCompareTypes.Equal ? "=" : op == SQLCompareTypes.GreaterEqual ? ">=" : "<=";
            return new Condition { SQL = field + o + v };
        }

        public StorageSQLBuilder SELECT(string[] f) { fields = string.Join(", ", f); return this; }
        public StorageSQLBuilder FROM(string table) { from = table; return this; }
        public StorageSQLBuilder INNERJOIN(string table, string on) { joins += " INNER JOIN " + table + " ON " + on; return this; }
        /// <summary>
        /// WHERE, GROUP_BY and ORDER_BY replace any earlier call; INNERJOIN appends.
        /// </summary>
        public StorageSQLBuilder WHERE(Condition c) { where = " WHERE " + c.SQL; return this; }
        public StorageSQLBuilder GROUP_BY(string[] f) { groupBy = " GROUP BY " + string.Join(", ", f); return this; }
        public StorageSQLBuilder ORDER_BY(string[] f) { orderBy = " ORDER BY " + string.Join(", ", f); return this; }

        public string SQL
        {
            get
            {
                // {1} and {8} are always left empty.
                return driver.builderSELECT.Replace("{1}", "").Replace("{2}", fields).Replace("{3}", from)
                    .Replace("{4}", joins).Replace("{5}", where).Replace("{6}", groupBy).Replace("{7}", orderBy).Replace("{8}", "");
            }
        }
    }

    /// <summary>Only named by a using static in Rapporter.cs.</summary>
    public static class StorageFieldDefinition { }
}
