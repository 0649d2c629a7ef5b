using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Lannonia
{
    /// <summary>
    /// A grid over a StorageTable: one column for each child TextBoxField named "_Field", which is
    /// that column's editor (its type rules the cell, its PlaceholderText or name heads the
    /// column). An added or edited row is committed to the table and RowSaved is raised with it.
    /// </summary>
    public class StorageViewer : UserControl
    {
        private readonly DataGridView grid = new DataGridView();
        private StorageTable table;
        private List<TextBoxField> editors = new List<TextBoxField>();
        // The row the user chose; the grid moves its current cell by itself when it loses focus.
        private int selected = -1;

        public string AdjustableField { get; set; } = "";
        public bool ReadOnly { get; set; }
        public bool EmptyMasterField { get; set; }
        public bool LockMasterField { get; set; }
        public string EditorText { get; set; } = "";
        public Color HeaderColor { set { grid.ColumnHeadersDefaultCellStyle.BackColor = value; grid.EnableHeadersVisualStyles = false; } }
        public event Action<StorageDataWorker> RowSaved;

        public StorageViewer()
        {
            grid.Dock = DockStyle.Fill;
            grid.RowHeadersVisible = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.CellEndEdit += (s, e) => SaveRow(e.RowIndex);
            grid.CurrentCellChanged += (s, e) => { if (grid.ContainsFocus && grid.CurrentRow != null) selected = grid.CurrentRow.Index; };
            grid.CellValidating += (s, e) => e.Cancel = !Valid(editors[e.ColumnIndex], e.FormattedValue?.ToString() ?? "");
            Controls.Add(grid);
        }

        public void Execute(StorageTable data, StorageDataWorker DW)
        {
            table = data;
            editors = Controls.OfType<TextBoxField>().Where(t => t.isDatabaseField()).OrderBy(t => t.TabIndex).ToList();
            grid.Columns.Clear();
            foreach (var editor in editors)
            {
                editor.Visible = false;
                var column = grid.Columns[grid.Columns.Add(editor.DatabaseFieldName, editor.PlaceholderText != "" ? editor.PlaceholderText : editor.DatabaseFieldName)];
                column.AutoSizeMode = editor.DatabaseFieldName == AdjustableField ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
                column.Width = editor.Width;
            }
            // The master field is the first column: locked, it can't be edited.
            if (grid.Columns.Count > 0)
                grid.Columns[0].ReadOnly = LockMasterField;
            grid.ReadOnly = ReadOnly;
            grid.AllowUserToAddRows = !ReadOnly;
            grid.BringToFront();
            Refresh();
        }

        private bool Valid(TextBoxField editor, string text)
        {
            editor.Text = text;
            var args = new System.ComponentModel.CancelEventArgs();
            editor.Validate(args);
            return !args.Cancel;
        }

        /// <summary>Commits the grid row at index: a row of the table is updated, the new row inserted.</summary>
        private void SaveRow(int index)
        {
            if (table == null || index < 0 || index >= grid.Rows.Count || grid.Rows[index].IsNewRow && grid.Rows[index].Cells.Cast<DataGridViewCell>().All(c => c.Value == null))
                return;
            var DW = new StorageDataWorker();
            if (!table.FindThisRow(DW, index))
                DW.Start(table.GlobalCache);
            for (int c = 0; c < editors.Count; c++)
            {
                var editor = editors[c];
                editor.Text = grid.Rows[index].Cells[c].Value?.ToString() ?? "";
                editor.Validate(new System.ComponentModel.CancelEventArgs());
                if (editor.type == "listType")
                    DW.activeRow.setString(editor.DatabaseFieldName, editor.ListValue.ToString("0"));
                else if (editor.type == "intType")
                    DW.activeRow.setInt(editor.DatabaseFieldName, modUtils.stringToInt(editor.Text));
                else
                    DW.activeRow.setString(editor.DatabaseFieldName, editor.Text);
            }
            table.Commit(DW);
            RowSaved?.Invoke(DW);
            BeginInvoke(new Action(Refresh));
        }

        /// <summary>The selected row's worker; isNew when no stored row is selected.</summary>
        public StorageDataWorker GetActiveRow()
        {
            var DW = new StorageDataWorker();
            if (table != null)
                table.FindThisRow(DW, selected);
            return DW;
        }

        /// <summary>Shows the table's rows again.</summary>
        public override void Refresh()
        {
            if (table != null && !grid.IsCurrentCellInEditMode)
            {
                int row = grid.CurrentCell?.RowIndex ?? -1, column = grid.CurrentCell?.ColumnIndex ?? 0;
                bool onNewRow = grid.CurrentRow?.IsNewRow == true;
                grid.Rows.Clear();
                var DW = new StorageDataWorker();
                for (int r = 0; r < table.RowCount; r++)
                {
                    table.FindThisRow(DW, r);
                    grid.Rows.Add(editors.Select(editor => (object)Shown(editor, DW.activeRow.getString(editor.DatabaseFieldName))).ToArray());
                }
                // The current cell stays where the user was, so the next value typed lands in that row.
                if (row >= 0 && grid.Rows.Count > 0)
                    grid.CurrentCell = grid.Rows[onNewRow ? grid.Rows.Count - 1 : Math.Min(row, grid.Rows.Count - 1)].Cells[column];
            }
            base.Refresh();
        }

        private static string Shown(TextBoxField editor, string value)
        {
            if (editor.type != "listType")
                return value;
            editor.ListValue = modUtils.stringToInt(value);
            return editor.Text;
        }

        /// <summary>Ends an open edit, as the forms call it when closing.</summary>
        public void CloseViewer()
        {
            grid.EndEdit();
        }
    }
}
