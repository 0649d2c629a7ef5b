using Lannonia;

/// <summary>
/// xUnit disposes each test's instance, which stops the Answers timer that Open started.
/// </summary>
public class LannoniaOptionsTests : IDisposable
{
    private Answers answers;

    public void Dispose() => answers?.Dispose();

    (LannoniaForm, formOptions, Answers) Open(params string[] more)
    {
        Db.Create();
        // The login answers come first, then the test's own answers in order.
        answers = new Answers(new[] { "anna", "hemmelig" }.Concat(more).ToArray());
        var main = new LannoniaForm();
        main.Show();
        Db.Pump(() => Application.OpenForms.OfType<formOptions>().Any());
        return (main, Application.OpenForms.OfType<formOptions>().First(), answers);
    }

    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];
    /// <summary>
    /// The form's handlers are private, so they are invoked through reflection.
    /// </summary>
    static void Call(Form form, string name, params object[] args) => typeof(formOptions).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, args);

    [Fact]
    public void MenuButtonsScrollToTheirSections()
    {
        var (main, options, answers) = Open();
        var scroller = Find<Panel>(options, "panelScroller");
        var button = Find<Button>(options, "button37");
        // The menu button's Tag holds the section panel it scrolls to.
        Assert.Same(Find<Panel>(options, "panel9"), button.Tag);
        button.PerformClick();
        // AutoScrollPosition.Y turns negative once the panel has scrolled down.
        Assert.True(scroller.AutoScrollPosition.Y < 0);
        // The sections lie one under the other.
        Assert.True(Find<Panel>(options, "panel1").Bottom <= Find<Panel>(options, "panel4").Top);
        options.Close();
        main.Close();
    }

    [Fact]
    public void DeleteButtonsRemoveTheSelectedRowAfterTheQuestion()
    {
        // One "Ja" for each of the two delete questions.
        var (main, options, answers) = Open("button:Ja", "button:Ja");
        var grid = Find<StorageViewer>(options, "Betaling").Controls.OfType<DataGridView>().Single();
        grid.Focus();
        grid.CurrentCell = grid.Rows[1].Cells[0];
        Find<Button>(options, "button27").PerformClick();
        // The second standard payment is gone.
        Assert.Equal(new[] { "Kontant", "Mobilbetaling", "Faktura" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Type"].Value));
        Assert.Equal("Skal betalingsmetode slettes?", answers.Seen.Last());
        var departments = Find<StorageViewer>(options, "Afdelinger").Controls.OfType<DataGridView>().Single();
        departments.Focus();
        departments.CurrentCell = departments.Rows[0].Cells[1];
        Find<Button>(options, "button32").PerformClick();
        Assert.Empty(departments.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow));
        // button1 saves the grids into tabelData.
        Find<Button>(options, "button1").PerformClick();
        Assert.Equal("Kontant@10|Mobilbetaling@21|Faktura@16", tabelData.Payment);
        // Without departments, department 0 with the company name comes back, as tabelData's rule says.
        Assert.Equal("0^" + tabelData.Firmanavn + "^30", tabelData._AfdelingsData);
        main.Close();
    }

    [Fact]
    public void WithNoDepartmentsStoredTheScreenOpensWithAnEmptyGrid()
    {
        var (main, options, answers) = Open();
        options.Close();
        tabelData._AfdelingsData = "";
        var again = new formOptions();
        again.Show();
        Application.DoEvents();
        Assert.Empty(Find<StorageViewer>(again, "Afdelinger").Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow));
        again.Close();
        main.Close();
    }

    [Fact]
    public void LogoByDropAndBackToStandard()
    {
        var (main, options, answers) = Open();
        string file = Path.Combine(Helpers.TempDir(), "logo.png");
        // A 40 × 20 image, so the logo's change of size can be seen.
        using (var bmp = new Bitmap(40, 20)) bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
        var data = new DataObject(DataFormats.FileDrop, new[] { file });
        // The drop handler gets the file list just as a drag and drop would pass it.
        Call(options, "ShowLogo_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        Assert.Equal(file, GlobalVars.Vars.useLogo);
        Assert.Equal(new Size(40, 20), Logo.Standard.Size);
        Assert.Equal("Logo er opdateret med nyt logo", answers.Seen.Last());
        Find<Button>(options, "button31").PerformClick();
        Assert.Equal("", GlobalVars.Vars.useLogo);
        // The standard logo is back, and its size differs from the dropped one.
        Assert.NotEqual(new Size(40, 20), Logo.Standard.Size);
        options.Close();
        main.Close();
    }

    [Fact]
    public void ThemeSizeAndSnapMessageAndTheCommandLeftOnClosing()
    {
        var (main, options, answers) = Open();
        // A colour theme is kept by Gem; "Gem størrelse" keeps the main window's size.
        Find<ComboBox>(options, "comboBox1").SelectedIndex = 2;
        Assert.Equal("#9E859E", GlobalVars.Vars.mainColor);
        main.Size = new Size(1000, 720);
        Find<Button>(options, "button28").PerformClick();
        Assert.Equal(new Size(1000, 720), GlobalVars.Vars.mainform_size);
        // A changed ms field previews a snap message, and the setting is put back.
        int before = GlobalVars.Vars.snapMessageTick;
        Find<TextBoxField>(options, "ms").Text = "900";
        Call(options, "ms_Validating", null, new System.ComponentModel.CancelEventArgs());
        Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is formSnapMessage);
        // The preview leaves the stored setting as it was. Only button1 stores 900.
        Assert.Equal(before, GlobalVars.Vars.snapMessageTick);
        Find<TextBoxField>(options, "ms").Text = "x";
        Call(options, "ms_Validating", null, new System.ComponentModel.CancelEventArgs());
        Find<TextBoxField>(options, "ms").Text = "900";
        Find<Button>(options, "button1").PerformClick();
        Assert.Equal("#9E859E", GlobalVars.Vars.mainColor);
        Assert.Equal(900, GlobalVars.Vars.snapMessageTick);
        // Closing left the "D" command for the tills.
        var logins = new StorageTable("tabelLogin", "loginID");
        var DW = new StorageDataWorker();
        Assert.True(logins.Select(SQLType.standard, "Kommando", "loginID=" + tabelLogin.loginID) && logins.findNextRow(DW));
        Assert.Equal("D", DW.activeRow.getString("Kommando"));
        // The main window's timer carries it out: the data is reloaded and the command cleared.
        tabelLogin.executeKommando(main);
        Assert.True(logins.Select(SQLType.standard, "Kommando", "loginID=" + tabelLogin.loginID) && logins.findNextRow(DW = new StorageDataWorker()));
        Assert.Equal("", DW.activeRow.getString("Kommando"));
        main.Close();
    }

    [Fact]
    public void APickedColourChangesOnlyItsOwn()
    {
        var (main, options, answers) = Open();
        string[] Others() => new[] { GlobalVars.Vars.formColor, GlobalVars.Vars.FieldColorWindow, GlobalVars.Vars.panelColorWindow, GlobalVars.Vars.fontColor, GlobalVars.Vars.ButtonColor,
            GlobalVars.Vars.ButtonfontColor, GlobalVars.Vars.ButtonEdgeColor, GlobalVars.Vars.Highlight, GlobalVars.Vars.Widgets }.Select(c => ColorTranslator.FromHtml(c).ToArgb().ToString()).ToArray();
        var before = Others();
        // The colour dialog is answered with a dark blue, then OK.
        using (Helpers.AnswerDialog("Color", dialog =>
        {
            ((ColorDialog)typeof(formOptions).GetField("colorDialog1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(options)).Color = Color.FromArgb(0, 0, 160);
            Helpers.All(dialog).OfType<Button>().First(b => b.Text == "OK").PerformClick();
        }))
            Call(options, "button7_Click", Find<Button>(options, "button7"), EventArgs.Empty);
        // Blue 160 is A0 in hex, so the dialog's colour is stored as "#0000A0".
        Assert.Equal("#0000A0", GlobalVars.Vars.mainColor);
        Assert.Equal(before, Others());
        options.Close();
        main.Close();
    }

    [Fact]
    public void FortrydBringsTheColoursBack()
    {
        var (main, options, answers) = Open();
        string colour = GlobalVars.Vars.mainColor;
        Find<ComboBox>(options, "comboBox1").SelectedIndex = 4;
        Assert.NotEqual(colour, GlobalVars.Vars.mainColor);
        // button2 puts back the colours the screen opened with.
        Find<Button>(options, "button2").PerformClick();
        Assert.Equal(colour, GlobalVars.Vars.mainColor);
        main.Close();
    }
}
