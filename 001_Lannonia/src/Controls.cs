using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Lannonia
{
    /// <summary>
    /// A text field whose type is its Tag: stringType, intType (AutoCompleteCustomSource holds min
    /// and max), decimalType, dateType, listType (AutoCompleteCustomSource holds table, key field
    /// and display field; ListValue is the chosen row's key), or opsaetning/"" (plain text).
    /// </summary>
    public class TextBoxField : TextBox
    {
        private int listValue;
        private string[] listSource;
        private List<KeyValuePair<int, string>> listRows;
        private string placeholder = "";
        public bool dateAllowedEmpty { get; set; } = true;
        public bool ownNavigation { get; set; }
        public object Value { get; set; }

        internal string type { get { return (Tag ?? "").ToString(); } }

        public string PlaceholderText
        {
            get { return placeholder; }
            set { placeholder = value ?? ""; Invalidate(); }
        }

        public string DatabaseFieldName
        {
            get { return Name.StartsWith("_") ? Name.Substring(1) : Name; }
        }

        public bool isDatabaseField()
        {
            return Name.StartsWith("_");
        }

        /// <summary>The list's table, key field and display field, as the designer puts them in AutoCompleteCustomSource.</summary>
        private string[] ListSource
        {
            get
            {
                if (listSource == null && AutoCompleteCustomSource.Count >= 3)
                {
                    listSource = new[] { AutoCompleteCustomSource[0], AutoCompleteCustomSource[1], AutoCompleteCustomSource[2] };
                    AutoCompleteCustomSource.Clear();
                    listRows = LoadListRows();
                    AutoCompleteCustomSource.AddRange(listRows.Select(r => r.Value).ToArray());
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    AutoCompleteSource = AutoCompleteSource.CustomSource;
                }
                return listSource;
            }
        }

        /// <summary>The list's rows (key, display value), read once when the field first needs them.</summary>
        private List<KeyValuePair<int, string>> LoadListRows()
        {
            var result = new List<KeyValuePair<int, string>>();
            var table = new StorageTable(listSource[0], listSource[1]);
            var DW = new StorageDataWorker();
            if (table.Select(SQLType.standard, listSource[1] + ", " + listSource[2], "", listSource[2]))
                while (table.findNextRow(DW))
                    result.Add(new KeyValuePair<int, string>(DW.activeRow.getInt(listSource[1]), DW.activeRow.getString(listSource[2])));
            return result;
        }

        /// <summary>The chosen row's key of a listType field; setting it shows that row's display value.</summary>
        public int ListValue
        {
            get { return listValue; }
            set
            {
                listValue = value;
                if (type != "listType" || DesignMode || ListSource == null)
                    return;
                var row = listRows.FirstOrDefault(r => r.Key == value);
                Text = row.Key == value && value != 0 ? row.Value : "";
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A number field takes digits, a minus and control keys only.
            if (type == "intType" && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '-')
                e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>Puts a typed value right by its type's rule, or refuses it, when the field is left.</summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            // A hidden field (a grid's column editor) is checked by its grid.
            if (Visible)
                Validate(e);
            base.OnValidating(e);
        }

        internal void Validate(CancelEventArgs e)
        {
            switch (type)
            {
                case "intType":
                    int i;
                    if (Text == "")
                        Text = "0";
                    if (!int.TryParse(Text, out i) || AutoCompleteCustomSource.Count >= 2 &&
                        (i < modUtils.stringToInt(AutoCompleteCustomSource[0]) || i > modUtils.stringToInt(AutoCompleteCustomSource[1])))
                    {
                        e.Cancel = true;
                        SelectAll();
                    }
                    break;
                case "decimalType":
                    Text = modUtils.decimalToString(modUtils.stringToDecimal(Text));
                    break;
                case "dateType":
                    Text = modUtils.stringToStringDate(Text, true, dateAllowedEmpty, true);
                    break;
                case "listType":
                    if (ListSource != null)
                    {
                        var row = listRows.FirstOrDefault(r => string.Equals(r.Value, Text, StringComparison.CurrentCultureIgnoreCase));
                        if (row.Value == null && Text != "")
                        {
                            e.Cancel = true;
                            SelectAll();
                        }
                        else
                        {
                            listValue = row.Value == null ? 0 : row.Key;
                            Text = row.Value ?? "";
                        }
                    }
                    break;
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // net48 has no PlaceholderText: it is drawn while the field is empty.
            if (m.Msg == 0x000F && Text == "" && placeholder != "" && !Focused)
                using (var g = CreateGraphics())
                    TextRenderer.DrawText(g, placeholder, Font, ClientRectangle, System.Drawing.SystemColors.GrayText, TextFormatFlags.Left);
        }

        /// <summary>Gives the fields of C (and its children) their default Value, as the designer sets it.</summary>
        public static void ResetAllTextBoxFields(Control C)
        {
            foreach (Control control in C.Controls)
            {
                if (control is TextBoxField field && field.Value != null)
                {
                    if (field.type == "listType")
                        field.ListValue = Convert.ToInt32(field.Value);
                    else if (field.Value is DateTime date)
                        field.Text = modUtils.DateToStringDate(date, true, true);
                    else if (field.Value is decimal d)
                        field.Text = modUtils.decimalToString(d);
                    else
                        field.Text = field.Value.ToString();
                }
                ResetAllTextBoxFields(control);
            }
        }
    }

    public class CheckBoxField : CheckBox
    {
        public bool isDatabaseField()
        {
            return Name.StartsWith("_");
        }
    }

    /// <summary>A panel drawn in the window colours.</summary>
    public class PanelWindow : Panel
    {
        public void setColor()
        {
            BackColor = System.Drawing.ColorTranslator.FromHtml(GlobalVars.Vars.panelColorWindow);
            ForeColor = System.Drawing.ColorTranslator.FromHtml(GlobalVars.Vars.fontColor);
            foreach (Control control in Controls)
                modUtils.setFormColor(control);
        }
    }
}
