using System.Diagnostics;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Helpers
{
    public static string Root => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
    public static string Bin => AppDomain.CurrentDomain.BaseDirectory;

    public static string TempDir()
    {
        var dir = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// Writes a PDF with one page per entry: (landscape, lines of (x, y, text) in points, 12 pt Helvetica).
    public static string MakePdf(string path, params (bool landscape, (double x, double y, string text)[] lines)[] pages)
    {
        var builder = new PdfDocumentBuilder();
        var font = builder.AddStandard14Font(Standard14Font.Helvetica);
        foreach (var (landscape, lines) in pages)
        {
            var page = builder.AddPage(PageSize.A4, !landscape);
            foreach (var (x, y, text) in lines)
                page.AddText(text, 12, new PdfPoint(x, y), font);
        }
        File.WriteAllBytes(path, builder.Build());
        return path;
    }

    /// Answers a dialog the program shows modally (a file or colour dialog) from a timer: once a
    /// window with this title is up, answer fills it in and presses its button.
    public static System.Windows.Forms.Timer AnswerDialog(string title, Action<Form> answer)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible);
            if (dialog == null) return;
            timer.Stop();
            answer(dialog);
        };
        timer.Start();
        return timer;
    }

    public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

    /// Runs a built program with mono as the README starts it; returns its output, killing it after the timeout.
    public static (int exit, string output) Run(string exe, string args, string workDir, int timeoutMs = 60000, string path = null)
    {
        var psi = new ProcessStartInfo("mono", $"\"{exe}\" {args}") { WorkingDirectory = workDir, UseShellExecute = false, RedirectStandardOutput = true };
        if (path != null) psi.EnvironmentVariables["PATH"] = path + ":" + Environment.GetEnvironmentVariable("PATH");
        using var p = Process.Start(psi);
        var output = p.StandardOutput.ReadToEndAsync();
        if (!p.WaitForExit(timeoutMs)) { p.Kill(); return (-1, output.Result); }
        return (p.ExitCode, output.Result);
    }
}
