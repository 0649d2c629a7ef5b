using System;
using System.Windows.Forms;

namespace Lannonia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Settings are read before any window exists. They are saved after Run returns, when
            // the main window has closed.
            handleGlobalVars.load();
            Application.Run(new LannoniaForm());
            handleGlobalVars.save();
        }
    }

    /// <summary>
    /// The main window: it holds viramapanel and, when shown, connects to the database (asking for
    /// it on a first start), logs in and opens the options screen.
    /// </summary>
    public class LannoniaForm : Form
    {
        private readonly System.Windows.Forms.Timer kommandoTimer = new System.Windows.Forms.Timer { Interval = 5000 };

        public LannoniaForm()
        {
            Name = "LannoniaForm";
            Text = "Lannonia";
            Size = new System.Drawing.Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            globalVarsInternal.viramaform = this;
            globalVarsInternal.viramapanel.Dock = DockStyle.Fill;
            Controls.Add(globalVarsInternal.viramapanel);
            handleGlobalVars.loadLannoniaSize(this);
            modUtils.setFormColor(this);
            // The timer stops first, so no command runs while the window closes.
            FormClosing += (s, e) => { kommandoTimer.Stop(); handleGlobalVars.saveLannoniaSize(this); };
            kommandoTimer.Tick += (s, e) => tabelLogin.executeKommando(this);
            // BeginInvoke lets Shown return first, so the main window is painted before the
            // dialogs ask.
            Shown += (s, e) => BeginInvoke(new Action(Start));
        }

        private void Start()
        {
            // Cancelling or failing the connection or the login ends the program.
            if (!Connect() || !Login())
            {
                Close();
                return;
            }
            tabelData.Load();
            tabelKampagne.Load();
            tabelKontoplan.Load();
            tabelVaregruppe.Load();
            kommandoTimer.Start();
            new formOptions().executeForm();
        }

        private bool Connect()
        {
            // An empty connection string means a first start. The answers are saved at once, so
            // later starts don't ask.
            if (GlobalVars.Vars.connectionString == "")
            {
                string server = "localhost", database = "Lannonia";
                if (subformInputBoks.AskString(this, "Database", "Navn på SQL server:", server, ref server) != DialogResult.OK ||
                    subformInputBoks.AskString(this, "Database", "Navn på database:", database, ref database) != DialogResult.OK)
                    return false;
                GlobalVars.Vars.Databasenavn = database;
                // This connection string names only the server, leaving the database open.
                GlobalVars.Vars.connectionStringCreate = "Server=" + server + ";";
                GlobalVars.Vars.connectionString = "Server=" + server + ";Database=" + database + ";";
                handleGlobalVars.save();
            }
            if (new modStorageDriverMSSQL().TestSqlConnection())
                return true;
            subformSvarBoks.Svar(this, "Der er ingen forbindelse til SQL serveren");
            return false;
        }

        private bool Login()
        {
            string user = "", pwd = "";
            if (subformInputBoks.AskString(this, "Log ind", "Bruger:", "", ref user) != DialogResult.OK ||
                subformInputBoks.AskString(this, "Log ind", "Kodeord:", "", ref pwd) != DialogResult.OK)
                return false;
            if (tabelLogin.load(user, pwd))
                return true;
            // The database is only offered for creation when it lacks the login table. Otherwise a
            // refused login is just a wrong user or password.
            if (!HasTables())
            {
                if (subformSvarBoks.Svar(this, "Databasen findes ikke eller har ingen tabeller. Skal den oprettes?", "Database", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return false;
                string section = "";
                if (subformInputBoks.AskString(this, "Database", "Sektion (3 bogstaver):", "", ref section) != DialogResult.OK)
                    return false;
                // The database, then the tables, then the first rows with the section, user and
                // password just typed, so the login that follows can succeed.
                modSQL.SQL_Database(this);
                modSQL.SQL_Create(this);
                modSQL.SQL_Insert(this, section, user, pwd);
                if (tabelLogin.load(user, pwd))
                    return true;
            }
            subformSvarBoks.Svar(this, "Forkert bruger eller kodeord");
            return false;
        }

        /// <summary>True when the database opens and holds the login table.</summary>
        private static bool HasTables()
        {
            // Select fails when the database or the table is missing.
            return new StorageTable("tabelLogin", "loginID").Select(SQLType.standard, "loginID", "", "", "");
        }
    }
}
