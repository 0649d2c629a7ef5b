using Lannonia;

public class LannoniaStartTests
{
    /// <summary>
    /// Pumps until the login fails, which disposes main, or the options screen opens. Options is
    /// null in the first case.
    /// </summary>
    static (LannoniaForm main, formOptions options) Start(Answers answers)
    {
        var main = new LannoniaForm();
        main.Show();
        Db.Pump(() => main.IsDisposed || Application.OpenForms.OfType<formOptions>().Any());
        return (main, Application.OpenForms.OfType<formOptions>().FirstOrDefault());
    }

    /// <summary>
    /// Options may be null and main may already be disposed. DoEvents lets the closing finish
    /// before the next test.
    /// </summary>
    static void Close(LannoniaForm main, formOptions options)
    {
        options?.Close();
        if (!main.IsDisposed) main.Close();
        Application.DoEvents();
    }

    [Fact]
    public void FirstStartAsksForTheDatabaseCreatesItLogsInAndOpensTheOptions()
    {
        var dir = Db.Point();
        // An empty connection string makes the program ask for the database folder on start.
        GlobalVars.Vars.connectionString = "";
        // Answers are used in the order the prompts come: folder, login, yes to creating, then the
        // section.
        using var answers = new Answers(dir, null, "anna", "hemmelig", "button:Ja", "ABC");
        var (main, options) = Start(answers);
        Assert.NotNull(options);
        Assert.Equal("Server=" + dir + ";Database=Lannonia;", GlobalVars.Vars.connectionString);
        Assert.True(File.Exists(Path.Combine(dir, "Lannonia.db")));
        Assert.Equal("ABC", tabelLogin.sectionMain);
        Close(main, options);
    }

    [Fact]
    public void LaterStartAsksOnlyForTheLogin()
    {
        Db.Create();
        using var answers = new Answers("anna", "hemmelig");
        var (main, options) = Start(answers);
        Assert.NotNull(options);
        // With a database present, only the two login prompts appear.
        Assert.Equal(new[] { "Bruger:", "Kodeord:" }, answers.Seen);
        Close(main, options);
    }

    [Fact]
    public void WrongPasswordEndsWithTheMessage()
    {
        Db.Create();
        using var answers = new Answers("anna", "forkert");
        var (main, options) = Start(answers);
        Assert.Null(options);
        Assert.True(main.IsDisposed);
        Assert.Equal("Forkert bruger eller kodeord", answers.Seen.Last());
    }

    [Fact]
    public void NoToCreatingEndsTheProgram()
    {
        // The folder holds no database, so the program offers to create one. "Nej" must end it.
        Db.Point();
        using var answers = new Answers("anna", "hemmelig", "button:Nej");
        var (main, options) = Start(answers);
        Assert.Null(options);
        Assert.True(main.IsDisposed);
    }

    [Fact]
    public void OptionsGemKeepsTheValuesAndFortrydKeepsNothing()
    {
        Db.Create();
        // There are two sets of login answers because the program is started twice.
        using var answers = new Answers("anna", "hemmelig", "anna", "hemmelig");
        var (main, options) = Start(answers);
        ((TextBox)options.Controls.Find("Firmanavn", true)[0]).Text = "Butikken";
        // Selecting the button first moves focus off the text box before the click.
        options.Controls.Find("button1", true)[0].Select();
        ((Button)options.Controls.Find("button1", true)[0]).PerformClick();
        Db.Pump(() => options.IsDisposed, 5000);
        Assert.Equal("Butikken", tabelData.Firmanavn);
        Assert.True(options.IsDisposed);
        // Clearing the value and reloading shows it came from the database, not from memory.
        tabelData.Firmanavn = "";
        tabelData.Load();
        Assert.Equal("Butikken", tabelData.Firmanavn);
        Close(main, null);

        (main, options) = Start(answers);
        Assert.Equal("Butikken", ((TextBox)options.Controls.Find("Firmanavn", true)[0]).Text);
        ((TextBox)options.Controls.Find("Firmanavn", true)[0]).Text = "Andet navn";
        ((Button)options.Controls.Find("button2", true)[0]).PerformClick();
        Db.Pump(() => options.IsDisposed, 5000);
        tabelData.Load();
        // The cancel button must leave the saved name unchanged.
        Assert.Equal("Butikken", tabelData.Firmanavn);
        Close(main, null);
    }
}
