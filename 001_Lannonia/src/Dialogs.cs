using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace Lannonia
{
    /// <summary>The program's message box: the text and an OK button, or Ja and Nej.</summary>
    public class subformSvarBoks : formDIALOG
    {
        public static DialogResult Svar(Form owner, string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            using (var box = new subformSvarBoks())
            {
                box.Text = caption;
                box.ClientSize = new Size(420, 150);
                box.Controls.Add(new Label { Text = text, Location = new Point(15, 15), Size = new Size(390, 75), Name = "Besked" });
                if (buttons == MessageBoxButtons.YesNo)
                {
                    box.Controls.Add(new Button { Text = "Ja (F1)", DialogResult = DialogResult.Yes, Location = new Point(195, 100), Size = new Size(100, 35) });
                    box.Controls.Add(new Button { Text = "Nej (ESC)", DialogResult = DialogResult.No, Location = new Point(305, 100), Size = new Size(100, 35) });
                }
                else
                    box.Controls.Add(new Button { Text = "OK (F1)", DialogResult = DialogResult.OK, Location = new Point(305, 100), Size = new Size(100, 35) });
                return box.executeDialog(owner ?? globalVarsInternal.viramaform);
            }
        }
    }

    /// <summary>Asks for one text: OK gives it in value, Esc or Fortryd leave value alone.</summary>
    public class subformInputBoks : formDIALOG
    {
        public static DialogResult AskString(Form owner, string caption, string prompt, string defaultValue, ref string value)
        {
            using (var box = new subformInputBoks())
            {
                box.Text = caption;
                box.ClientSize = new Size(420, 150);
                box.Controls.Add(new Label { Text = prompt, Location = new Point(15, 15), Size = new Size(390, 35) });
                var field = new TextBoxField { Name = "Svar", Tag = "stringType", Text = defaultValue, Location = new Point(15, 55), Size = new Size(390, 23) };
                box.Controls.Add(field);
                box.Controls.Add(new Button { Text = "OK (F1)", DialogResult = DialogResult.OK, Location = new Point(195, 100), Size = new Size(100, 35) });
                box.Controls.Add(new Button { Text = "Fortryd (ESC)", DialogResult = DialogResult.Cancel, Location = new Point(305, 100), Size = new Size(100, 35) });
                box.Shown += (s, e) => { field.Focus(); field.SelectAll(); };
                DialogResult result = box.executeDialog(owner ?? globalVarsInternal.viramaform);
                if (result == DialogResult.OK)
                    value = field.Text;
                return result;
            }
        }
    }

    /// <summary>One modeless "vent venligst" window centred over the main window.</summary>
    public static class WaitMessage
    {
        private static Form window;
        private static Label label;

        public static void ShowMessage(string text)
        {
            if (window == null || window.IsDisposed)
            {
                window = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, Text = "Vent venligst", ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, ClientSize = new Size(360, 70) };
                label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                window.Controls.Add(label);
                modUtils.setFormColor(window);
                modUtils.centerDialog(window);
                window.Show();
            }
            UpdateMessage(text);
        }

        public static void UpdateMessage(string text)
        {
            if (window == null || window.IsDisposed)
                return;
            label.Text = text;
            // Paints now, as the caller goes on working on the UI thread.
            window.Refresh();
        }

        public static void CloseMessage()
        {
            window?.Close();
            window = null;
        }
    }

    /// <summary>A short message that closes by itself after GlobalVars.Vars.snapMessageTick ms; an error shows in red.</summary>
    public class formSnapMessage : Form
    {
        public formSnapMessage(string text, bool error)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(360, 50);
            Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            modUtils.setFormColor(this);
            if (error)
                BackColor = Color.LightCoral;
            modUtils.centerDialog(this);
            var timer = new System.Windows.Forms.Timer { Interval = Math.Max(1, GlobalVars.Vars.snapMessageTick) };
            timer.Tick += (s, e) => { timer.Dispose(); Close(); };
            timer.Start();
            Show();
            Refresh();
        }
    }

    /// <summary>
    /// The till's licence. Validating a shop's licence needs the licence server, which can't be
    /// had here: the check always refuses, and no setting passes it.
    /// </summary>
    public static class formLicens
    {
        private static bool held;

        /// <summary>Gives this till's licence back.</summary>
        public static void UnlockLicens()
        {
            held = false;
        }

        /// <summary>Takes a licence for this till where the shop holds a valid one.</summary>
        public static bool lockLicens(Form F)
        {
            held = false;
            subformSvarBoks.Svar(F, "Der er ingen gyldig licens til denne kasse (" + tabelData.AntalLicenser.ToString("0") + " licenser)");
            return held;
        }
    }

    /// <summary>The logo shown and printed: the file GlobalVars.Vars.useLogo names, else the standard logo.</summary>
    public static class Logo
    {
        private static Image standard;

        public static Image Standard
        {
            get
            {
                if (standard == null)
                    Load();
                return standard;
            }
        }

        /// <summary>True when the chosen file loaded; otherwise the standard logo (a blank placeholder) is used.</summary>
        public static bool Load()
        {
            try
            {
                if (GlobalVars.Vars.useLogo != "" && File.Exists(GlobalVars.Vars.useLogo))
                {
                    using (var file = Image.FromFile(GlobalVars.Vars.useLogo))
                        standard = new Bitmap(file);
                    return true;
                }
            }
            catch
            {
            }
            standard = new Bitmap(300, 100);
            using (var g = Graphics.FromImage(standard))
                g.Clear(Color.White);
            return false;
        }
    }

    public static class Mail
    {
        /// <summary>Sends through the mail server of tabelData's settings; the callers catch its errors.</summary>
        public static void SendEmail(string to, string cc, string subject, string body)
        {
            using (var message = new MailMessage(tabelData.Mailfrom, to, subject, body))
            using (var client = new SmtpClient(tabelData.Mailserver, tabelData.Mailport))
            {
                if (cc != "")
                    message.CC.Add(cc);
                client.EnableSsl = true;
                client.Credentials = new NetworkCredential(tabelData.MailBruger, tabelData.MailKodeord);
                client.Send(message);
            }
        }
    }
}
