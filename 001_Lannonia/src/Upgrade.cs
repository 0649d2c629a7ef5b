/*
 * Keeps the local database schema and the program itself current. VersionUpgrade moves the stored
 * schema version forward through queued SQL, while ProgramUpgrade reads a remote version number,
 * compares it with Const.Version and, when it is newer, downloads a replacement file and starts a
 * hidden batch script that swaps it in and restarts the program. Silent hides only the failure and
 * up-to-date messages; the new-version notice still appears.
 */
using Microsoft.VisualBasic;
using System;
using System.Reflection.Metadata;
using System.Text.Json;
using System.Threading.Tasks;
using System.IO;
using modInternet;
using System.IO.Compression;
using System.Diagnostics;
using Data;
using System.Windows.Forms;

namespace Lannonia
{
    internal class Upgrade
    {
        public static bool VersionUpgrade()
        {
            // Only a version 1 schema is migrated: the column and the version row are queued and
            // run together, then the in-memory Version becomes 2 so a repeat call skips this
            // block.
            if (tabelData.Version == 1)
            {
                var S = new StorageTable("tabelData", "dataID", 0);
                S.SQLDirectAdd("ALTER TABLE tabelKontoplan ADD Gruppe varchar(255) NOT NULL default '';");
                S.SQLDirectAdd("UPDATE tabelData SET Data='2' WHERE Name='Version';");
                S.SQLDirectExecute();
                tabelData.Version = 2;
            }
            return true;
        }

        public static async Task<bool> ProgramUpgrade(bool Silent = false)
        {
            modInternet.HTTPFileFetcher FileFetcher = new("https://updates.example/lannonia5/info/version.json");
            string JSON = FileFetcher.FetchTextFile();
            if (JSON == "")
            {
                if (!Silent) subformSvarBoks.Svar(null, "Ingen forbindelse", "", MessageBoxButtons.OK);
                return false;
            }
            modjsonHandler VersionData = new modjsonHandler();
            VersionData.jsonCode(JSON);

            // When VERSION is absent, the local version is the fallback, so the result is the
            // up-to-date message rather than an error; a non-numeric value parses to 0 and counts
            // as a failed check.
            string str_version = VersionData.getString("VERSION", Const.Version.ToString("0"));
            int newVersion = 0;
            int.TryParse(str_version, out newVersion);
            if (newVersion == 0)
            {
                if (!Silent) subformSvarBoks.Svar(null, "Fejl ved kontrol af version", "", MessageBoxButtons.OK);
                return false;
            }

            if (Const.Version >= newVersion)
            {
                if (!Silent) subformSvarBoks.Svar(null, "Dette er nyeste version", "", MessageBoxButtons.OK);
                return false;
            }
            // In silent mode the user is only told and the upgrade continues; otherwise any answer
            // other than Yes cancels it.
            if (Silent)
            {
                subformSvarBoks.Svar(null, "Der er en ny version - der opgraderes før der kan forsættes", "", MessageBoxButtons.OK);
            }
            else if (subformSvarBoks.Svar(null, "Der er en ny version, skal den hentes?", "Ny version", MessageBoxButtons.YesNo) != DialogResult.Yes) return false;

            // Download upgrade til temp mappen
            string tempExePath = Path.Combine(Path.GetTempPath(), "Lannonia.zip");
            WaitMessage.ShowMessage("Vent imens der opgraderes (nogle minutter).");
            HTTPFileFetcher httpFetcher = new HTTPFileFetcher("https://updates.example/lannonia5/download/Lannonia.upg");
            bool ok = await httpFetcher.FetchBinaerFile(tempExePath);
            if (ok)
            {
                string currentExePath = Application.ExecutablePath;
                string updaterPath = Path.Combine(Path.GetTempPath(), "updater.bat");
                // The five-second wait gives the running process time to exit before its
                // executable is deleted and replaced by the download, which is then started.
                string batchScript = $@"
                                        @echo off
                                        timeout /t 5 /nobreak >nul
                                        del ""{currentExePath}""
                                        copy ""{tempExePath}"" ""{currentExePath}""
                                        start """" ""{currentExePath}""
                                        ";
                await File.WriteAllTextAsync(updaterPath, batchScript);
                Process.Start(new ProcessStartInfo { FileName = updaterPath, WindowStyle = ProcessWindowStyle.Hidden });

                WaitMessage.CloseMessage();
                return true;
            }
            WaitMessage.CloseMessage();
            return false;
        }
    }
}
