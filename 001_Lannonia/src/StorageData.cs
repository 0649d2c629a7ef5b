/*
 * An in-memory table of StorageRow objects that separate StorageDataWorker cursors browse.
 * StorageData owns the row list and key field name, and a worker holds the current row, its index
 * and a list of filters. FindThisRow, findNextRow and findPreviousRow update a worker's activeRow,
 * RowPointer and isNew together. Delete removes the worker's row and resets that worker with
 * Start, so its next forward search begins at row 0. modStorageDriver holds static error text
 * shared by all callers and a per-instance row limit.
 */
using System;
using System.Collections.Generic;

namespace Lannonia
{
    public class StorageData
    {

        /// <summary>
        /// Starts with room for 500 rows, but Clear replaces it with a list of default capacity.
        /// </summary>
        public List<StorageRow> rows = new List<StorageRow>(500);
        public StorageFieldCache GlobalCache = new StorageFieldCache();
        public int newInternalID = 1;
        /// <summary>
        /// The constructor stores the key field as given, while the KeyField setter passes it
        /// through stripDatabaseName first.
        /// </summary>
        public string _KeyField = "";

        public StorageData(string keyfield)
        {
            _KeyField = keyfield;
        }
        public int RowCount
        {
            get { return rows.Count; }
        }
        public void Clear()
        {
            rows = new List<StorageRow>();
            GlobalCache = new StorageFieldCache();
            newInternalID = 1;
        }
        /// <summary>
        /// Inserting at index 0 shifts every existing row up by one, so a worker's stored
        /// RowPointer then refers to the row that was just before its own.
        /// </summary>
        public void Insert(StorageRow R)
        {
            rows.Insert(0, R);
        }

        public void Add(StorageRow R)
        {
            rows.Add(R);
        }
        public string KeyField
        {
            get { return _KeyField; }
            set { _KeyField = modUtils.stripDatabaseName(value); }
        }
        /// <summary>
        /// Writes the result into DW.isNew as well as returning it.
        /// </summary>
        public bool IsNew(StorageDataWorker DW)
        {
            DW.isNew = DW.activeRow.IsNew(_KeyField);
            return DW.isNew;
        }

        /// <summary>
        /// The value "__E__" is compared as an empty string, so those rows sort together with empty
        /// values.
        /// </summary>
        private int CompStrings(StorageRow A, StorageRow B, string field)
        {
            string S1 = A.getString(field);
            string S2 = B.getString(field);
            if (S1 == "__E__")
                S1 = "";
            if (S2 == "__E__")
                S2 = "";
            return string.Compare(S1, S2);
        }
        /// <summary>
        /// The field type is read from the first row only. A type other than the four handled
        /// leaves the order unchanged. Descending order swaps the compare arguments instead of
        /// negating the result. List.Sort is not stable, so rows with equal values may change their
        /// relative order.
        /// </summary>
        public void Sort(string field, bool Descending = false)
        {
            if (rows.Count < 1)
                return;
            field = modUtils.stripDatabaseName(field);
            fieldTypes type = rows[0].getFieldType(field);
            switch (Descending)
            {
                case false:
                    if (type == fieldTypes.stringType)
                        rows.Sort((a, b) => CompStrings(a,b,field));
                    if (type == fieldTypes.intType)
                        rows.Sort((a, b) => a.getInt(field).CompareTo(b.getInt(field)));
                    if (type == fieldTypes.decimalType)
                        rows.Sort((a, b) => a.getDecimal(field).CompareTo(b.getDecimal(field)));
                    if (type == fieldTypes.datetimeType)
                        rows.Sort((a, b) => a.getDateTime(field).CompareTo(b.getDateTime(field)));
                    break;
                default:
                    if (type == fieldTypes.stringType)
                        rows.Sort((a, b) => CompStrings(b, a, field));
                    if (type == fieldTypes.intType)
                        rows.Sort((a, b) => b.getInt(field).CompareTo(a.getInt(field)));
                    if (type == fieldTypes.decimalType)
                        rows.Sort((a, b) => b.getDecimal(field).CompareTo(a.getDecimal(field)));
                    if (type == fieldTypes.datetimeType)
                        rows.Sort((a, b) => b.getDateTime(field).CompareTo(a.getDateTime(field)));
                    break;
            }
        }

        /// <summary>
        /// A row the key field marks as new is not removed from the list, yet the method still
        /// returns true.
        /// </summary>
        public virtual bool Delete(StorageDataWorker DW)
        {
            if (DW.activeRow.IsNew(KeyField))
                return true;
            rows.Remove(DW.activeRow);
            DW.Start(); // Start a new search
            return true;
        }
        /// <summary>
        /// Jumps straight to an index without checking the worker's filters.
        /// </summary>
        public bool FindThisRow(StorageDataWorker DW, int RowNumber)
        {
            if (RowNumber < 0 || RowNumber >= rows.Count)
                return false;
            DW.activeRow = rows[RowNumber];
            DW.RowPointer = RowNumber;
            DW.isNew = false;
            return true;
        }
        public bool findPreviousRow(StorageDataWorker DW)
        {
            // The search starts just before RowPointer, or at the last row when rows were removed
            // since; with RowPointer at -1 the loop does not run and the method returns false.
            for (int i = Math.Min(DW.RowPointer, rows.Count) - 1; i >= 0; i--)
            {
                var R = rows[i];
                bool match = true;
                // Every filter must match, so an empty filter list matches every row. One field is
                // compared by its raw value. Several fields are joined with a leading "^": fields
                // A and B holding "x" and "y" give "^x^y".
                foreach (StorageFilter filter in DW.filter)
                {
                    string Flds = "";
                    if (filter.FieldName.Count == 1)
                        Flds = R.getString(filter.FieldName[0]);
                    else
                        foreach (string fieldname in filter.FieldName)
                            Flds = Flds + "^" + R.getString(fieldname);
                    if (!filter.isMatch(Flds))
                    {
                        match = false; break;
                    }
                }
                if (match)
                {
                    DW.activeRow = R;
                    DW.RowPointer = i;
                    DW.isNew = false;
                    return true;
                }
            }
            return false;
        }

        public bool findNextRow(StorageDataWorker DW)
        {
            // With RowPointer at -1 the scan starts at row 0. Otherwise it starts just after the
            // current row.
            for (int i = DW.RowPointer + 1; i < rows.Count; i++)
            {
                var R = rows[i];
                bool match = true;

                foreach (StorageFilter filter in DW.filter)
                {
                    string Flds = "";
                    if (filter.FieldName.Count == 1)
                        Flds = R.getString(filter.FieldName[0]);
                    else
                        foreach (string fieldname in filter.FieldName)
                            Flds = Flds + "^" + R.getString(fieldname);
                    if (!filter.isMatch(Flds))
                    {
                        match = false; break;
                    }
                }
                if (match)
                {
                    DW.activeRow = R;
                    DW.RowPointer = i;
                    DW.isNew = false;
                    return true;
                }
            }
            return false;
        }
    }
    /// <summary>
    /// A cursor over a StorageData list. Several workers can browse the same rows, each with its
    /// own position and filters.
    /// </summary>
    public class StorageDataWorker
    {
        public StorageRow activeRow = new StorageRow();
        private int _RowPointer = -1;
        public List<StorageFilter> filter = new List<StorageFilter>();
        public bool isNew = true;

        public StorageDataWorker(StorageFieldCache fieldcache = null)
        {
            activeRow = new StorageRow(fieldcache);
        }
        public int RowPointer
        {
            get { return _RowPointer; }
            set
            {
                // Any value below -1 is stored as -1. Values past the end of the rows are not
                // checked here, and the find methods bound their own loops.
                if (value < -1)
                {
                    _RowPointer = -1; // We use -1 to denote not found
                    return;
                }
                _RowPointer = value;
            }
        }
        /// <summary>
        /// Resets the worker to a new blank row with no position, without clearing its filters.
        /// </summary>
        public void Start(StorageFieldCache fieldcache = null)
        {
            activeRow = new StorageRow(fieldcache);
            _RowPointer = -1;
            isNew = true;
        }
    }
    public class modStorageDriver
    {
      /// <summary>
      /// These fields are static, so every user of the class reads and writes the same error text.
      /// </summary>
      public static string ErrorMSG = "";
        public static string ErrorSQL = "";
      public int LimitRows = 300000;
    }
}
