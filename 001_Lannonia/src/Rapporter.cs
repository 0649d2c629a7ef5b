/*
 * Builds printer command text for price labels, till slips, exchange tags, order slips, repair
 * receipts, cash reconciliation slips and notes, plus one-off commands for cutting paper and
 * opening the drawer. Each public method creates a LannoniaPrinter, selects a printer name from
 * GlobalVars.Vars, and then issues position, font, width and alignment calls, each of which shapes
 * the output calls that follow. It finishes by passing vp.Cmd to a new Printer. The two label
 * layouts are private and only return their command text; reportVarestregkode picks one and hands
 * it on. Shared state is read, never written: the printer settings, the logged-in user in
 * tabelBruger, the business details in tabelData, tabelLogin.useUser and tabelPOS.posDATA.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Windows.Forms;
using static Lannonia.StorageFieldDefinition;
using static Lannonia.tabelData;

namespace Lannonia
{
    /// <summary>
    /// Stateless collection of report builders; every method starts from a fresh LannoniaPrinter,
    /// so no layout settings carry over from one report to the next.
    /// </summary>
    static class Rapporter
    {
        //Reports ****************************************************************************************

        //Barcode Reports

        public static void reportVarestregkode(
            int PrinterNum,      // 1 = printer 1, 2 = printer 2
            string Varenummer, 
            int Count, 
            decimal Stykpris, 
            decimal NormalPris,
            decimal Kostpris,
            string Beskrivelse,
            bool prisIStregkode)
        {
           
            var cmd = "";
            // The size flag of the chosen printer decides the layout: false gives the 50x30
            // layout, true gives the 40x32 one. Any PrinterNum other than 1 reads printer 2's
            // flag, so a value of 3 behaves like 2.
            if (PrinterNum == 1 ? GlobalVars.Vars.printerBarCodeSize1==false:GlobalVars.Vars.printerBarCodeSize2 == false)
            {
                 cmd = reportVarestregkode50x30(PrinterNum, Varenummer, Count, Stykpris, NormalPris, Kostpris, Beskrivelse, prisIStregkode);
            }
            else
            {
                 cmd = reportVarestregkode40x32(PrinterNum, Varenummer, Count, Stykpris, NormalPris, Kostpris, Beskrivelse, prisIStregkode);
            }
            // The built command string goes to the Printer constructor, which is the last step of
            // every report here.
            Printer P = new Printer(cmd);
        }

        /// <summary>
        /// Lays out a label with the cost code and item number on the left, the unit price large at
        /// the top right, the barcode in the middle and up to two lines of description. When the
        /// price test passes, the normal price is added at the top left with a 15-wide line drawn
        /// just below it. Returns the command text without sending it anywhere.
        /// </summary>
        private static string reportVarestregkode40x32(
            int PrinterNum,      // 1 = printer 1, 2 = printer 2
            string Varenummer,
            int Count,
            decimal Stykpris,
            decimal NormalPris,
            decimal Kostpris,
            string Beskrivelse,
            bool prisIStregkode
            )
        {
            LannoniaPrinter vp = new LannoniaPrinter();
           
            // PrinterNum 1 selects StregPrinter1; every other value selects StregPrinter2, which
            // matches the flag test in the caller.
            vp.SetPrinter(PrinterNum == 1 ? GlobalVars.Vars.StregPrinter1 : GlobalVars.Vars.StregPrinter2);
            // A COPIES command is emitted only for Count above 1. Count 1, 0 or a negative value
            // adds nothing, so the printer's own default applies.
            if (Count > 1)
            {
                vp.AddCommand("COPIES=" + Count.ToString("0"));
            }
            vp.SetFontTTF("Arial");

            vp.SetFontSize(8);
            vp.SetY(6);
            vp.SetX(1);
            // The cost price is printed as the code returned by KonvertToKostKode, not as a plain
            // amount.
            vp.TextOut(modUtils.KonvertToKostKode(Kostpris));

            vp.SetY(19);
            vp.SetX(1);

            vp.TextOut(Varenummer);
            vp.SetFontSize(14);
            vp.SetY(1);
            vp.SetX(38);
            vp.SetAlignRight();
            vp.TextOut(modUtils.decimalToNiceString(Stykpris));

            vp.SetY(9);
            vp.SetX(2);

            bool eanPrinted = false;
            // EAN-13 is used only when the price is not part of the barcode, the item number is 12
            // or 13 characters long, it is all digits and it does not start with "99". For
            // example, "5701234567890" prints as EAN-13, while "9912345678901" or "12345" fall
            // through to Code 128. The length test runs first, so Substring(0, 2) always has at
            // least two characters to read.
            if (prisIStregkode == false)
            {
                if (Varenummer.Length == 13 || Varenummer.Length == 12)
                {
                    if (modUtils.isNumericOnly(Varenummer)&& Varenummer.Substring(0,2) != "99")
                    {
                        vp.BarcodeEAN13(Varenummer);
                        eanPrinted = true;
                    }
                }
            }

            // This fallback covers every case the EAN test rejects, including prisIStregkode being
            // true. The Code 128 content comes from ReturnBarCode, which is given the price and
            // the flag, so a price can be built into the code.
            if (!eanPrinted)
            {
                var BarCode = modUtils.ReturnBarCode(Varenummer, Stykpris, prisIStregkode, false);
                vp.BarcodeCODE128(BarCode);
            }

            vp.SetFontSize(10);
            vp.SetY(23);
            vp.SetX(1);
            vp.SetWidth(45);
            // The description is split at pipe boundaries by BreakToPipe and capped at the number
            // of lines given as the string "2".
            vp.TextOutMaxLines(vp.BreakToPipe(Beskrivelse),"2");

            // The normal price and its line are printed only when CompareZero returns something
            // other than 1 for both the difference NormalPris minus Stykpris and NormalPris
            // itself.
            if (modUtils.CompareZero(NormalPris - Stykpris) != 1 && modUtils.CompareZero(NormalPris)!=1)
            {
                vp.SetY(1);
                vp.SetX(1);
                vp.SetAlignLeft();
                vp.TextOut(modUtils.decimalToNiceString(NormalPris));

                // The line is placed two units below the row where the normal price was printed.
                vp.AddY(2);
                vp.SetX(1);
                vp.SetLine(15);
            }

            vp.SetY(9);
            vp.SetX(38);
            vp.SetAlignRight();
            // The right alignment was set again just before this call, because the normal-price
            // block may have switched it to left.
            vp.TextOut(tabelData.showID);

            return vp.Cmd;
        }

        /// <summary>
        /// Same content as the 40x32 layout, arranged differently. The cost code and price sit on
        /// the top row, the item number goes below the barcode in small type, and the normal price
        /// is right-aligned under the unit price with its line starting at X 34. Returns the
        /// command text only.
        /// </summary>
        private static string reportVarestregkode50x30(
            int PrinterNum,      // 1 = printer 1, 2 = printer 2
            string Varenummer,
            int Count,
            decimal Stykpris,
            decimal NormalPris,
            decimal Kostpris,
            string Beskrivelse,
            bool prisIStregkode)
        {
            LannoniaPrinter vp = new LannoniaPrinter();

            vp.SetPrinter(PrinterNum == 1 ? GlobalVars.Vars.StregPrinter1 : GlobalVars.Vars.StregPrinter2);
            if (Count > 1)
            {
                vp.AddCommand("COPIES=" + Count.ToString("0"));
            }
            vp.SetFontTTF("Arial");

            vp.SetFontSize(8);
            vp.SetY(2);
            vp.SetX(4);
            vp.TextOut(modUtils.KonvertToKostKode(Kostpris));

            vp.SetFontSize(14);
            vp.SetY(2);
            vp.SetX(49);
            vp.SetAlignRight();
            vp.TextOut(modUtils.decimalToNiceString(Stykpris));

            vp.SetY(6);
            vp.SetX(4);

            bool eanPrinted = false;
            if (prisIStregkode == false)
            {
                if (Varenummer.Length == 13 || Varenummer.Length == 12)
                {
                    // Same EAN-13 rules as the other layout: not priced in the code, 12 or 13
                    // characters, digits only, no "99" prefix.
                    if (modUtils.isNumericOnly(Varenummer) && Varenummer.Substring(0, 2) != "99")
                    {
                        vp.BarcodeEAN13(Varenummer);
                        eanPrinted = true;
                    }
                }
            }

            if (!eanPrinted)
            {
                var BarCode = modUtils.ReturnBarCode(Varenummer, Stykpris, prisIStregkode, false);
                vp.BarcodeCODE128(BarCode);
            }

            // The item number is printed after the barcode so that it sits below it at Y 16.
            vp.SetFontSize(8);
            vp.SetX(4);
            vp.SetY(16);
            vp.TextOut(Varenummer);

            vp.SetFontSize(10);
            vp.SetY(21);
            vp.SetX(4);
            vp.SetWidth(45);
            vp.TextOutMaxLines(vp.BreakToPipe(Beskrivelse), "2");

            // Same display rule for the normal price as the other layout, but this one stays
            // right-aligned at X 49 instead of moving to the left.
            if (modUtils.CompareZero(NormalPris - Stykpris) != 1 && modUtils.CompareZero(NormalPris) != 1)
            {
                vp.SetY(7);
                vp.SetX(49);
                vp.SetAlignRight();
                vp.TextOut(modUtils.decimalToNiceString(NormalPris));

                vp.AddY(2);
                vp.SetX(34);
                vp.SetLine(15);
            }

            vp.SetY(14);
            vp.SetX(42);
            // No alignment call comes before this one, so showID uses the right alignment set
            // earlier for the unit price.
            vp.TextOut(tabelData.showID);

            return vp.Cmd;
        }

        /// <summary>
        /// Prints a tally slip on the receipt printer, one block per row taken from DT through DW.
        /// With showPrice false only the description and quantity are printed. The subtotal is
        /// always printed.
        /// </summary>
        public static void reportPOSliste(StorageTable DT, StorageDataWorker DW, bool showPrice)
        {
            //report Udskrivning af Sammentælling med eller uden priser
            LannoniaPrinter vp = new LannoniaPrinter();
            //initialiser printer
            vp.SetPrinter(GlobalVars.Vars.BonPrinter);
            // Line-break scaling is set once here and applies to every NewLine on this slip.
            vp.SetScaleLineBreak(25);
           
            //Overskrift
            vp.SetFontA12();
            vp.SetWidth(70);
            vp.SetAlignCenter();

            vp.TextOut("Sammentælling "+ DateTime.Now.ToString("dd-MM-yyyy"));
            vp.NewLine(1);

            vp.SetWidth(70);
            vp.SetAlignCenter();
            vp.TextOut("Udskrevet af " + tabelBruger.User.Navn + " ("+tabelBruger.User.Bruger+")");
            vp.NewLine(1);

            vp.SetFontA11();
            vp.NewLine(1);

            //Kvitteringslinjer
            while (DT.findNextRow(DW))
            {
                // BreakToPipe turns the description into pipe-separated pieces that fit the width,
                // for example "Blå|skjorte". The loop below prints each piece on its own 55-wide
                // line.
                var tekst = vp.BreakToPipe(DW.activeRow.getString("Beskrivelse"));
                // A trailing pipe is appended so that the last text segment is also printed by the
                // loop below; an empty description gets the pipe alone and prints no line.
                if (!tekst.EndsWith(@"|"))
                {
                    tekst = tekst + "|";
                }
                var ind = tekst.IndexOf('|');
                // The loop ends when no pipe is left or only one character remains. If a piece is
                // empty, IndexOf returns 0 and printing stops there, so any later pieces are
                // dropped. Tracing "Blå|skjorte|": it prints "Blå", then "skjorte", then IndexOf
                // returns -1 on the empty remainder and the loop ends.
                while (ind > 0 && tekst.Length > 1)
                {
                    var FirstPart = tekst.Substring(0, ind);
                    tekst = tekst.Substring(ind + 1);
                    vp.SetWidth(55);
                    vp.TextOut(FirstPart);
                    vp.NewLine(1);

                    ind = tekst.IndexOf('|');
                }

                //Antal
                int Antal = DW.activeRow.getInt("Antal");
                // The quantity is printed on the line after the description, right-aligned in a
                // 10-wide field at X 12.
                vp.SetX(12);
                vp.SetWidth(10);
                vp.SetAlignRight();
                vp.TextOut(Antal.ToString("0"));

                    if (showPrice)
                    {
                        // The value read here is the row's Salgspris, despite the variable name.
                        // It is printed as the unit price and also passed to calcMinusDiscount as
                        // the first argument.
                        decimal Antallet = DW.activeRow.getDecimal("Salgspris");

                        //Pris
                        vp.SetX(35);
                        vp.SetWidth(28);
                        vp.SetAlignRight();
                        vp.TextOut(modUtils.decimalToNiceString(Antallet));

                        //Rabat
                        decimal Rabat = DW.activeRow.getDecimal("Rabat");
                        vp.SetX(50);
                        vp.SetWidth(15);
                        vp.SetAlignRight();
                        // The discount is formatted with "0.00", unlike the amounts, which go
                        // through decimalToNiceString.
                        vp.TextOut(Rabat.ToString("0.00"));

                        //Total
                        vp.SetX(70);
                        vp.SetAlignRight();

                        // The line total comes from calcMinusDiscount using the price, the
                        // quantity and the discount.
                        vp.TextOut(modUtils.decimalToNiceString(modUtils.calcMinusDiscount(Antallet, Antal, Rabat)));
                    }
                    vp.NewLine(1);
            }
            vp.SetLine(70);
            vp.NewLine(1);

            //SubTotal
            vp.AddCommand("BOLD=TRUE");
            vp.TextOut("Subtotal:");
            vp.SetX(70);
            vp.SetAlignRight();
            // The subtotal is taken from tabelPOS.posDATA.SalgEfterRabat, not summed from the rows
            // printed above. The two agree only if that shared value matches DT.
            vp.TextOut(modUtils.decimalToNiceString(tabelPOS.posDATA.SalgEfterRabat));

            vp.NewLine(2);
            vp.SetLine(70);
            vp.NewLine(1);

            //Finish
            vp.SetPaperCut();

            Printer P = new Printer(vp.Cmd);
        }

        /// <summary>
        /// Prints an exchange tag on StregPrinter1. It carries a header, the ID with the business
        /// code, the sentence and date, the description, a Code 128 barcode with the price built
        /// in, and a code line.
        /// </summary>
        public static void reportBytteMaerke(
            string ID, 
            string Sentence,
            string Dato, 
            string Varenummer, 
            string Beskrivelse, 
            decimal SalgsPris, 
            int Count)
        {
            //Vi opretter en Bytteseddel, som kunden skal have med ved retur af varen
            LannoniaPrinter vp = new LannoniaPrinter();

            // The code line is built from the cost code of the sale price with its last four
            // characters removed. Substring needs at least four characters here; a shorter code
            // makes it throw ArgumentOutOfRangeException.
            var Pris = modUtils.KonvertToKostKode(SalgsPris);
            Pris = Pris.Substring(0, Pris.Length - 4);
            //DDMMYYHHmmss
            DateTime nu = DateTime.Now;
            // Twelve digits of the current time stamp are appended in the order day, month,
            // two-digit year, hour, minute and second. Every tag printed at a different second
            // therefore gets a different code line.
            Pris = Pris + nu.ToString("dd");
            Pris = Pris + nu.ToString("MM");
            Pris = Pris + nu.ToString("yy");
            Pris = Pris + nu.ToString("HH");
            Pris = Pris + nu.ToString("mm");
            Pris = Pris + nu.ToString("ss");
            //BrugerID
            Pris = Pris + tabelBruger.User.brugerID.ToString("0000");

            // Both flags are true here, unlike the price labels. This asks ReturnBarCode for a
            // code that includes the price.
            var barCode = modUtils.ReturnBarCode(Varenummer, SalgsPris, true, true);
            vp.SetPrinter(GlobalVars.Vars.StregPrinter1);
            if (Count > 1)
            {
                vp.AddCommand("COPIES=" + Count.ToString("0"));
            }
            vp.SetFontTTF("Arial");

            vp.SetFontSize(8);
            vp.SetY(2);
            vp.SetX(1);
            vp.TextOut("BYTTEMÆRKE");
            vp.NewLine(1);

            vp.SetX(1);
            vp.TextOut(ID + " (" + tabelData.BusinessCode + ")");
            vp.NewLine(2);

            vp.SetX(1);
            vp.TextOut(Sentence + " " + Dato);
            vp.NewLine(1);
            vp.AddY(2);

            vp.SetX(1);
            vp.SetAlignLeft();
            // The width depends only on printer 1's size flag, because this tag always goes to
            // StregPrinter1: true gives 46, false gives 36.
            if (GlobalVars.Vars.printerBarCodeSize1)
            {
                vp.SetWidth(46);
            }
            else
            {
                vp.SetWidth(36);
            }
           
            vp.TextOut(vp.BreakToPipe(Beskrivelse), true);

            // The barcode is placed at Y 22 and the code line at Y 20. The code line is positioned
            // afterwards, but it ends up above the barcode.
            vp.SetY(22);
            vp.SetX(1);
            vp.BarcodeCODE128(barCode);

            vp.SetY(20);
            vp.SetX(1);

            vp.SetAlignLeft();
            if (GlobalVars.Vars.printerBarCodeSize1)
            {
                vp.SetWidth(46);
            }
            else
            {
                vp.SetWidth(36);
            }
            vp.TextOut(Pris, true);

            //UDSKRIV
            Printer P = new Printer(vp.Cmd);
        }

        /// <summary>
        /// Prints an order slip on the receipt printer. It has the contact and name, the order
        /// number as a barcode, the till, date, time and clerk, and then one block per order row
        /// that has a delivery date.
        /// </summary>
        public static void ReportBestilling(StorageTable DT, 
            StorageDataWorker DW, 
            int bilag, 
            int afdeling, 
            DateTime dato, 
            int loginID, 
            int posUSER, 
            string kontaktNavn, 
            string Navn)
        {

            //Check of selger
            var Udskriver = tabelBruger.User.BrugerNavn(posUSER);
            // BrugerNavn returning an empty string means no name was found for posUSER, so the
            // name of the logged-in user is printed instead.
            if (Udskriver == "")
            {
                Udskriver = tabelBruger.User.Navn;
            }

            var kasseNavn = tabelLogin.useUser;

            LannoniaPrinter vp = new LannoniaPrinter();
            //initialiser printer
            vp.SetPrinter(GlobalVars.Vars.BonPrinter);
            vp.SetScaleLineBreak(25);
            
            vp.SetFontA12();

            vp.SetWidth(70);
            vp.SetAlignCenter();
            vp.TextOut("Bestilling");

            vp.SetFontA11();
            vp.NewLine(2);

            vp.TextOut(kontaktNavn);
            vp.NewLine(2);
            vp.TextOut(vp.BreakToPipe(Navn));

            vp.NewLine(2);

            //Stregkode
            var bilNum = bilag.ToString("0");
            // The order number is padded to 18 characters before it is encoded. For example, bilag
            // 4521 becomes an 18-character string built by ReturnNulPadString with its flag set to
            // true.
            bilNum = modUtils.ReturnNulPadString(bilNum, 18, true);

            vp.SetWidth(70);
            vp.SetAlignLeft();
            vp.BarcodeCODE128(bilNum);

            //Nu til bunden
            vp.NewLine(3);
            vp.TextOut("Kasse:");
            vp.SetX(20);
            vp.TextOut(kasseNavn);

            //Dato og tid
            vp.SetX(70);
            vp.SetAlignRight();

            vp.TextOut(dato.ToString("dd-MM-yyyy"));

            //Bilagsnummer
            vp.NewLine(1);
            vp.TextOut("Bonnr.: ");
            vp.SetX(20);
            vp.TextOut(bilag.ToString());

            vp.SetX(70);
            vp.SetAlignRight();
            vp.TextOut(dato.ToString("HH:mm:ss"));

            //Eksped
            vp.NewLine(1);
            vp.TextOut("Eksped.:");
            vp.SetX(20);
            vp.TextOut(Udskriver);

            vp.NewLine(1);
            vp.SetLine(70);
            vp.NewLine(1);
           

            //Linjerne på bon
            while (DT.findNextRow(DW))
            {
                // Rows whose Leveres value is not later than the cutoff are skipped entirely, and
                // DateTime.MinValue is one such value. These rows print neither a check box nor a
                // price.
                if (DW.activeRow.getDateTime("Leveres") > new DateTime(2000, 1, 1))
                {
                    vp.SetX(0);
                    vp.SetWidth(10);
                    // Only Valgt equal to 1 prints "[x]"; 0 or any other value prints "[-]".
                    if(DW.activeRow.getInt("Valgt") == 1)
                    {
                        vp.TextOut("[x]");
                    }
                    else
                    {
                        vp.TextOut("[-]");
                    }
                   

                    vp.SetX(5);
                    vp.SetWidth(19);
                    vp.TextOut(DW.activeRow.getString("Varenummer"), true);

                    vp.SetX(25);
                    vp.SetWidth(47);
                    vp.TextOut(vp.BreakToPipe(DW.activeRow.getString("Beskrivelse")));

                    vp.NewLine(1);

                    //Antal
                    vp.SetX(12);
                    vp.SetWidth(10);
                    vp.SetAlignRight();
                    vp.TextOut(DW.activeRow.getInt("Antal").ToString());

                    //Pris
                    vp.SetX(35);
                    vp.SetWidth(28);
                    vp.SetAlignRight();
                    vp.TextOut(modUtils.decimalToNiceString(DW.activeRow.getDecimal("Pris")));

                    //Rabat
                    if (modUtils.CompareZero(DW.activeRow.getDecimal("Rabat")) != 1)
                    {
                        vp.SetX(50);
                        vp.SetWidth(15);
                        vp.SetAlignRight();
                        vp.TextOut(modUtils.decimalToNiceString(DW.activeRow.getDecimal("Rabat")));
                    }
                
                    //Leveringsdato
                    vp.SetX(70);
                    vp.SetWidth(22);
                    vp.SetAlignRight();
                    vp.TextOut(DW.activeRow.getDateTime("Leveres").ToString("dd-MM-yyyy"));

                    vp.NewLine(1);

                    vp.TextOut("Forudbetaling.........");
                    vp.SetX(70);
                    vp.SetWidth(45);
                    vp.SetAlignRight();
                    // The prepayment is printed right-aligned at X 70 on its own line under each
                    // order row.
                    vp.TextOut(modUtils.decimalToNiceString(DW.activeRow.getDecimal("Forud")));

                    vp.NewLine(1);
                }
            }

            vp.SetX(0);
            vp.SetLine(70);
            vp.NewLine(2);

            //Finish
            vp.setFinish();

            vp.SetPaperCut();

            Printer P = new Printer(vp.Cmd);
        }

        /// <summary>
        /// Prints a receipt for a complaint or repair. It shows the clerk, the creation time and
        /// the voucher number, then the customer details looked up by kontaktID, the heading and
        /// description, and the shop's address footer.
        /// </summary>
        public static void ReportReklamationKvittering(DateTime Dato, int Bilag, string Overskrift, string Beskrivelse,int kontaktID)
        {
            LannoniaPrinter vp = new LannoniaPrinter();
            //initialiser printer
            vp.SetPrinter(GlobalVars.Vars.BonPrinter);
            vp.SetScaleLineBreak(25);
           
            //Overskrift
            vp.SetFontA12();
            vp.SetWidth(70);
            vp.SetAlignCenter();

            vp.TextOut("Kvittering på");
            vp.NewLine(1);

            vp.SetWidth(70);
            vp.SetAlignCenter();
            vp.TextOut("reklamation/reparation");
            vp.NewLine(1);

            vp.SetFontA11();
            vp.NewLine(1);

            var useUser = tabelBruger.User.Navn;
            vp.TextOut("Ekspedient:");
            vp.SetX(25);
            vp.TextOut(useUser);
            vp.NewLine(1);

            vp.TextOut("Oprettet:");
            vp.SetX(25);
            vp.TextOut(Dato.ToString("dd-MM-yyyy HH:mm:ss"));
            vp.NewLine(1);

            vp.TextOut("Bilag:");
            vp.SetX(25);
            vp.TextOut(Bilag.ToString("0"));
            vp.NewLine(1);
            vp.SetLine(70);
            vp.NewLine(1);

            tabelKontakter TabKontakt = new tabelKontakter();
            StorageDataWorker DW = new StorageDataWorker();
            // The customer block is printed only when load returns true. Otherwise the slip goes
            // straight from the voucher line to the heading with no customer details.
            if (TabKontakt.load(kontaktID, DW, "*"))
            {
                vp.TextOut("Kunde:");
                vp.SetX(25);
                // Each contact field is broken into pipe pieces and printed with the extra true
                // argument, at X 25 after its label.
                vp.TextOut(vp.BreakToPipe(DW.activeRow.getString("Navn")),true);
                vp.NewLine(1);

                vp.TextOut("Telefon:");
                vp.SetX(25);
                vp.TextOut(vp.BreakToPipe(DW.activeRow.getString("Telefon")), true);
                vp.NewLine(1);

                vp.TextOut("Mobil:");
                vp.SetX(25);
                vp.TextOut(vp.BreakToPipe(DW.activeRow.getString("Mobil")), true);
                vp.NewLine(1);

                vp.TextOut("E-mail:");
                vp.SetX(25);
                vp.TextOut(vp.BreakToPipe(DW.activeRow.getString("Mail")), true);
                vp.NewLine(1);
            }
          

            //Overskrift
            vp.SetLine(70);
            vp.NewLine(1);
           
            // The heading and description are both passed through BreakToPipe, so long text wraps
            // at the current width.
            vp.TextOut(vp.BreakToPipe(Overskrift));
            vp.NewLine(2);
            
            vp.SetWidth(70);
            vp.TextOut(vp.BreakToPipe(Beskrivelse));
            vp.NewLine(1);

            vp.SetLine(70);
            vp.NewLine(1);

            //Forretningen

            vp.TextOut(tabelData.getAfdeling(0));
            vp.NewLine(1);
            vp.TextOut(tabelData.Adresse);
            vp.NewLine(1);
            if (tabelData.Adresse2 != "")
            {
                vp.TextOut(tabelData.Adresse2);
                vp.NewLine(1);
            }

            vp.TextOut(tabelData.Postnummer + " " + tabelData.By);
            vp.NewLine(2);

            vp.TextOut("Tlf. " + tabelData.Telefon);
            vp.SetAlignRight();
            vp.SetX(70);
            vp.TextOut("CVR " + tabelData.CVR);

            vp.NewLine(2);
           
            //Finish
            vp.SetPaperCut();

            Printer P = new Printer(vp.Cmd);
        }

        /// <summary>
        /// Prints the cash reconciliation. It lists the voucher rows from DT with a running
        /// subtotal, then the card terminal figures and the cash figures, each with its difference.
        /// </summary>
        public static void reportKasseAfstemning(StorageTable DT, decimal BT, decimal BTnota, decimal KontanterIalt, decimal TilBank, decimal Optalt, int Bilag, decimal Udlaeg)
        {
            //Beløb i kassen
            LannoniaPrinter vp = new LannoniaPrinter();
            //initialiser printer
            vp.SetPrinter(GlobalVars.Vars.BonPrinter);
            // Scaling is 0 for the large title and switched to 25 after the font changes, so only
            // the lines after the title use the scaled break.
            vp.SetScaleLineBreak(0);

            //Overskrift
            vp.SetFontA12();
            vp.SetWidth(70);
            vp.SetAlignCenter();
            vp.TextOut("Kasseafstemning");
            vp.NewLine(2);

            vp.SetFontA11();
            vp.SetScaleLineBreak(25);

            vp.TextOut(tabelData.Firmanavn);
            vp.NewLine(1);
            vp.TextOut(tabelData.Adresse);
            vp.NewLine(1);
            if (tabelData.Adresse2 != "")
            {
                vp.TextOut(tabelData.Adresse2);
                vp.NewLine(1);
            }

            vp.TextOut(tabelData.Postnummer + " " + tabelData.By);
            vp.NewLine(2);

            vp.TextOut("Tlf. " + tabelData.Telefon);
            vp.SetAlignRight();
            vp.SetX(70);
            vp.TextOut("CVR " + tabelData.CVR);

            vp.NewLine(2);

            vp.TextOut("Kasse:");
            vp.SetX(20);
            vp.TextOut(tabelLogin.useUser);

            vp.SetX(70);
            vp.SetAlignRight();
            vp.TextOut(DateTime.Now.ToString("dd-MM-yyyy"));

            vp.NewLine(1);
            vp.TextOut("Bilag: ");
            vp.SetX(20);
            vp.TextOut(Bilag.ToString("0"));

            vp.SetX(70);
            vp.SetAlignRight();
            vp.TextOut(DateTime.Now.ToString("HH:mm:ss"));

            vp.NewLine(1);
            vp.TextOut("Eksped.:");
            vp.SetX(20);
            vp.TextOut(tabelBruger.User.Navn);

            vp.NewLine(1);
            vp.SetLine(70);
            vp.NewLine(1);


            StorageDataWorker DW = new StorageDataWorker();
            // The rows are read through a worker that carries a filter on the integer field
            // notShow, built with value 0. Which rows it keeps is decided by StorageFilter.
            StorageFilter SF = new StorageFilter(0);
            SF.Add("notShow", fieldTypes.intType);
            DW.filter.Add(SF);

            decimal Total;
            Total = 0;

            while (DT.findNextRow(DW))
            {
                // The account number is looked up in tabelKontoplan from the row's kontoID.
                var Konto = tabelKontoplan.getValueString(DW.activeRow.getInt("kontoID"), "Kontonummer");
                var BilagsTekst = DW.activeRow.getString("Beskrivelse");
                var TotalBilag = DW.activeRow.getDecimal("Total");

                //Konto
                vp.TextOut(Konto);

                //Kontoinforamtion
                vp.SetX(20);
                vp.SetWidth(50);
                vp.TextOut(BilagsTekst,true);
                vp.SetX(70);

                //Total
                vp.SetAlignRight();
                vp.TextOut(modUtils.decimalToNiceString(TotalBilag));
                vp.NewLine(1);

                // The subtotal is the sum of the Total column of only the rows the filter let
                // through. It is printed for reference and plays no part in the differences below.
                Total = Total + TotalBilag;
            }

            vp.SetLine(70);
            vp.NewLine(1);

            //Subtotal
            vp.TextOut("Subtotal");
            vp.SetX(70);
            vp.SetAlignRight();
            vp.TextOut(modUtils.decimalToNiceString(Total));
            vp.NewLine(2);

            //Betalingsterminalen
            vp.TextOut("Betalingsterminal");
            vp.SetX(70);
            vp.SetAlignRight();
            vp.TextOut(modUtils.decimalToNiceString(BT));
            vp.NewLine(1);

            vp.TextOut("Ifølge betalingsnota");
            vp.SetX(70);
            vp.SetAlignRight();
            vp.TextOut(modUtils.decimalToNiceString(BTnota));
            vp.NewLine(1);

            //Difference
            vp.TextOut("Difference");
            vp.SetX(70);
            vp.SetAlignRight();
            // The terminal difference is the payment note amount minus the terminal amount. For
            // example, BTnota 4025 and BT 4000 give 25.
            vp.TextOut(modUtils.decimalToNiceString(BTnota - BT));
            vp.NewLine(2);

            //Beholdning
            vp.TextOut("Kontantbeholdning");
            vp.SetX(70);
            vp.SetAlignRight();
            vp.TextOut(modUtils.decimalToNiceString(KontanterIalt));
            vp.NewLine(1);
            // The bank and expense lines appear only when CompareZero of the amount returns
            // something other than 1. Both amounts are still subtracted in the cash difference
            // whether or not they are shown.
            if (modUtils.CompareZero(TilBank) != 1)
            {
                vp.TextOut("Til bank");
                vp.SetX(70);
                vp.SetAlignRight();
                vp.TextOut(modUtils.decimalToNiceString(TilBank));
                vp.NewLine(1);
            }
            if (modUtils.CompareZero(Udlaeg) != 1)
            {
                vp.TextOut("Udlæg");
                vp.SetX(70);
                vp.SetAlignRight();
                vp.TextOut(modUtils.decimalToNiceString(Udlaeg));
                vp.NewLine(1);
            }

            //Optalt
            vp.TextOut("Optalt beholdning");
            vp.SetX(70);
            vp.SetAlignRight();
            vp.TextOut(modUtils.decimalToNiceString(Optalt));
            vp.NewLine(1);

            //Difference
            vp.TextOut("Difference");
            vp.SetX(70);
            vp.SetAlignRight();
            // The cash difference is the counted cash minus the expected cash, where expected cash
            // is KontanterIalt minus (TilBank + Udlaeg). For example, 5000 - (3000 + 200) = 1800
            // expected, and Optalt 1790 gives -10.
            vp.TextOut(modUtils.decimalToNiceString((Optalt) - (KontanterIalt - (TilBank + Udlaeg))));
            vp.NewLine(2);

            //Difference
            vp.TextOut("Difference ialt");
            vp.SetX(70);
            vp.SetAlignRight();
            // The total difference adds the cash difference and the terminal difference. With the
            // figures above, -10 + 25 = 15.
            vp.TextOut(modUtils.decimalToNiceString((Optalt) - (KontanterIalt - (TilBank + Udlaeg)) + (BTnota - BT)));
            vp.NewLine(2);

            //Finish
            vp.SetPaperCut();
            
            //Udskriv
            Printer P = new Printer(vp.Cmd);
        }

        /// <summary>
        /// Sends only a paper-cut command to the receipt printer.
        /// </summary>
        public static void CutPaper()
        {
            LannoniaPrinter vp = new LannoniaPrinter();
            vp.SetPrinter(GlobalVars.Vars.BonPrinter);

            vp.SetPaperCut();

            Printer P = new Printer(vp.Cmd);
        }

        /// <summary>
        /// Sends only the drawer-open command, through the receipt printer.
        /// </summary>
        public static void OpenDrawer()
        {
            LannoniaPrinter vp = new LannoniaPrinter();
            vp.SetPrinter(GlobalVars.Vars.BonPrinter);
            vp.SetOpenDrawer();

            Printer P = new Printer(vp.Cmd);
        }

        /// <summary>
        /// Prints the given code as a Code 128 barcode with a contact caption below it, then cuts
        /// the paper.
        /// </summary>
        public static void ReportIP(string code)
        {
            LannoniaPrinter vp = new LannoniaPrinter();
            vp.SetPrinter(GlobalVars.Vars.BonPrinter);

            vp.BarcodeCODE128(code);
            vp.NewLine(3);
            vp.TextOut("Scan for kontakt");
            vp.NewLine(3);
            vp.SetPaperCut();

            Printer P = new Printer(vp.Cmd);
        }

        /// <summary>
        /// Prints a small label on StregPrinter1 with wrapped text and a Code 128 barcode. Note
        /// that it uses SetFont, while the price labels use SetFontTTF.
        /// </summary>
        public static void ReportBasisStregkode(string tekst, string stregkode)
        {
            //Vi opretter en lille stregkode til stamkunder eller personale.
            LannoniaPrinter vp = new LannoniaPrinter();

            vp.SetPrinter(GlobalVars.Vars.StregPrinter1);

            vp.SetFont("Arial");
            vp.SetFontSize(12);
            vp.SetX(5);
            vp.SetY(5);
            vp.TextOut(vp.BreakToPipe(tekst), false);

            vp.SetY(14);
            vp.SetX(3);
            vp.BarcodeCODE128(stregkode);

            Printer P = new Printer(vp.Cmd);
        }

        /// <summary>
        /// Prints a location label on StregPrinter1. The text is output before any X or Y is set,
        /// so its position is whatever the printer object starts with.
        /// </summary>
        public static void ReportLokation(string lok, string stregkode)
        {
            //Vi opretter en skiltestregkode med info til lokationen for en vare
            LannoniaPrinter vp = new LannoniaPrinter();

            vp.SetPrinter(GlobalVars.Vars.StregPrinter1);

            vp.SetFont("Arial");
            vp.SetFontSize(16);


            // The location text is printed as one string without BreakToPipe, so a long value is
            // not wrapped into pieces.
            vp.TextOut("Lokation: " + lok, false);

            vp.SetY(12);
            vp.SetX(3);
            vp.BarcodeCODE128(stregkode);

            Printer P = new Printer(vp.Cmd);
        }

        /// <summary>
        /// Prints only a Code 128 barcode at Y 12, X 3, with no text and no copies setting.
        /// </summary>
        public static void ReportScanSelvID(string stregkode)
        {
            LannoniaPrinter vp = new LannoniaPrinter();

            vp.SetPrinter(GlobalVars.Vars.StregPrinter1);

            vp.SetY(12);
            vp.SetX(3);
            vp.BarcodeCODE128(stregkode);

            Printer P = new Printer(vp.Cmd);
        }

        /// <summary>
        /// Prints a note slip on the receipt printer. It shows the creating user, the date and the
        /// info line, then the heading and the wrapped note text, and then cuts the paper.
        /// </summary>
        public static void ReportNotat(DateTime Dato, string Overskrift, string Notat, string Info)
        {
            LannoniaPrinter vp = new LannoniaPrinter();
            //initialiser printer
            vp.SetPrinter(GlobalVars.Vars.BonPrinter);
            vp.SetScaleLineBreak(25);

            //Overskrift
            vp.SetFontA12();
            vp.SetWidth(70);
            vp.SetAlignCenter();

            vp.TextOut("Notat");
            vp.NewLine(1);
            vp.SetFontA11();
            vp.NewLine(1);

            var useUser = tabelBruger.User.Navn;
            vp.TextOut("Navn:");
            vp.SetX(20);
            vp.TextOut(useUser);
            vp.NewLine(1);

            vp.TextOut("Oprettet:");
            vp.SetX(20);
            vp.TextOut(Dato.ToString("dd-MM-yyyy"));
            vp.NewLine(1);

            vp.TextOut("Info:");
            vp.SetX(20);
            vp.TextOut(Info);
            vp.NewLine(1);

            vp.SetLine(70);
            vp.NewLine(1);

            // The heading is printed as one string, while the note text below is split with
            // BreakToPipe at a width of 70.
            vp.TextOut(Overskrift);
            vp.NewLine(2);

            vp.SetWidth(70);
            vp.TextOut(vp.BreakToPipe(Notat));
            vp.NewLine(2);

            //Finish
            vp.SetPaperCut();

            Printer P = new Printer(vp.Cmd);
        }
    }
}
