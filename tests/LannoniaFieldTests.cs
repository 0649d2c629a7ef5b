using Lannonia;
using System.ComponentModel;

public class LannoniaFieldTests
{
    static (LannoniaForm, formOptions) Open()
    {
        Db.Create();
        using var answers = new Answers("anna", "hemmelig");
        var main = new LannoniaForm();
        main.Show();
        Db.Pump(() => Application.OpenForms.OfType<formOptions>().Any());
        return (main, Application.OpenForms.OfType<formOptions>().First());
    }

    static bool Refused(TextBoxField field, string text)
    {
        field.Text = text;
        var e = new CancelEventArgs();
        field.Validate(e);
        return e.Cancel;
    }

    [Fact]
    public void FieldsFollowTheRulesOfTheirType()
    {
        var (main, options) = Open();
        TextBoxField Field(string name) => (TextBoxField)options.Controls.Find(name, true)[0];
        // An account field shows the number of the stored kontoID and keeps the kontoID of the number picked.
        var konto = Field("Forudbetalingkonto");
        Assert.Equal("5100", konto.Text);
        Assert.False(Refused(konto, "5110"));
        Assert.Equal(tabelKontoplan.getValueByKonto("5110", "kontoID"), konto.ListValue);
        Assert.True(Refused(konto, "9999"));
        konto.Text = "5110";
        // The till field lists the logins.
        Assert.Contains("anna", Field("loginID").AutoCompleteCustomSource.Cast<string>());
        // A number field refuses letters and values outside its min and max.
        var ms = Field("ms");
        Assert.True(Refused(ms, "abc"));
        Assert.True(Refused(ms, "6000"));
        Assert.False(Refused(ms, "300"));
        // A date field turns "1503" into a date.
        var dato = Field("TestDato");
        Assert.False(Refused(dato, "1503"));
        Assert.Equal("15-03-" + DateTime.Now.Year, dato.Text);
        options.Close();
        main.Close();
    }

    [Fact]
    public void GridsShowTheStoredRowsAndCommitNewAndEditedRows()
    {
        var (main, options) = Open();
        var viewer = (StorageViewer)options.Controls.Find("Betaling", true)[0];
        var grid = viewer.Controls.OfType<DataGridView>().Single();
        void Save(int row) => typeof(StorageViewer).GetMethod("SaveRow", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(viewer, new object[] { row });
        int type = grid.Columns["Type"].Index, konto = grid.Columns["Konto"].Index;
        // The standard payments, with the number of their account.
        Assert.Equal("Kontant", grid.Rows[0].Cells[type].Value);
        Assert.Equal("5600", grid.Rows[0].Cells[konto].Value);
        // A row typed into the grid's new row.
        var cells = new object[grid.Columns.Count];
        cells[type] = "Gavekort";
        cells[konto] = "5110";
        Save(grid.Rows.Add(cells));
        grid.Rows[0].Cells[type].Value = "Kontanter";
        Save(0);
        Application.DoEvents();
        ((Button)options.Controls.Find("button1", true)[0]).PerformClick();
        Assert.StartsWith("Kontanter@10|", tabelData.Payment);
        Assert.EndsWith("|Gavekort@" + tabelKontoplan.getValueByKonto("5110", "kontoID"), tabelData.Payment);
        main.Close();
    }

    [Fact]
    public void ARowTypedAcrossTheCellsStaysInTheNewRow()
    {
        var (main, options) = Open();
        var grid = ((StorageViewer)options.Controls.Find("Afdelinger", true)[0]).Controls.OfType<DataGridView>().Single();
        var first = grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
        // Typed as a user types: a value, then Tab to the next cell; each cell commits the row.
        grid.Focus();
        grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
        foreach (var text in new[] { "Lager", "2", "9" })
        {
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            int column = grid.CurrentCell.ColumnIndex;
            if (column < grid.Columns.Count - 1) grid.CurrentCell = grid.Rows[grid.CurrentCell.RowIndex].Cells[column + 1];
            else grid.EndEdit();
            Application.DoEvents();
        }
        Assert.Equal(new object[] { "Lager", "2", "9" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        Assert.Equal(first, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        Assert.Same(grid.Rows[1], grid.CurrentRow);
        options.Close();
        main.Close();
    }
}
