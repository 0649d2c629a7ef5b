/*
 * Lets the user view and edit the program's settings, keeping them in three stores: tabelData
 * (company, mail, accounting, accounts and flags), tabelNumbers (voucher counters) and GlobalVars
 * (theme, printers and display options). The constructor snapshots the theme before anything
 * changes. CompanyData_Shown then lays out the sections and fills every control, the payment grid
 * and the department grid from those stores. Gem copies each control back, turns both grids into
 * delimited strings, saves tabelData and GlobalVars, and sets needSave before closing. Colour
 * picks and presets write into GlobalVars at once so they show live, and any close without
 * needSave puts back the snapshot in FormClosing. The test transfer swaps the typed credentials
 * into tabelData only for the transfer calls and restores them afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Lannonia
{
    public partial class formOptions : formSTD
    {
        // The in-memory tables behind the payment and department grids.
        private StorageTable DT = new StorageTable("", "betalingID");
        private StorageTable Afd = new StorageTable("", "afdelingID");
        // The voucher counters as loaded, and the theme and snap time as the screen opened.
        private string Bi = "", IBi = "", Ga = "", Ti = "";
        private string mainColor, formColor, FieldColorWindow, panelColorWindow, fontColor, ButtonColor, ButtonfontColor, ButtonEdgeColor, Highlight, Widgets;
        /// <summary>
        /// A colour copied by button25_Click. Only the next colour dialog uses it as its starting
        /// colour, and that dialog clears it again whether or not the pick is accepted.
        /// </summary>
        private Color lastColor = Color.Empty;
        /// <summary>
        /// Set only by Gem, just before Close. FormClosing reads it to decide between keeping the
        /// live theme and restoring the snapshot.
        /// </summary>
        private bool needSave;
        /// <summary>
        /// The saved snap-message time in milliseconds. ms_Validating puts the global tick back to
        /// this value after a preview, and Gem updates it to the newly saved value.
        /// </summary>
        private int oldms;

        public formOptions()
        {
            InitializeComponent();
            // The theme is copied here, before the form is shown and before any colour button can
            // write to GlobalVars. That makes these fields the values FormClosing restores when
            // the screen is left without Gem.
            mainColor = GlobalVars.Vars.mainColor;
            formColor = GlobalVars.Vars.formColor;
            FieldColorWindow = GlobalVars.Vars.FieldColorWindow;
            panelColorWindow = GlobalVars.Vars.panelColorWindow;
            fontColor = GlobalVars.Vars.fontColor;
            ButtonColor = GlobalVars.Vars.ButtonColor;
            ButtonfontColor = GlobalVars.Vars.ButtonfontColor;
            ButtonEdgeColor = GlobalVars.Vars.ButtonEdgeColor;
            Highlight = GlobalVars.Vars.Highlight;
            Widgets = GlobalVars.Vars.Widgets;
            oldms = GlobalVars.Vars.snapMessageTick;
        }

        /// <summary>
        /// Pairs a section panel with its menu button, sizes it to its controls and lays it under
        /// the sections before it.
        /// </summary>
        private void InitSection(ref int bottom, Panel section, Button menu)
        {
            // The menu button keeps its panel in Tag, so a click handler such as button3_Click can
            // scroll to that panel without a lookup table.
            menu.Tag = section;
            int height = 0;
            // The section's height comes from its lowest child control. A panel with no children
            // keeps height 0 here and ends up 10 pixels tall.
            foreach (Control control in section.Controls)
                height = Math.Max(height, control.Bottom);
            // Each section starts 10 pixels below the previous bottom. For example, with bottom 0
            // and a lowest child at 120, the panel is placed at y 10 with height 130, and bottom
            // becomes 140 for the next call.
            section.Location = new Point(section.Left, bottom + 10);
            section.Height = height + 10;
            bottom = section.Bottom;
        }

        /// <summary>Applies GlobalVars' colours to the screen and shows them on the colour buttons.</summary>
        private void setColor()
        {
            // Both the form held in globalVarsInternal.viramaform and this screen are recoloured,
            // so a theme change is visible outside the options screen while it is still open.
            modUtils.setFormColor(globalVarsInternal.viramaform);
            modUtils.setFormColor(this);
            // The buttons are filled from GlobalVars and not from this form's snapshot fields. The
            // pickers later read these BackColors back, so the buttons hold the working theme.
            button7.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.mainColor);
            button8.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.formColor);
            button9.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.FieldColorWindow);
            button10.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.panelColorWindow);
            button11.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.fontColor);
            button12.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.ButtonColor);
            button13.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.ButtonfontColor);
            button14.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.ButtonEdgeColor);
            button15.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.Highlight);
            FWidgets.BackColor = ColorTranslator.FromHtml(GlobalVars.Vars.Widgets);
        }

        /// <summary>Gem: every value the screen loaded goes back where it came from, then the screen closes.</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The account pickers are copied back through ListValue, the same property
            // CompanyData_Shown used to fill them.
            tabelData.Forudbetalingkonto = Forudbetalingkonto.ListValue;
            tabelData.Gavekortkonto = Gavekortkonto.ListValue;
            tabelData.Tilgodebeviskonto = Tilgodebeviskonto.ListValue;
            tabelData.Butikskonto = Butikskonto.ListValue;
            tabelData.Andenkonto = Andenkonto.ListValue;
            tabelData.Diffkonto = Diffkonto.ListValue;
            tabelData.Gebyrkonto = GebyrKonto.ListValue;
            tabelData.GebyrkontoUMoms = GebyrKontoUMoms.ListValue;
            tabelData.Udlaegskonto = Udlaegskonto.ListValue;
            tabelData.Pengeskabkonto = Pengeskab.ListValue;
            tabelData.Bankkonto = Bankkonto.ListValue;
            tabelData.Bankkonto1 = Bankkonto1.ListValue;
            tabelData.Bankkonto2 = Bankkonto2.ListValue;
            tabelData.Bankkonto3 = Bankkonto3.ListValue;
            tabelData.BankTerminal1 = Bankterminal1.Text;
            tabelData.BankTerminal2 = Bankterminal2.Text;
            tabelData.BankTerminal3 = Bankterminal3.Text;
            tabelData.Bank = Bank.Text;
            tabelData.Bank1 = Bank1.Text;
            tabelData.Bank2 = Bank2.Text;
            tabelData.Bank3 = Bank3.Text;
            tabelData.BonBund = BonBund.Text;
            tabelData.TilgodeBund = TilgodeBund.Text;
            tabelData.Mailserver = MailServer.Text;
            // The port text goes through modUtils.stringToInt. Text that is not a whole number
            // becomes 0, as the ms field comment also notes.
            tabelData.Mailport = modUtils.stringToInt(MailPort.Text);
            tabelData.MailBruger = MailBruger.Text;
            tabelData.MailKodeord = MailKodeord.Text;
            tabelData.Mailfrom = MailAfsender.Text;
            tabelData.MailBon = MailBon.Text;
            tabelData.FakturaModtager = FakturaModtager.Text;
            tabelData.MailFaktura = MailFaktura.Text;
            tabelData.SMSUser = SMSUser.Text;
            tabelData.SMSPwd = SMSPwd.Text;
            tabelData.Firmanavn = Firmanavn.Text;
            tabelData.Adresse = Adresse.Text;
            tabelData.Adresse2 = Adresse2.Text;
            tabelData.Postnummer = Postnummer.Text;
            tabelData.By = ByNavn.Text;
            tabelData.Telefon = Telefon.Text;
            tabelData.Mail = Mail.Text;
            tabelData.CVR = CVR.Text;
            tabelData.RegKonto = RegKonto.Text;
            tabelData.eAccessToken = eToken.Text;
            tabelData.eYear = eYear.Text;
            tabelData.eJournal = eJournalNr.Text;
            tabelData.eDepartment = eDepartment.Text;
            tabelData.dClientID = dClientID.Text;
            tabelData.dSecret = dClientSecret.Text;
            tabelData.dFirmaID = dFirmaID.Text;
            tabelData.dAPI = dAPI.Text;
            // The checkbox is stored as 1 or 0, and CompanyData_Shown only treats exactly 1 as
            // checked.
            tabelData.deAuto = edAuto.Checked ? 1 : 0;
            tabelData.showID = showID.Text;
            tabelData.TilgodeOverKr = modUtils.stringToDecimal(TilgodeOver.Text);
            tabelData.ReturOver = modUtils.stringToDecimal(ReturOver.Text);
            // Each flag is stored in tabelData.Bit under a name, and the same names are read back
            // with getBit when the screen opens.
            tabelData.Bit.setBit("gotoMenuAfterPos", OpenPOS.Checked);
            tabelData.Bit.setBit("ReturnGotoPos", closePOS.Checked);
            tabelData.Bit.setBit("CutEfterTilgode", KlipTilgode.Checked);
            tabelData.Bit.setBit("ReturAltid", ReturAltid.Checked);
            tabelData.Bit.setBit("TilgodeFjern", TilgodeFjern.Checked);
            tabelData.Bit.setBit("ReturvTilgode", ReturvTilgode.Checked);

            // Both grid viewers are closed first. From here on only the tables Afd and DT are
            // read.
            Afdelinger.CloseViewer();
            Betaling.CloseViewer();
            StorageDataWorker SW = new StorageDataWorker();
            string afdelinger = "";
            // Writes departments in the same flat "^" format that CompanyData_Shown parses. Rows
            // (1, Shop, 14) and (2, Outlet, 30) give "1^Shop^14^2^Outlet^30". The separator goes
            // only in front of the second and later rows, because it is skipped while the string
            // is still empty.
            while (Afd.findNextRow(SW))
                afdelinger += (afdelinger == "" ? "" : "^") + SW.activeRow.getString("Afd") + "^" + SW.activeRow.getString("Navn") + "^" + SW.activeRow.getString("Byttedage");
            tabelData._AfdelingsData = afdelinger;
            // PrepareAfdelinger is called only after _AfdelingsData holds the new string.
            tabelData.PrepareAfdelinger();
            // A fresh worker is used because the previous one ended its walk at the end of Afd.
            SW = new StorageDataWorker();
            string payment = "";
            // Each payment row becomes "Type@Konto", and rows are joined by "|", for example
            // "Kontant@0|Faktura@1200". An empty table gives "", which the next opening turns into
            // the three default methods.
            while (DT.findNextRow(SW))
                payment += (payment == "" ? "" : "|") + SW.activeRow.getString("Type") + "@" + SW.activeRow.getString("Konto");
            tabelData.Payment = payment;

            // A counter is written only when its text differs from the text shown at load. The
            // comparison is on text, so "012" against "12" counts as a change even though the
            // number is the same.
            if (Bilag.Text != Bi) tabelNumbers.setField("Bilag", modUtils.stringToInt(Bilag.Text));
            if (IndBilag.Text != IBi) tabelNumbers.setField("InterneBilag", modUtils.stringToInt(IndBilag.Text));
            if (Gavekort.Text != Ga) tabelNumbers.setField("Gavekort", modUtils.stringToInt(Gavekort.Text));
            if (Tilgode.Text != Ti) tabelNumbers.setField("Tilgode", modUtils.stringToInt(Tilgode.Text));

            GlobalVars.Vars.ShowLogoOnBon = visLogo.Checked;
            GlobalVars.Vars.snapMessageTick = modUtils.stringToInt(ms.Text);
            // oldms is updated here so that an ms_Validating that fires afterwards, for example as
            // focus leaves during Close, finds no difference and does not put the old tick back.
            oldms = GlobalVars.Vars.snapMessageTick;
            GlobalVars.Vars.GridLines = Grid.Checked ? 1 : 0;
            GlobalVars.Vars.ImagePath = ImagePath.Text;
            GlobalVars.Vars.DKEXEpause = modUtils.stringToInt(PauseDKEXE.Text);
            GlobalVars.Vars.printerBarCodeSize1 = printerBarCodeSize1.Checked;
            GlobalVars.Vars.printerBarCodeSize2 = printerBarCodeSize2.Checked;
            // A printer is stored only when the user has a selection. A saved printer that was not
            // found among the installed ones leaves the index at -1, so the stored name is kept
            // unchanged.
            if (Bon.SelectedIndex >= 0) GlobalVars.Vars.BonPrinter = Bon.Text;
            if (Streg1.SelectedIndex >= 0) GlobalVars.Vars.StregPrinter1 = Streg1.Text;
            if (Streg2.SelectedIndex >= 0) GlobalVars.Vars.StregPrinter2 = Streg2.Text;
            if (A4.SelectedIndex >= 0) GlobalVars.Vars.A4Printer = A4.Text;

            // Both stores are saved before needSave is set and Close is called. FormClosing then
            // sees needSave and keeps the colours picked during this visit instead of restoring
            // the snapshot.
            tabelData.save();
            handleGlobalVars.save();
            needSave = true;
            Close();
        }

        /// <summary>Fortryd (ESC): closes without saving; FormClosing brings the colours back.</summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs after the form becomes visible. It lays out the sections, fills the controls from
        /// the three stores, records the counter texts Gem later compares against, and builds both
        /// grids. It ends by queuing focus to the company name.
        /// </summary>
        private void CompanyData_Shown(object sender, EventArgs e)
        {
            // One counter is passed by ref through every InitSection call, pairing each section
            // panel with its menu button in the order listed.
            int bottom = 0;
            InitSection(ref bottom, panel1, button3);
            InitSection(ref bottom, panel4, button5);
            InitSection(ref bottom, panel5, button6);
            InitSection(ref bottom, panel7, button16);
            InitSection(ref bottom, panel11, button29);
            InitSection(ref bottom, panel12, button30);
            InitSection(ref bottom, panel8, button36);
            InitSection(ref bottom, panel3, button4);
            InitSection(ref bottom, panel9, button37);
            // The scroller fills the form only after every section has been placed and sized.
            panelScroller.Dock = DockStyle.Fill;
            ShowLogo.Image = Logo.Standard;
            // The colour buttons show the stored colours, so a pick changes only its own.
            setColor();

            visLogo.Checked = GlobalVars.Vars.ShowLogoOnBon;

            TestDato.dateAllowedEmpty = false;
            // The test date defaults to yesterday in dd-MM-yyyy form, which button26_Click parses.
            // Opening on 15-03-2024 shows 14-03-2024, and dateAllowedEmpty false keeps the field
            // from being left empty.
            TestDato.Text = DateTime.Now.AddDays(-1).ToString("dd-MM-yyyy");
            ms.Text = GlobalVars.Vars.snapMessageTick.ToString("0");

            Grid.Checked = GlobalVars.Vars.GridLines == 1;

            BonBund.Text = tabelData.BonBund;
            TilgodeBund.Text = tabelData.TilgodeBund;
            MailServer.Text = tabelData.Mailserver;
            MailPort.Text = tabelData.Mailport.ToString("0");
            MailBruger.Text = tabelData.MailBruger;
            MailKodeord.Text = tabelData.MailKodeord;
            MailAfsender.Text = tabelData.Mailfrom;
            MailBon.Text = tabelData.MailBon;
            FakturaModtager.Text = tabelData.FakturaModtager;
            MailFaktura.Text = tabelData.MailFaktura;
            SMSUser.Text = tabelData.SMSUser;
            SMSPwd.Text = tabelData.SMSPwd;
            Firmanavn.Text = tabelData.Firmanavn;
            Adresse.Text = tabelData.Adresse;
            Adresse2.Text = tabelData.Adresse2;
            Postnummer.Text = tabelData.Postnummer;
            ByNavn.Text = tabelData.By;
            Telefon.Text = tabelData.Telefon;
            Mail.Text = tabelData.Mail;
            CVR.Text = tabelData.CVR;
            RegKonto.Text = tabelData.RegKonto;
            eToken.Text = tabelData.eAccessToken;
            eYear.Text = tabelData.eYear;
            eJournalNr.Text = tabelData.eJournal;
            eDepartment.Text = tabelData.eDepartment;
            dClientID.Text = tabelData.dClientID;
            dClientSecret.Text = tabelData.dSecret;
            dFirmaID.Text = tabelData.dFirmaID;
            dAPI.Text = tabelData.dAPI;
            edAuto.Checked = tabelData.deAuto == 1;

            Forudbetalingkonto.ListValue = tabelData.Forudbetalingkonto;
            Gavekortkonto.ListValue = tabelData.Gavekortkonto;
            Tilgodebeviskonto.ListValue = tabelData.Tilgodebeviskonto;
            Butikskonto.ListValue = tabelData.Butikskonto;
            Andenkonto.ListValue = tabelData.Andenkonto;
            Diffkonto.ListValue = tabelData.Diffkonto;
            GebyrKonto.ListValue = tabelData.Gebyrkonto;
            GebyrKontoUMoms.ListValue = tabelData.GebyrkontoUMoms;
            Udlaegskonto.ListValue = tabelData.Udlaegskonto;
            Pengeskab.ListValue = tabelData.Pengeskabkonto;
            Bankkonto.ListValue = tabelData.Bankkonto;
            Bankkonto1.ListValue = tabelData.Bankkonto1;
            Bankkonto2.ListValue = tabelData.Bankkonto2;
            Bankkonto3.ListValue = tabelData.Bankkonto3;
            Bankterminal1.Text = tabelData.BankTerminal1;
            Bankterminal2.Text = tabelData.BankTerminal2;
            Bankterminal3.Text = tabelData.BankTerminal3;
            Bank.Text = tabelData.Bank;
            Bank1.Text = tabelData.Bank1;
            Bank2.Text = tabelData.Bank2;
            Bank3.Text = tabelData.Bank3;

            Bilag.Text = tabelNumbers.getField("Bilag").ToString("0");
            IndBilag.Text = tabelNumbers.getField("InterneBilag").ToString("0");
            Gavekort.Text = tabelNumbers.getField("Gavekort").ToString("0");
            Tilgode.Text = tabelNumbers.getField("Tilgode").ToString("0");
            // The snapshots are taken after formatting, so they match the displayed text exactly.
            // Gem's text comparison therefore sees no change unless the user edits the field.
            Bi = Bilag.Text;
            IBi = IndBilag.Text;
            Ga = Gavekort.Text;
            Ti = Tilgode.Text;
            showID.Text = tabelData.showID;
            TilgodeOver.Text = modUtils.decimalToString(tabelData.TilgodeOverKr);
            ReturOver.Text = modUtils.decimalToString(tabelData.ReturOver);

            StorageDataWorker SW = new StorageDataWorker();
            // Departments are stored flat, joined by "^", three fields per department: Afd, Navn,
            // Byttedage. For example, "1^Shop^14^2^Outlet^30" gives two rows. The loop steps by 3
            // and reads t+1 and t+2, so fields short of a whole department give no row.
            string[] Split = tabelData._AfdelingsData.Split("^");
            for (int t = 0; t + 2 < Split.Length; t += 3)
            {
                // The same worker is started afresh for every department before its three fields
                // are set and it is committed to Afd.
                SW.Start();
                SW.activeRow.setString("Afd", Split[t]);
                SW.activeRow.setString("Navn", Split[t + 1]);
                SW.activeRow.setString("Byttedage", Split[t + 2]);
                Afd.Commit(SW);
            }
            // The department grid is made editable with Navn as the adjustable field, then bound
            // to Afd with a new worker.
            Afdelinger.AdjustableField = "Navn";
            Afdelinger.ReadOnly = false;
            Afdelinger.EmptyMasterField = false;
            Afdelinger.LockMasterField = false;
            Afdelinger.Execute(Afd, new StorageDataWorker());
            OpenPOS.Checked = tabelData.Bit.getBit("gotoMenuAfterPos");
            closePOS.Checked = tabelData.Bit.getBit("ReturnGotoPos");
            KlipTilgode.Checked = tabelData.Bit.getBit("CutEfterTilgode");
            ReturAltid.Checked = tabelData.Bit.getBit("ReturAltid");
            TilgodeFjern.Checked = tabelData.Bit.getBit("TilgodeFjern");
            ReturvTilgode.Checked = tabelData.Bit.getBit("ReturvTilgode");
            // tabelData is saved here, while the screen opens and before any edit.
            tabelData.save();

            ImagePath.Text = GlobalVars.Vars.ImagePath;
            PauseDKEXE.Text = GlobalVars.Vars.DKEXEpause.ToString("0");
            printerBarCodeSize1.Checked = GlobalVars.Vars.printerBarCodeSize1;
            printerBarCodeSize2.Checked = GlobalVars.Vars.printerBarCodeSize2;

            // Each installed printer is added to all four lists in the same order. One index t
            // then names the same printer in every list, which lets the next loop use
            // Bon.Items.Count for all four.
            foreach (String fPrinter in PrinterSettings.InstalledPrinters)
            {
                Bon.Items.Add(fPrinter);
                Streg1.Items.Add(fPrinter);
                Streg2.Items.Add(fPrinter);
                A4.Items.Add(fPrinter);
            }

            for (int t = 0; t < Bon.Items.Count; t++)
            {
                // If a stored name matches none of the entries, that list keeps index -1, which
                // Gem treats as keeping the stored printer. With duplicate names, the last match
                // wins.
                if (((Bon.Items[t] ?? "").ToString()) == GlobalVars.Vars.BonPrinter) Bon.SelectedIndex = t;
                if (((Streg1.Items[t] ?? "").ToString()) == GlobalVars.Vars.StregPrinter1) Streg1.SelectedIndex = t;
                if (((Streg2.Items[t] ?? "").ToString()) == GlobalVars.Vars.StregPrinter2) Streg2.SelectedIndex = t;
                if (((A4.Items[t] ?? "").ToString()) == GlobalVars.Vars.A4Printer) A4.SelectedIndex = t;
            }
            String Payment = tabelData.Payment;
            // With no stored methods, three defaults are offered, each with account 0.
            if (Payment == "") Payment = "Kontant@0|Betalingskort@0|Faktura@0";
            String[] Rows = Payment.Split('|');
            SW = new StorageDataWorker();
            foreach (string s in Rows)
            {
                // Each row is expected to hold an "@", which Gem always writes. Only the first two
                // parts are used, so anything after a second "@" is dropped.
                Split = s.Split("@");
                SW.Start();
                SW.activeRow.setString("Type", Split[0]);
                SW.activeRow.setString("Konto", Split[1]);
                DT.Commit(SW);
            }
            // The payment grid is set up like the department grid: editable, Type as the
            // adjustable field, and bound to DT with a new worker. RowSaved is attached before
            // Execute.
            Betaling.AdjustableField = "Type";
            Betaling.RowSaved += RowSaved;
            Betaling.ReadOnly = false;
            Betaling.LockMasterField = false;
            Betaling.Execute(DT, new StorageDataWorker());

            // BeginInvoke posts the focus change to the message queue, so it runs after this
            // handler and the grid setup are done. The company name field then ends up focused
            // with its text selected.
            Firmanavn.BeginInvoke(new Action(() =>
            {
                Focus();
                Firmanavn.SelectAll();
                this.Firmanavn.Focus();
            }));
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The panel comes from the Tag set in InitSection. If the Tag is not a Panel, a new
            // unparented Panel is used in place of null.
            Panel P = ((Button)sender).Tag as Panel ?? new Panel();
            panelScroller.ScrollControlIntoView(P);
        }

        /// <summary>
        /// Opens the colour dialog for the clicked theme button. On OK, all ten button colours are
        /// written to GlobalVars, not just the changed one, and setColor applies them live.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // The dialog starts from a colour copied with button25_Click if there is one,
            // otherwise from the button's own colour.
            if (lastColor == Color.Empty) colorDialog1.Color = ((Button)sender).BackColor;
            else colorDialog1.Color = lastColor;
            // Cleared before the dialog opens, so a copied colour is offered once even if the user
            // cancels.
            lastColor = Color.Empty;
            colorDialog1.FullOpen = true;
            DialogResult DR = colorDialog1.ShowDialog();
            if (DR == DialogResult.OK && sender is Button)
            {
                ((Button)sender).BackColor = colorDialog1.Color;

                GlobalVars.Vars.mainColor = modUtils.ColorToHex(button7.BackColor);
                GlobalVars.Vars.formColor = modUtils.ColorToHex(button8.BackColor);
                GlobalVars.Vars.FieldColorWindow = modUtils.ColorToHex(button9.BackColor);
                GlobalVars.Vars.panelColorWindow = modUtils.ColorToHex(button10.BackColor);
                GlobalVars.Vars.fontColor = modUtils.ColorToHex(button11.BackColor);
                GlobalVars.Vars.ButtonColor = modUtils.ColorToHex(button12.BackColor);
                GlobalVars.Vars.ButtonfontColor = modUtils.ColorToHex(button13.BackColor);
                GlobalVars.Vars.ButtonEdgeColor = modUtils.ColorToHex(button14.BackColor);
                GlobalVars.Vars.Highlight = modUtils.ColorToHex(button15.BackColor);
                GlobalVars.Vars.Widgets = modUtils.ColorToHex(FWidgets.BackColor);
                setColor();
            }
        }

        /// <summary>
        /// Loads a preset theme into the ten colour buttons for indexes 0 to 4 and copies those
        /// buttons into GlobalVars. Index 0 is built mostly from SystemColors, and the others from
        /// fixed hex colours.
        /// </summary>
        private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no selection nothing is written, but setColor still reapplies the current
            // GlobalVars colours.
            if (comboBox1.SelectedIndex >= 0)
            {
                int index = comboBox1.SelectedIndex;

                if (index == 0)
                {
                    button7.BackColor = SystemColors.Control;
                    button8.BackColor = SystemColors.Control;
                    button9.BackColor = SystemColors.Window;
                    button10.BackColor = ColorTranslator.FromHtml("#F8F8F8");
                    button11.BackColor = SystemColors.WindowText;
                    button12.BackColor = SystemColors.Window;
                    button13.BackColor = SystemColors.WindowText;
                    button14.BackColor = SystemColors.Control;
                    button15.BackColor = SystemColors.Highlight;
                    FWidgets.BackColor = SystemColors.GrayText;
                }
                if (index == 1)
                {
                    button7.BackColor = ColorTranslator.FromHtml("#C0C0C0");
                    button8.BackColor = ColorTranslator.FromHtml("#B6B6B6");
                    button9.BackColor = ColorTranslator.FromHtml("#DFDFDF");
                    button10.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    button11.BackColor = ColorTranslator.FromHtml("#000000");
                    button12.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    button13.BackColor = ColorTranslator.FromHtml("#000000");
                    button14.BackColor = ColorTranslator.FromHtml("#E8E8E8");
                    button15.BackColor = ColorTranslator.FromHtml("#959595");
                    FWidgets.BackColor = ColorTranslator.FromHtml("#A0A0A0");
                }
                if (index == 2)
                {
                    button7.BackColor = ColorTranslator.FromHtml("#9E859E");
                    button8.BackColor = ColorTranslator.FromHtml("#9E859E");
                    button9.BackColor = ColorTranslator.FromHtml("#AD98AD");
                    button10.BackColor = ColorTranslator.FromHtml("#BFAEBF");
                    button11.BackColor = ColorTranslator.FromHtml("#000000");
                    button12.BackColor = ColorTranslator.FromHtml("#CCBFCC");
                    button13.BackColor = ColorTranslator.FromHtml("#000000");
                    button14.BackColor = ColorTranslator.FromHtml("#B39FB3");
                    button15.BackColor = ColorTranslator.FromHtml("#816781");
                    FWidgets.BackColor = ColorTranslator.FromHtml("#AD98AD");
                }

                if (index == 3)
                {
                    button7.BackColor = ColorTranslator.FromHtml("#C5C5C5");
                    button8.BackColor = ColorTranslator.FromHtml("#CCDAE7");
                    button9.BackColor = ColorTranslator.FromHtml("#B5CADB");
                    button10.BackColor = ColorTranslator.FromHtml("#C4D3E1");
                    button11.BackColor = ColorTranslator.FromHtml("#000000");
                    button12.BackColor = ColorTranslator.FromHtml("#E1E1E1");
                    button13.BackColor = ColorTranslator.FromHtml("#000000");
                    button14.BackColor = ColorTranslator.FromHtml("#D4D4D4");
                    button15.BackColor = ColorTranslator.FromHtml("#7292AF");
                    FWidgets.BackColor = ColorTranslator.FromHtml("#A5A5A5");
                }
                if (index == 4)
                {
                    button7.BackColor = ColorTranslator.FromHtml("#AEBDAF");
                    button8.BackColor = ColorTranslator.FromHtml("#8EA390");
                    button9.BackColor = ColorTranslator.FromHtml("#758E77");
                    button10.BackColor = ColorTranslator.FromHtml("#678C82");
                    button11.BackColor = ColorTranslator.FromHtml("#000000");
                    button12.BackColor = ColorTranslator.FromHtml("#E1E1E1");
                    button13.BackColor = ColorTranslator.FromHtml("#000000");
                    button14.BackColor = ColorTranslator.FromHtml("#D4D4D4");
                    button15.BackColor = ColorTranslator.FromHtml("#678C82");
                    FWidgets.BackColor = ColorTranslator.FromHtml("#A5A5A5");
                }

                // Written for every selected index. An index above 4 matches no preset, so the
                // buttons' current colours are written back unchanged.
                GlobalVars.Vars.mainColor = modUtils.ColorToHex(button7.BackColor);
                GlobalVars.Vars.formColor = modUtils.ColorToHex(button8.BackColor);
                GlobalVars.Vars.FieldColorWindow = modUtils.ColorToHex(button9.BackColor);
                GlobalVars.Vars.panelColorWindow = modUtils.ColorToHex(button10.BackColor);
                GlobalVars.Vars.fontColor = modUtils.ColorToHex(button11.BackColor);
                GlobalVars.Vars.ButtonColor = modUtils.ColorToHex(button12.BackColor);
                GlobalVars.Vars.ButtonfontColor = modUtils.ColorToHex(button13.BackColor);
                GlobalVars.Vars.ButtonEdgeColor = modUtils.ColorToHex(button14.BackColor);
                GlobalVars.Vars.Highlight = modUtils.ColorToHex(button15.BackColor);
                GlobalVars.Vars.Widgets = modUtils.ColorToHex(FWidgets.BackColor);
            }
            setColor();
        }

        private void ms_Validating(object sender, CancelEventArgs e)
        {
            // Previews the new duration. The global tick is set to the typed value just long
            // enough to show a snap message, then put back to oldms, so the setting itself does
            // not change here. A field that is not a whole number reads as 0, as Gem reads it.
            if (oldms != modUtils.stringToInt(ms.Text))
            {
                GlobalVars.Vars.snapMessageTick = modUtils.stringToInt(ms.Text);
                new formSnapMessage("Text af ny værdi i millisekunder", false);
                GlobalVars.Vars.snapMessageTick = oldms;
            }
        }

        /// <summary>
        /// Copies the colour of the button stored in this button's Tag. The next colour dialog
        /// opens with that colour. A Tag that is not a Button gives the default colour of a new
        /// Button.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            lastColor = (((Button)sender).Tag as Button ?? new Button()).BackColor;
            new formSnapMessage("Denne farve er kopieret til den næste", false);
        }

        /// <summary>
        /// Closing without needSave reverts the theme to the colours held in the form's fields,
        /// then re-applies it.
        /// </summary>
        private void formOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close reaches this handler. Only Gem sets needSave, so every other way out of
            // the screen restores the snapshot.
            if (needSave) return;
            GlobalVars.Vars.mainColor = mainColor;
            GlobalVars.Vars.formColor = formColor;
            GlobalVars.Vars.FieldColorWindow = FieldColorWindow;
            GlobalVars.Vars.panelColorWindow = panelColorWindow;
            GlobalVars.Vars.fontColor = fontColor;
            GlobalVars.Vars.ButtonColor = ButtonColor;
            GlobalVars.Vars.ButtonfontColor = ButtonfontColor;
            GlobalVars.Vars.ButtonEdgeColor = ButtonEdgeColor;
            GlobalVars.Vars.Highlight = Highlight;
            GlobalVars.Vars.Widgets = Widgets;
            setColor();
        }

        /// <summary>
        /// Attached to Betaling.RowSaved in CompanyData_Shown.
        /// </summary>
        private void RowSaved(StorageDataWorker SW)
        {
        }

        private void button28_Click(object sender, EventArgs e)
        {
            // Stores the size of the form held in globalVarsInternal.viramaform. With no such form
            // it returns without any message.
            if (globalVarsInternal.viramaform == null) return;
            handleGlobalVars.saveLannoniaSize(globalVarsInternal.viramaform);
            subformSvarBoks.Svar(this, "Størrelse er gemt", "");
        }

        private void formOptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after every close, whether through Gem or not.
            tabelLogin.setKommand("D");
        }

        /// <summary>
        /// Runs a test transfer for the date in TestDato using the credentials typed on screen,
        /// which may not be saved yet. The current tabelData values are kept in locals, the textbox
        /// values are put in their place for the transfer calls, and the finally block restores
        /// them.
        /// </summary>
        private async void button26_Click(object sender, EventArgs e)
        {
            WaitMessage.ShowMessage("Overfører kasseafstemning - vent venligst");
            String _eAccessToken = tabelData.eAccessToken;
            String _eYear = tabelData.eYear;
            String _eJournal = tabelData.eJournal;
            String _eDepartment = tabelData.eDepartment;

            String _dClientID = tabelData.dClientID;
            String _dSecret = tabelData.dSecret;
            String _dFirmaID = tabelData.dFirmaID;
            String _dAPI = tabelData.dAPI;

            try
            {
                tabelData.eAccessToken = eToken.Text;
                tabelData.eYear = eYear.Text;
                tabelData.eJournal = eJournalNr.Text;
                tabelData.eDepartment = eDepartment.Text;

                tabelData.dClientID = dClientID.Text;
                tabelData.dSecret = dClientSecret.Text;
                tabelData.dFirmaID = dFirmaID.Text;
                tabelData.dAPI = dAPI.Text;

                // The test date comes from the TestDato field, which defaults to yesterday.
                DateTime date = modUtils.stringToDate(TestDato.Text, true, false, true);

                // Each transfer runs only when its key field is filled in: dClientID for the first
                // and eAccessToken for the second. With both filled in, they run one after the
                // other, and with neither, nothing is sent.
                if (tabelData.dClientID != "")
                {
                    WaitMessage.UpdateMessage("Sender data til Dinero - vent venligst");
                    await Dinero.Transfer(date, loginID.ListValue, loginID.Text);
                }
                if (tabelData.eAccessToken != "")
                {
                    WaitMessage.UpdateMessage("Sender data til e-conomics - vent venligst");
                    await Economics.Transfer(date, loginID.ListValue, loginID.Text);
                }
            }
            finally
            {
                // Restores the values captured above once both transfers have ended, also when one
                // throws.
                tabelData.eAccessToken = _eAccessToken;
                tabelData.eYear = _eYear;
                tabelData.eJournal = _eJournal;
                tabelData.eDepartment = _eDepartment;

                tabelData.dClientID = _dClientID;
                tabelData.dSecret = _dSecret;
                tabelData.dFirmaID = _dFirmaID;
                tabelData.dAPI = _dAPI;
                WaitMessage.CloseMessage();
            }
        }

        private void button31_Click(object sender, EventArgs e)
        {
            // Clearing useLogo before Logo.Load makes the logo fall back to the standard one.
            GlobalVars.Vars.useLogo = "";
            Logo.Load();
            ShowLogo.Image = Logo.Standard;
            subformSvarBoks.Svar(this, "Logo er opdateret til standard logo", "");
        }

        private void button33_Click(object sender, EventArgs e)
        {
            ShowLogo.Image = Logo.Standard;
            // The message depends on Load's result: false is reported as the standard logo, and
            // true as the new logo. The preview is set again after Load so it shows the logo Load
            // produced.
            if (!Logo.Load()) subformSvarBoks.Svar(this, "Logo er opdateret til standard logo", "");
            else subformSvarBoks.Svar(this, "Logo er opdateret med nyt logo", "");
            ShowLogo.Image = Logo.Standard;
        }

        private void ShowLogo_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data == null) return;
            // Only a file drop is handled, and only its first file is used. An empty drop, or a
            // path that no longer exists, is ignored without a message.
            if (!(e.Data.GetData(DataFormats.FileDrop) is String[] files)) return;
            if (files.Length == 0) return;
            try
            {
                String file = files[0];
                if (System.IO.File.Exists(file))
                {
                    // The path is stored in GlobalVars.useLogo before Load. When Load returns
                    // false, the message says the standard logo was chosen, and the exception
                    // handler covers files that cannot be used at all.
                    GlobalVars.Vars.useLogo = file;
                    if (!Logo.Load()) subformSvarBoks.Svar(this, "Logo kunne ikke loades, standard er valgt", "");
                    else subformSvarBoks.Svar(this, "Logo er opdateret med nyt logo", "");
                    ShowLogo.Image = Logo.Standard;
                }
            }
            catch
            {
                subformSvarBoks.Svar(this, "Kan ikke benytte fil", "");
            }
        }

        private void ShowLogo_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data == null) return;
            // Only file drops show the copy cursor. Anything else gets None, so the drop is
            // refused and DragDrop is not raised for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
            else e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Deletes the selected payment row from DT after a Yes. The change reaches
        /// tabelData.Payment only when Gem serializes DT again.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            DialogResult DR = subformSvarBoks.Svar(this, "Skal betalingsmetode slettes?", "Slet betalingsmetode", MessageBoxButtons.YesNo);
            if (DR == DialogResult.Yes)
            {
                StorageDataWorker SW = Betaling.GetActiveRow();
                // A row that is still new is left alone, so the method returns before Delete and
                // before the grid refresh.
                if (SW.isNew) return;
                if (!DT.Delete(SW))
                {
                    subformSvarBoks.Svar(this, "Kunne ikke slette betalingsmetode", "");
                }
                // The grid is refreshed after any delete attempt, including one that failed.
                Betaling.Refresh();
            }
        }

        /// <summary>
        /// Deletes the selected department row from Afd in the same way. It is written to
        /// _AfdelingsData only when Gem runs.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            DialogResult DR = subformSvarBoks.Svar(this, "Skal afdeling slettes?", "Slet afdeling", MessageBoxButtons.YesNo);
            if (DR == DialogResult.Yes)
            {
                StorageDataWorker SW = Afdelinger.GetActiveRow();
                if (SW.isNew) return;
                if (!Afd.Delete(SW))
                {
                    subformSvarBoks.Svar(this, "Kunne ikke slette afdeling", "");
                }
                Afdelinger.Refresh();
            }
        }

        /// <summary>
        /// Picks a logo through a file dialog. The filter allows jpg, jpeg, png and bmp files, and
        /// the result is handled the same way as a dropped file.
        /// </summary>
        private void ShowLogo_Click(object sender, EventArgs e)
        {
            using OpenFileDialog Dialog = new OpenFileDialog();
            Dialog.Title = "Vælg en JPG-fil";
            Dialog.Filter = "Billedfiler (*.jpg;*.jpeg;*.png;*.bmp)|*.jpg;*.jpeg;*.png;*.bmp";
            if (Dialog.ShowDialog() != DialogResult.OK) return;
            String file = Dialog.FileName;
            try
            {
                if (System.IO.File.Exists(file))
                {
                    GlobalVars.Vars.useLogo = file;
                    if (!Logo.Load()) subformSvarBoks.Svar(this, "Logo kunne ikke loades, standard er valgt", "");
                    else subformSvarBoks.Svar(this, "Logo er opdateret med nyt logo", "");
                    ShowLogo.Image = Logo.Standard;
                }
            }
            catch
            {
                subformSvarBoks.Svar(this, "Kan ikke benytte fil", "");
            }
        }

        private void panelScroller_Scroll(object sender, ScrollEventArgs e)
        {
            // Focus is taken off any field whenever the section panel scrolls.
            ActiveControl = null;
        }

        private void button35_Click(object sender, EventArgs e)
        {
            // The chosen folder only fills ImagePath. GlobalVars.ImagePath changes when Gem is
            // pressed.
            using (FolderBrowserDialog subFolderDialog = new FolderBrowserDialog())
            {
                subFolderDialog.Description = "Vælg et katalog";

                if (subFolderDialog.ShowDialog() == DialogResult.OK)
                {
                    ImagePath.Text = subFolderDialog.SelectedPath;
                }
            }
        }

        private void button38_Click(object sender, EventArgs e)
        {
            // Next excludes its upper bound, so the code is "K" plus a 7-digit number from
            // 1000000 to 8999999, for example "K4821937". It is printed before it is stored, so
            // the printed slip and the saved code are the same value.
            String Kode = "K" + new Random().Next(1000000, 9000000).ToString("0");
            Rapporter.ReportScanSelvID(Kode);
            // The code is stored and tabelData is saved at once, so it stays in place even if the
            // screen is then left with Fortryd.
            tabelData.SelfKode = Kode;
            tabelData.save();
            subformSvarBoks.Svar(this, "Kode til admin på selvbetjeningskasse udskrevet", "");
        }

        /// <summary>
        /// Disposes the components container that InitializeComponent creates, only on an explicit
        /// dispose, before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
