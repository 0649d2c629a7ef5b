using Lannonia;

/// Answers the program's modal dialogs from the test: each answer is a text to type into an input
/// box (then OK), or "button:Text" to press that button; with no answer left, the first button.
sealed class Answers : IDisposable
{
    private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 };
    private readonly Queue<string> answers;
    public readonly List<string> Seen = new List<string>();

    public Answers(params string[] answers)
    {
        this.answers = new Queue<string>(answers);
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if ((f is subformSvarBoks || f is subformInputBoks) && f.Visible)
                {
                    Seen.Add(string.Join(" ", f.Controls.OfType<Label>().Select(l => l.Text)));
                    string answer = this.answers.Count > 0 ? this.answers.Dequeue() : null;
                    var buttons = f.Controls.OfType<Button>().ToList();
                    if (answer != null && answer.StartsWith("button:"))
                        buttons.First(b => b.Text.StartsWith(answer.Substring(7))).PerformClick();
                    else
                    {
                        if (answer != null) f.Controls.OfType<TextBoxField>().First().Text = answer;
                        buttons[0].PerformClick();
                    }
                    return;
                }
        };
        timer.Start();
    }

    public void Dispose() => timer.Dispose();
}

static class Db
{
    /// Points the program at a new folder and lets modSQL make its database, tables and standard rows.
    public static string Create(string user = "anna", string pwd = "hemmelig", string section = "ABC")
    {
        var dir = Point();
        using (new Answers())
        {
            modSQL.SQL_Database(null);
            modSQL.SQL_Create(null);
            modSQL.SQL_Insert(null, section, user, pwd);
        }
        Assert.True(tabelLogin.load(user, pwd));
        return dir;
    }

    public static string Point()
    {
        var dir = Helpers.TempDir();
        // Windows a failed test left open are closed, so they can't answer for this test's.
        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is formOptions || f is LannoniaForm).ToList())
            f.Dispose();
        if (globalVarsInternal.viramaform.IsDisposed) globalVarsInternal.viramaform = new Form();
        // The program runs in the shop's Danish culture (dates dd-MM-yyyy, decimal comma).
        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("da-DK");
        GlobalVars.Vars = new globalVarData();
        GlobalVars.Vars.Databasenavn = "Lannonia";
        GlobalVars.Vars.connectionStringCreate = "Server=" + dir + ";";
        GlobalVars.Vars.connectionString = "Server=" + dir + ";Database=Lannonia;";
        return dir;
    }

    public static void Pump(Func<bool> until, int ms = 30000)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        while (!until() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
    }
}
