public class InstallHelperTests
{
    static string Start(string dir)
    {
        File.Copy(Path.Combine(Helpers.Bin, "InstallHelper.exe"), Path.Combine(dir, "InstallHelper.exe"));
        // With the stubs folder first on PATH, the commands the helper starts resolve to the
        // stubs.
        return Helpers.Run(Path.Combine(dir, "InstallHelper.exe"), "", dir, path: Path.Combine(Helpers.Root, "stubs")).output;
    }

    [Fact]
    public void RunsTheBatchFileBesideTheExe()
    {
        var dir = Helpers.TempDir();
        File.WriteAllText(Path.Combine(dir, "run.bat"), "echo ok > done.txt\n");
        Start(dir);
        var done = Path.Combine(dir, "done.txt");
        // The batch file may finish after the helper's output ends, so the test polls for up to 5
        // s (50 × 100 ms).
        for (int i = 0; i < 50 && !File.Exists(done); i++) Thread.Sleep(100);
        Assert.Equal("ok", File.ReadAllText(done).Trim());
    }

    [Fact]
    public void WithoutBatchFileSaysSo()
    {
        var dir = Helpers.TempDir();
        Assert.Equal("Batch file not found: " + Path.Combine(dir, "run.bat"), Start(dir).Trim());
    }
}
