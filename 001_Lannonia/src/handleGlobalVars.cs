/*
 * Saves and restores window geometry and application settings, all held in GlobalVars.Vars.
 * Per-form client sizes and positions are kept as strings of "name@a@b" entries joined by "|".
 * Each save drops that form's old entry and appends the new one at the end, and each load looks up
 * the entry by form name. load reads the settings file through Cryptation.Decrypt and JSON, fills
 * empty printer roles from the installed printers, then runs Upgrade, which may reset colours and
 * call save. save writes the same file back through JSON and Cryptation.Encrypt.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
namespace Lannonia
{
    internal static class handleGlobalVars
    {
        public static void saveLannoniaSize(Form F)
        {
            // Width is clamped to 300..1920 and height to 300..1080, so a 2000x200 form is stored
            // as 1920x300.
            var s = new Size(Math.Min(Math.Max(300, F.Size.Width), 1920), Math.Min(Math.Max(300, F.Size.Height), 1080));
            // Only the form named "LannoniaForm" is stored here; any other form is ignored.
            if (F.Name == "LannoniaForm")
            {
                GlobalVars.Vars.mainform_size = s;
                GlobalVars.Vars.mainform_maximized = F.WindowState == FormWindowState.Maximized;
            }
        }


        public static void loadLannoniaSize(Form F)
        {
            var s = new Size();
            if (F.Name == "LannoniaForm")
            {
                s = GlobalVars.Vars.mainform_size;
                // The maximized state is applied first, and the stored normal size is still
                // assigned below it.
                if (GlobalVars.Vars.mainform_maximized == true)
                {
                    F.WindowState = FormWindowState.Maximized;
                }
            }
            // An empty size means nothing was stored or the form is not "LannoniaForm", so the
            // designer size is kept.
            if (!s.IsEmpty)
            {
                F.Size = new Size(s.Width, s.Height);
            }
        }



        public static void saveFormSize(Form F)
        {
            // An empty string means no entries yet, so the first entry is written without a "|"
            // separator.
            if (GlobalVars.Vars.Form_Size == "")
            {
                GlobalVars.Vars.Form_Size = F.Name + "@" + F.ClientSize.Width + "@" + F.ClientSize.Height;
                return;
            }
            var entries = GlobalVars.Vars.Form_Size.Split("|");
            var newEntries = "";
            // Rebuilds the list without this form's entry. Each entry must have three "@" parts,
            // or indexing parts[2] throws.
            foreach (var entry in entries)
            {
                var parts = entry.Split("@");
                if (parts[0] != F.Name)
                {
                    if (newEntries != "") newEntries += "|";
                    newEntries = newEntries + parts[0] + "@" + parts[1] + "@" + parts[2];
                }
            }
            if (newEntries != "") newEntries += "|";
            // For example, saving B at 30x40 into "A@10@20|B@5@5" gives "A@10@20|B@30@40", while a
            // new form C would be appended after B.
            GlobalVars.Vars.Form_Size = newEntries + F.Name + "@" + F.ClientSize.Width + "@" + F.ClientSize.Height;
        }

        public static void loadFormSize(Form F)
        {
            if (GlobalVars.Vars.Form_Size == "")  return;
            var entries = GlobalVars.Vars.Form_Size.Split("|");
            foreach (var entry in entries)
            {
                var parts = entry.Split("@");
                // There is no early return, so if a name appeared twice, the last entry would win.
                // Convert.ToInt32 throws on non-numeric parts.
                if (parts[0] == F.Name)
                {
                    F.ClientSize = new Size(Convert.ToInt32(parts[1]), Convert.ToInt32(parts[2]));
                }
            }
        }

        public static void saveFormPosition(Form F)
        {
            if (GlobalVars.Vars.Form_Position == "")
            {
                // Uses the same entry format as the sizes, but stores the form's Location instead
                // of its ClientSize.
                GlobalVars.Vars.Form_Position = F.Name + "@" + F.Location.X + "@" + F.Location.Y;
                return;
            }
            var entries = GlobalVars.Vars.Form_Position.Split("|");
            var newEntries = "";
            foreach (var entry in entries)
            {
                var parts = entry.Split("@");
                if (parts[0] != F.Name)
                {
                    if (newEntries != "") newEntries += "|";
                    newEntries = newEntries + parts[0] + "@" + parts[1] + "@" + parts[2];
                }
            }
            if (newEntries != "") newEntries += "|";
            GlobalVars.Vars.Form_Position = newEntries + F.Name + "@" + F.Location.X + "@" + F.Location.Y;
        }


        public static void loadFormPosition(Form F)
        {
            if (GlobalVars.Vars.Form_Position == "")  return;
            var entries = GlobalVars.Vars.Form_Position.Split("|");
            foreach (var entry in entries)
            {
                var parts = entry.Split("@");
                if (parts[0] == F.Name)
                {
                    F.Location = new Point(Convert.ToInt32(parts[1]), Convert.ToInt32(parts[2]));
                    // Stops at the first matching entry, unlike loadFormSize.
                    return;
                }
            }
        }




        public static void load()
        {
            if (System.IO.File.Exists(modUtils.HomeDir("lannonia.r05")))
            {
                // A null deserialization result is replaced with defaults. If the file is missing,
                // the current Vars are kept as they are.
                GlobalVars.Vars = System.Text.Json.JsonSerializer.Deserialize<globalVarData>(Cryptation.Decrypt(System.IO.File.ReadAllText(modUtils.HomeDir("lannonia.r05")))) ?? new globalVarData();
                // A stored width under 300 is replaced with 900x700.
                if (GlobalVars.Vars.mainform_size.Width < 300) GlobalVars.Vars.mainform_size = new Size(900, 700);
            }
            // An empty ImagePath falls back to the executable's folder, or to "" if that folder
            // cannot be determined.
            GlobalVars.Vars.ImagePath= GlobalVars.Vars.ImagePath != "" ? GlobalVars.Vars.ImagePath: System.IO.Path.GetDirectoryName(Application.ExecutablePath) ?? "";
            string dp = "";
            // dp keeps the first installed printer. Each empty role takes the first printer whose
            // lowercased name contains one of that role's keywords. Both Streg roles share the
            // same keywords, so they end up with the same printer.
            foreach (string pt in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                if (dp == "") dp = pt;
                if (GlobalVars.Vars.BonPrinter == "")
                {
                    if (pt.ToLower().IndexOf("epson") >= 0 || pt.ToLower().IndexOf("bon") >= 0) GlobalVars.Vars.BonPrinter = pt;
                }
                if (GlobalVars.Vars.StregPrinter1 == "")
                {
                    if (pt.ToLower().IndexOf("zebra") >= 0 || pt.ToLower().IndexOf("lp2844") >= 0) GlobalVars.Vars.StregPrinter1 = pt;
                }
                if (GlobalVars.Vars.StregPrinter2 == "")
                {
                    if (pt.ToLower().IndexOf("zebra") >= 0 || pt.ToLower().IndexOf("lp2844") >= 0) GlobalVars.Vars.StregPrinter2 = pt;
                }
                if (GlobalVars.Vars.A4Printer == "")
                {
                    if (pt.ToLower().IndexOf("a4") >= 0 || pt.ToLower().IndexOf("laser") >= 0) GlobalVars.Vars.A4Printer = pt;
                }
            }
            // Roles still empty fall back to the first printer, and they stay "" when no printers
            // are installed.
            if (GlobalVars.Vars.BonPrinter == "") GlobalVars.Vars.BonPrinter = dp;
            if (GlobalVars.Vars.StregPrinter1 == "") GlobalVars.Vars.StregPrinter1 = dp;
            if (GlobalVars.Vars.StregPrinter2 == "") GlobalVars.Vars.StregPrinter2 = dp;
            if (GlobalVars.Vars.A4Printer == "") GlobalVars.Vars.A4Printer = dp;
            // Runs after the printer roles are filled, so a save inside Upgrade also writes the
            // chosen printers.
            Upgrade();
        }






        public static void save()
        {
            // The JSON is indented before it is passed to Encrypt.
            var data = System.Text.Json.JsonSerializer.Serialize(GlobalVars.Vars, new JsonSerializerOptions() { WriteIndented = true });
            data = Cryptation.Encrypt(data);
            System.IO.File.WriteAllText(modUtils.HomeDir("lannonia.r05"), data);
        }

        private static void Upgrade()
        {
            // On any version mismatch, all listed colours are overwritten with fixed values. The
            // version is then stamped and saved, so the reset happens once per version change.
            if (GlobalVars.Vars.GlobalVersion != Const.GlobalVersion)
            {
                GlobalVars.Vars.mainColor = "#C5C5C5";
                GlobalVars.Vars.formColor = "#CCDAE7";
                GlobalVars.Vars.FieldColorWindow = "#B5CADB";
                GlobalVars.Vars.panelColorWindow = "#C4D3E1";
                GlobalVars.Vars.fontColor = "#000000";
                GlobalVars.Vars.ButtonColor = "#E1E1E1";
                GlobalVars.Vars.ButtonfontColor = "#000000";
                GlobalVars.Vars.ButtonEdgeColor = "#D4D4D4";
                GlobalVars.Vars.Highlight = "#7292AF";
                GlobalVars.Vars.Widgets = "#AAAAAA";
                GlobalVars.Vars.GlobalVersion = Const.GlobalVersion;
                save();
            }
        }
    }
}
