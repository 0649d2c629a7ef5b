/*
 * Lays out and prints the shop's paper documents: an A4 invoice, till receipts, order slips,
 * return slips, credit notes and gift-card and manual-voucher labels. Each public method creates
 * its own LannoniaPrinter, picks a printer from GlobalVars, builds the page through cursor calls
 * (SetX, SetY, SetWidth, alignment, TextOut, NewLine) and ends by passing P.Cmd to a new Printer.
 * Shop details come from tabelData, the seller from tabelBruger and the till user from tabelLogin.
 * Sale figures come from tabelPOS.posDATA and from the row tables passed in. ReportBon,
 * ReportReturBon and ReportTilgode share the receipt header that BonHoved prints.
 */
using System;

namespace Lannonia
{
    class modRapporterKasse
    {
        /// <summary>
        /// Prints a one-line A4 invoice for the amount Belob, with bilag as the invoice number and
        /// dato as its date. Belob is treated as including 25% moms: the Værdi column shows Belob,
        /// the Beløb column shows the amount without moms, and the footer shows the moms part.
        /// Positions are in page units, with a 25 margin on a 210 wide sheet.
        /// </summary>
        public static void reportFREMMEDGAVEKORT(string A4Printer, string Navn, string Code, string Nummer, decimal Belob, int bilag, DateTime dato)
        {
            LannoniaPrinter P = new LannoniaPrinter();

            P.setMarginY(25);

            P.SetPrinter(A4Printer);

            decimal A4width = 210M;
            decimal marginX = 25M;
            // With a 210 wide page and a 25 margin on each side this gives 160, the width used for
            // the centred title and for every rule.
            decimal maxWidth = A4width - marginX * 2M;

            P.SetFont("Arial");
            P.SetFontSize(20);
            P.SetScaleLineBreak(25);
            P.SetY(25);
            P.SetX(25);
            // SetWidth takes an int, so the decimal width is rounded first; 160 needs no rounding,
            // but other margins could give a fraction.
            P.SetWidth((int)Math.Round(maxWidth));
            P.SetAlignCenter();
            P.TextOut("FAKTURA");
            P.SetFontSize(12);
            P.SetY(50);
            P.SetX((int)marginX);
            // Navn goes through BreakToPipe, so a long name can take several lines in the left
            // column.
            P.TextOut(P.BreakToPipe(Navn));
            P.NewLine();
            // Y is reset to 50 so the right-hand block (invoice number, date, CVR, seller) starts
            // at the same height as the name, whatever number of lines the name took.
            P.SetY(50);
            P.SetX(115);
            P.TextOut("Fakturanr.:");
            P.SetX(150);
            P.TextOut(bilag.ToString("0"));
            P.NewLine();
            P.SetX(115);
            P.TextOut("Dato:");
            P.SetX(150);
            P.TextOut(dato.ToString("dd-MM-yyyy"));
            P.NewLine();
            P.SetX(115);
            P.TextOut("CVR:");
            P.SetX(150);
            P.TextOut(tabelData.CVR);
            P.NewLine();
            P.SetX(115);
            P.TextOut("Sælger:");
            P.SetX(150);
            P.TextOut(tabelBruger.User.Navn);
            P.NewLine();
            P.NewLine(2);
            P.SetX(25);
            // The column headings are framed by two full-width rules, each started at X 25 and 160
            // long.
            P.SetLine((int)Math.Round(maxWidth));
            P.NewLine();
            P.SetX(25);
            P.TextOut("Nummer");
            P.SetX(45);
            P.TextOut("Stregkode");
            P.SetX(140);
            // Værdi and Beløb are right-aligned at X 140 and X 180, so the amounts below line up
            // on their right edges under these headings.
            P.SetAlignRight();
            P.TextOut("Værdi");
            P.SetX(180);
            P.SetAlignRight();
            P.TextOut("Beløb");
            P.NewLine();
            P.SetX(25);
            P.SetLine((int)Math.Round(maxWidth));
            P.NewLine();

            // MomsTotal starts at zero and gets one addition, for the single line printed; it
            // feeds the moms total in the footer.
            decimal MomsTotal = 0M;

            decimal lineValue = Belob;
            // The line's moms rate is fixed at 25 and matches the "* Moms 25%" footnote printed
            // further down.
            decimal lineMoms = 25;
            MomsTotal += modUtils.MomsAndel(lineValue, lineMoms);
            // MomsAndel and exMoms both get the same amount and rate; the moms share goes to the
            // footer and the amount without moms goes to the line.
            decimal lineExMoms = modUtils.exMoms(lineValue, lineMoms);

            P.SetX(25);
            P.SetWidth(18);
            // The number is printed in an 18 wide cell, with true passed as the second TextOut
            // argument, before the 60 wide barcode cell at X 45.
            P.TextOut(Nummer, true);
            P.SetX(45);
            P.SetWidth(60);
            P.TextOut(Code);
            P.SetX(140);
            P.SetAlignRight();
            P.TextOut(modUtils.decimalToNiceString(Belob));
            P.SetX(180);
            P.SetAlignRight();
            P.TextOut(modUtils.decimalToNiceString(lineExMoms));
            if (modUtils.CompareZero(lineMoms) != 1) 
            {
                // The asterisk at X 183 sits just right of the amount and refers to the "* Moms
                // 25%" footnote.
                P.SetX(183);
                P.TextOut("*");
            }

            P.NewLine(10);
            P.SetX(25);
            P.TextOut("* Moms 25%");
            P.SetX(180);
            P.SetAlignRight();
            P.TextOut(modUtils.decimalToNiceString(MomsTotal));
            P.NewLine(2);
            P.SetX(25);
            P.SetLine((int)Math.Round(maxWidth));
            P.NewLine();
            P.SetX(25);
            // The total owed is printed as Belob, the amount with moms, beside the payment line
            // that holds the shop's RegKonto.
            P.TextOut("Bedes indbetalt til bank " + tabelData.RegKonto);
            P.SetX(180);
            P.SetAlignRight();
            P.TextOut(modUtils.decimalToNiceString(Belob));
            P.NewLine();
            P.NewLine(3);

            P.SetX(25);
            P.TextOut(tabelData.Firmanavn);
            P.NewLine();
            P.SetX(25);
            P.TextOut(tabelData.Adresse);
            P.NewLine();

            // The second address line is printed only when it is not empty, so the postcode and
            // town line moves up by one line when it is missing.
            if (tabelData.Adresse2 != "") 
            {
                P.SetX(25);
                P.TextOut(tabelData.Adresse2);
                P.NewLine();
            }
            P.SetX(25);
            P.TextOut(tabelData.Postnummer + " " + tabelData.By);
            P.NewLine();

            P.setFinish();
            P.NewLine();

            // Handing P.Cmd to a new Printer is the last step, after setFinish, so every layout
            // call above is in the command buffer it gets.
            Printer P2 = new Printer(P.Cmd);
        }

        /// <summary>
        /// Reprints a text already built for a card terminal on the receipt printer, 70 wide in the
        /// A11 font, and cuts the paper after it.
        /// </summary>
        public static void reportTerminal(int bilag, string Bon, bool Kopi = false)
        {
            LannoniaPrinter P = new LannoniaPrinter();

            P.SetPrinter(GlobalVars.Vars.BonPrinter);
            P.SetScaleLineBreak(25);

            P.SetFontA11();

            // For a copy, "KOPI" and the receipt number are right-aligned at X 70 above the text,
            // with two line feeds before the terminal text starts.
            if (Kopi) 
            {
                P.SetAlignRight();
                P.SetX(70);
                P.TextOut("KOPI " + bilag.ToString("0"));
                P.NewLine(2);
            }

            P.SetWidth(70);
            // Bon is passed through BreakToPipe before TextOutFixed, so its existing lines are
            // kept within the 70 width.
            P.TextOutFixed(P.BreakToPipe(Bon));

            P.SetPaperCut();

            Printer P2 = new Printer(P.Cmd);
        }

        /// <summary>
        /// Prints the receipt header for one department: an optional logo, the department name, the
        /// shop address, phone and CVR, and the till user, seller, date, time and receipt number,
        /// followed by a rule. It has to run before the department's item lines, because it leaves
        /// the cursor under that rule.
        /// </summary>
        private static void BonHoved(LannoniaPrinter P, DateTime dato, int afdeling, int bilag, string msgTekst, int antalAfd)
        {
            // antalAfd counts the departments printed so far. Callers pass afdelingeIalt++, which
            // gives 1 for the first department and 2, 3 and so on after that, so only later
            // headers get two blank lines to part them from the previous subtotal.
            if (antalAfd > 1) 
            {
                P.NewLine(2);
            }

            if (GlobalVars.Vars.ShowLogoOnBon) 
            {
                // The logo is chosen by department number and drawn 70 wide, the same as the
                // receipt width.
                P.SetLogo(afdeling, 70);
            }

            P.SetFontA11();

            P.TextOut(tabelData.getAfdeling(afdeling));

            // An empty msgTekst prints nothing on the right of the department name; all callers
            // shown pass "".
            if (msgTekst != "") 
            {
                P.SetX(70);
                P.SetAlignRight();
                P.TextOut(msgTekst);
            }

            P.NewLine();
            P.TextOut(tabelData.Adresse);

            if (tabelData.Adresse2 != "") 
            {
                P.NewLine();
                P.TextOut(tabelData.Adresse2);
            }

            P.NewLine();
            P.TextOut(tabelData.Postnummer + " " + tabelData.By);
            P.NewLine(2);
            P.SetAlignLeft();
            P.TextOut("Tlf " + tabelData.Telefon);
            P.SetX(70);
            P.SetAlignRight();
            P.TextOut("CVR " + tabelData.CVR);
            P.NewLine();
            P.NewLine(2);
            P.TextOut("Kasse:");
            // Labels start at the left edge and values at X 20, while the date and time are
            // right-aligned at X 70, giving two columns on each line.
            P.SetX(20);
            P.TextOut(tabelLogin.useUser);
            P.SetX(70);
            P.SetAlignRight();
            P.TextOut(dato.ToString("dd-MM-yyyy"));
            P.NewLine();
            P.TextOut("Bonnr.: ");
            P.SetX(20);
            P.TextOut(bilag.ToString());
            P.SetX(70);
            P.SetAlignRight();
            P.TextOut(dato.ToString("HH:mm:ss"));
            P.NewLine();
            P.TextOut("Eksped.:");
            P.SetX(20);
            P.TextOut(tabelBruger.User.Navn);
            P.NewLine();
            P.SetLine(70);
            P.NewLine();
        }

        /// <summary>
        /// Prints the sales receipt. There is one section per active department, with its items and
        /// a subtotal, followed by a total, voucher lines, payment lines, change, remaining amount,
        /// moms, footer text and a barcode of the receipt number. DT holds the item rows and
        /// beviserDT the voucher rows. Totals are read from tabelPOS.posDATA, except Betaling
        /// (change) and Moms, which are passed in.
        /// </summary>
        public static void ReportBon(StorageTable DT, StorageTable beviserDT, int bilag, DateTime dato, decimal Betaling, decimal MomsTotal, decimal Moms)
        {
            LannoniaPrinter P = new LannoniaPrinter();

            P.SetPrinter(GlobalVars.Vars.BonPrinter);
            P.SetScaleLineBreak(25);

            // Starts at 1, and the postfix ++ in the BonHoved call moves it up after each
            // department is passed in.
            int afdelingeIalt = 1;

            foreach (tabelPOS.AfdelingClass AK in tabelPOS.posDATA.activeAfdelinger)
            {
                decimal afdKasseTotal = 0M;

                BonHoved(P, dato, AK.Afdeling, bilag, "", afdelingeIalt++);

                P.SetFontA11();

                // A new worker per department makes the scan of DT start again from the first row,
                // since each department's items are picked out by reading all rows.
                StorageDataWorker SRV = new StorageDataWorker(null);

                StorageFilter SF = new StorageFilter(0);
                // The scan is limited by a codeType filter that is added to the worker before the
                // first findNextRow.
                SF.Add("codeType", fieldTypes.intType);

                SRV.filter.Add(SF);

                int antalIAK = 0;

                while (DT.findNextRow(SRV))
                {
                    // An item's department is not stored on the row. It is looked up from the
                    // row's gruppeID through tabelVaregruppe, and the row is printed only under
                    // the matching department.
                    int afd = tabelVaregruppe.getIntValue(SRV.activeRow.getInt("gruppeID"), "Afdeling");

                    if (AK.Afdeling == afd)
                    {
                        antalIAK += 1;

                        string bestil = "";

                        // A delivery date after 1 January 2000 marks the row as an order. It is
                        // tagged "Forud" when CompareZero on its Forud amount is not 1, and
                        // "Bestil" otherwise; an earlier or default date means a normal sale with
                        // no tag.
                        if (SRV.activeRow.getDateTime("LevDato") > new DateTime(2000, 1, 1))
                        {

                            bestil = "Bestil";

                            if (modUtils.CompareZero(SRV.activeRow.getDecimal("Forud")) != 1) 
                            {
                                bestil = "Forud";
                            }
                        }

                        P.SetWidth(55);
                        P.TextOut(P.BreakToPipe(SRV.activeRow.getString("Beskrivelse")));

                        if (bestil != "")
                        {
                            P.SetX(70);
                            P.SetAlignRight();
                            P.TextOut(bestil);
                        }

                        P.NewLine();
                        P.SetX(12);
                        P.SetWidth(10);
                        P.SetAlignRight();
                        P.TextOut(SRV.activeRow.getInt("Antal").ToString("0"));

                        // The unit price is printed only if CompareZero on either the price or the
                        // line amount is not 1; when both return 1 the price column stays empty.
                        if (
                            (modUtils.CompareZero(SRV.activeRow.getDecimal("Salgspris")) != 1) || 
                            (modUtils.CompareZero(SRV.activeRow.getDecimal("Belob")) != 1)
                            )
                        {
                            P.SetX(35);
                            P.SetWidth(28);
                            P.SetAlignRight();
                            P.TextOut(modUtils.decimalToNiceString(SRV.activeRow.getDecimal("Salgspris")));
                        }

                        if (modUtils.CompareZero(SRV.activeRow.getDecimal("Rabat")) != 1)
                        {
                            P.SetX(50);
                            P.SetWidth(15);
                            P.SetAlignRight();
                            P.TextOut(modUtils.decimalToNiceString(SRV.activeRow.getDecimal("Rabat")));
                        }

                        // What a line adds to the department subtotal depends on its tag. A normal
                        // sale adds Belob, a "Forud" order adds its prepaid Forud amount, and a
                        // plain "Bestil" order adds nothing. For example, a sale of 100 and a
                        // Forud line of 50 give a subtotal of 150.
                        if (bestil == "")
                        {
                            decimal LineTotal = SRV.activeRow.getDecimal("Belob");

                            afdKasseTotal += LineTotal;

                            if (
                                (modUtils.CompareZero(SRV.activeRow.getDecimal("Salgspris")) != 1) || 
                                (modUtils.CompareZero(SRV.activeRow.getDecimal("Belob")) != 1)
                                )
                            {
                                P.SetX(70);
                                P.SetAlignRight();
                                P.TextOut(modUtils.decimalToNiceString(LineTotal));
                            }
                        }

                        if (bestil == "Forud")
                        {
                            decimal LineForud = SRV.activeRow.getDecimal("Forud");

                            afdKasseTotal += LineForud;

                            P.SetX(70);
                            P.SetAlignRight();
                            P.TextOut(modUtils.decimalToNiceString(LineForud));
                        }

                        P.NewLine();
                    }
                }

                // The rule above the subtotal is drawn only if the department had at least one
                // item; the subtotal itself is always printed, even as an empty amount.
                if (antalIAK > 0)
                {
                    P.SetLine(70);
                }

                P.NewLine();
                P.TextOut("Subtotal:");
                P.SetX(70);
                P.SetAlignRight();
                P.TextOut(modUtils.decimalToNiceString(afdKasseTotal));
            }

            P.NewLine(2);

            // The prepayment line depends on CompareZero of posDATA.Forudbetaling being 0, and
            // takes two line feeds after it.
            if (modUtils.CompareZero(tabelPOS.posDATA.Forudbetaling) == 0)
            {
                P.SetWidth(50);
                P.TextOut("Forudbetaling", true);
                P.SetX(70);
                P.SetAlignRight();
                P.TextOut(modUtils.decimalToNiceString(tabelPOS.posDATA.Forudbetaling));
                P.NewLine(2);
            }

            // "Total:" is printed only when there are voucher rows, because only then are further
            // lines added between it and the final amount.
            if (beviserDT.RowCount > 0)
            {
                P.TextOut("Total:");
                P.SetX(70);
                P.SetAlignRight();
                P.TextOut(modUtils.decimalToNiceString(tabelPOS.posDATA.Betaling));
                P.NewLine(2);
            }

            // BetalingIalt starts at posDATA.Betaling, and the first pass over the vouchers
            // adjusts it by each newly issued gift card or credit note.
            decimal BetalingIalt = tabelPOS.posDATA.Betaling;

            StorageDataWorker SRVT = new StorageDataWorker(null);

            bool anyAfsluttet = false;

            while (beviserDT.findNextRow(SRVT))
            {
                string tilgode = "";

                decimal tilgodeValue = SRVT.activeRow.getDecimal("Belob");

                // Types 5 and 6 are vouchers issued in this sale. Their Belob is negated before it
                // is printed and added, so a Betaling of 300 with a type 5 row of 100 prints -100
                // and gives 200.
                if (SRVT.activeRow.getDecimal("BevisType") == 5M) 
                {
                    tilgode = "Salg gavekort " + SRVT.activeRow.getString("BevisNr");
                    tilgodeValue = -tilgodeValue;
                }

                if (SRVT.activeRow.getDecimal("BevisType") == 6) 
                {
                    tilgode = "Nyt tilgodebevis " + SRVT.activeRow.getString("BevisNr");
                    tilgodeValue = -tilgodeValue;
                }

                if (tilgode != "")
                {
                    P.SetWidth(50);
                    P.TextOut(tilgode, true);
                    P.SetX(70);
                    P.SetAlignRight();
                    P.TextOut(modUtils.decimalToNiceString(tilgodeValue));
                    P.NewLine();
                    BetalingIalt += tilgodeValue;

                    // This only adds a blank line before "Beløb ialt" when at least one issued
                    // voucher was listed.
                    anyAfsluttet = true;
                }
            }

            if (anyAfsluttet) 
            {
                P.NewLine(); 
            }

            P.SetFontA12();
            P.TextOut("Beløb ialt:");
            P.SetX(70);
            P.SetAlignRight();
            P.TextOut(modUtils.decimalToNiceString(BetalingIalt));

            P.SetFontA11();
            P.NewLine(2);

            // Start rewinds the same worker, so the second pass reads beviserDT from its first row
            // again.
            SRVT.Start();

            while (beviserDT.findNextRow(SRVT))
            {
                string bevisType = "";

                if (SRVT.activeRow.getDecimal("BevisType") == 3) 
                {
                    bevisType = "Gavekort " + SRVT.activeRow.getString("BevisNr");
                }

                if (SRVT.activeRow.getDecimal("BevisType") == 1) 
                {
                    bevisType = "Tilgodebevis " + SRVT.activeRow.getString("BevisNr");
                }

                if (SRVT.activeRow.getDecimal("BevisType") == 2) 
                {
                    bevisType = "Anden " + SRVT.activeRow.getString("BevisNr");
                }

                // This pass lists every voucher row except types 5 and 6, which the first pass
                // handled. Types 1, 2 and 3 get a label and number, and any other type prints with
                // an empty label.
                if (!(SRVT.activeRow.getDecimal("BevisType") == 5) && !(SRVT.activeRow.getDecimal("BevisType") == 6))
                {
                    decimal cashSum = SRVT.activeRow.getDecimal("Belob");

                    P.SetWidth(50);
                    P.TextOut(bevisType, true);
                    P.SetX(70);
                    P.SetAlignRight();
                    P.TextOut(modUtils.decimalToNiceString(cashSum));
                    P.NewLine();
                }
            }

            // Payment types are read in order until the first empty type name. A slot is printed
            // only when its type is set and CompareZero on its amount is not 1, so unused slots
            // after the first empty one are never looked at.
            for (int i = 0; i < tabelPOS.posDATA.FordelingBetalingType.Length; i++)
            {
                if (tabelPOS.posDATA.FordelingBetalingType[i] != "" && modUtils.CompareZero(tabelPOS.posDATA.FordelingBetalingBelob[i]) != 1)
                {
                    P.SetWidth(50);
                    P.TextOut(tabelPOS.posDATA.FordelingBetalingType[i], true);
                    P.SetX(70);
                    P.SetAlignRight();
                    P.TextOut(modUtils.decimalToNiceString(tabelPOS.posDATA.FordelingBetalingBelob[i]));
                    P.NewLine();
                }

                if (tabelPOS.posDATA.FordelingBetalingType[i] == "")
                {
                    break;
                }
            }

            // The change line uses the Betaling parameter, not posDATA.Betaling, and is printed
            // when CompareZero of it is 0.
            if (modUtils.CompareZero(Betaling) == 0)
            {
                P.SetWidth(50);
                P.TextOut("Retur", true);
                P.SetX(70);
                P.SetAlignRight();
                P.TextOut(modUtils.decimalToNiceString(Betaling));
                P.NewLine();
            }

            if (modUtils.CompareZero(tabelPOS.posDATA.ManglerAtBetale) != 1)
            {
                P.SetWidth(50);
                P.TextOut("Restbeløb", true);
                P.SetX(70);
                P.SetAlignRight();
                P.TextOut(modUtils.decimalToNiceString(tabelPOS.posDATA.ManglerAtBetale));
                P.NewLine();
            }

            P.SetWidth(50);
            // The label in brackets comes from MomsTotal and the amount at the right edge from
            // Moms. Each prints 0 when CompareZero gives 1, and otherwise shows the value with its
            // sign flipped.
            P.TextOut("Moms 25% (" + modUtils.decimalToNiceString((modUtils.CompareZero(MomsTotal) == 1) ? 0 : -MomsTotal) + ")", true);
            P.SetX(70);
            P.SetAlignRight();
            P.TextOut(modUtils.decimalToNiceString((modUtils.CompareZero(Moms) == 1) ? 0 : -Moms));
            P.NewLine();

            P.SetWidth(70);
            P.TextOut(P.BreakToPipe(tabelData.BonBund));
            P.NewLine(2);

            // The receipt number is written without grouping and then padded by ReturnNulPadString
            // with length 18 before it is printed as a centred CODE128 barcode.
            string bc = bilag.ToString("0");
            bc = modUtils.ReturnNulPadString(bc, 18, true);

            P.SetWidth(70);
            P.SetAlignCenter();
            P.BarcodeCODE128(bc);
            P.NewLine();

            P.setFinish();
            P.NewLine();
            P.SetPaperCut();

            Printer P2 = new Printer(P.Cmd);
        }

        /// <summary>
        /// Prints an order slip. The title, customer contact and name come first, then a
        /// left-aligned barcode of the receipt number, the till and seller lines, and one entry for
        /// each order row of DT.
        /// </summary>
        public static void ReportBestilling(StorageTable DT, int bilag, int afdeling, DateTime dato)
        {
            LannoniaPrinter P = new LannoniaPrinter();

            P.SetPrinter(GlobalVars.Vars.BonPrinter);
            P.SetScaleLineBreak(25);

            P.SetFontA12();
            P.SetWidth(70);
            P.SetAlignCenter();
            P.TextOut("Bestilling");
            P.SetFontA11();
            P.NewLine(2);
            P.TextOut(tabelPOS.posDATA.kontaktNavn);
            P.NewLine(2);
            P.TextOut(P.BreakToPipe(tabelPOS.posDATA.Navn));
            P.NewLine(2);

            string bc = bilag.ToString("0");
            bc = modUtils.ReturnNulPadString(bc, 18, true);

            P.SetWidth(70);
            P.SetAlignLeft();
            P.BarcodeCODE128(bc);
            P.NewLine(3);

            P.TextOut("Kasse:");
            P.SetX(20);
            P.TextOut(tabelLogin.useUser);
            P.SetX(70);
            P.SetAlignRight();
            P.TextOut(dato.ToString("dd-MM-yyyy"));
            P.NewLine();
            P.TextOut("Bonnr.: ");
            P.SetX(20);
            P.TextOut(bilag.ToString());
            P.SetX(70);
            P.SetAlignRight();
            P.TextOut(dato.ToString("HH:mm:ss"));
            P.NewLine();
            P.TextOut("Eksped.:");
            P.SetX(20);
            P.TextOut(tabelBruger.User.Navn);
            P.NewLine();
            P.SetLine(70);
            P.NewLine();

            StorageDataWorker SRV = new StorageDataWorker(null);

            StorageFilter SF = new StorageFilter(0);
            SF.Add("codeType", fieldTypes.intType);

            SRV.filter.Add(SF);

            while (DT.findNextRow(SRV))
            {
                // Only rows with a delivery date after 1 January 2000 are order rows. Normal sale
                // rows are left out, so the slip can end with just a rule if DT has none.
                if (SRV.activeRow.getDateTime("LevDato") > new DateTime(2000, 1, 1))
                {
                    P.SetX(0);
                    P.SetWidth(10);
                    // Each order row takes two lines. The first holds a "[-]" mark, the item
                    // number and the description. The second holds the quantity, price, optional
                    // discount and delivery date, and the prepaid amount follows on a line of its
                    // own.
                    P.TextOut("[-]");
                    P.SetX(5);
                    P.SetWidth(19);
                    P.TextOut(SRV.activeRow.getString("Varenummer"), true);
                    P.SetX(25);
                    P.SetWidth(47);
                    P.TextOut(P.BreakToPipe(SRV.activeRow.getString("Beskrivelse")));
                    P.NewLine();
                    P.SetX(12);
                    P.SetWidth(10);
                    P.SetAlignRight();
                    P.TextOut(SRV.activeRow.getInt("Antal").ToString());
                    P.SetX(35);
                    P.SetWidth(28);
                    P.SetAlignRight();
                    P.TextOut(modUtils.decimalToNiceString(SRV.activeRow.getDecimal("Salgspris")));

                    if (modUtils.CompareZero(SRV.activeRow.getDecimal("Rabat")) != 1)
                    {
                        P.SetX(50);
                        P.SetWidth(15);
                        P.SetAlignRight();
                        P.TextOut(modUtils.decimalToNiceString(SRV.activeRow.getDecimal("Rabat")));
                    }

                    P.SetX(70);
                    // The delivery date is right-aligned at X 70 in a 22 wide cell, which fits the
                    // ten characters of dd-MM-yyyy.
                    P.SetWidth(22);
                    P.SetAlignRight();
                    P.TextOut(SRV.activeRow.getDateTime("LevDato").ToString("dd-MM-yyyy"));
                    P.NewLine();
                    P.TextOut("Forudbetaling.........");
                    P.SetX(70);
                    P.SetWidth(45);
                    P.SetAlignRight();
                    P.TextOut(modUtils.decimalToNiceString(SRV.activeRow.getDecimal("Forud")));
                    P.NewLine();
                }
            }

            P.SetX(0);
            P.SetLine(70);
            P.NewLine(2);

            P.setFinish();
            P.SetPaperCut();

            Printer P2 = new Printer(P.Cmd);
        }

        /// <summary>
        /// Prints a return slip for the rows of DT. It is grouped by active department like the
        /// sales receipt and uses the current time, not a sale date. It ends with the total and an
        /// empty signature field for the customer.
        /// </summary>
        public static void ReportReturBon(StorageTable DT, int bilag)
        {
            LannoniaPrinter P = new LannoniaPrinter();

            P.SetPrinter(GlobalVars.Vars.BonPrinter);
            P.SetScaleLineBreak(25);

            int afdelingeIalt = 1;

            foreach (tabelPOS.AfdelingClass AK in tabelPOS.posDATA.activeAfdelinger)
            {
                decimal afdKasseTotal = 0M;

                // DateTime.Now stamps the header with the time of printing, because this report is
                // not given a transaction date.
                BonHoved(P, DateTime.Now, AK.Afdeling, bilag, "", afdelingeIalt++);

                P.SetFontA12();
                P.SetWidth(70);
                P.SetAlignCenter();
                P.TextOut("Returnering af varer");
                P.SetFontA11();

                P.NewLine(2);

                StorageDataWorker SRV = new StorageDataWorker(null);

                StorageFilter SF = new StorageFilter(0);
                SF.Add("codeType", fieldTypes.intType);

                SRV.filter.Add(SF);

                while (DT.findNextRow(SRV))
                {
                    int afd = tabelVaregruppe.getIntValue(SRV.activeRow.getInt("gruppeID"), "Afdeling");

                    if (AK.Afdeling == afd)
                    {
                        string bestil = "";

                        if (SRV.activeRow.getDateTime("LevDato") > new DateTime(2000, 1, 1))
                        {
                            bestil = "Bestil";
                            if (modUtils.CompareZero(SRV.activeRow.getDecimal("Forud")) != 1)
                            {
                                bestil = "Forud";
                            }
                        }

                        P.SetWidth(55);
                        // Unlike the sales receipt, the description is printed unwrapped; as there,
                        // the tag stands on its line, before the amounts.
                        P.TextOut(SRV.activeRow.getString("Beskrivelse"));

                        if (bestil != "")
                        {
                            P.SetX(70);
                            P.SetAlignRight();
                            P.TextOut(bestil);
                        }

                        P.NewLine();

                        P.SetX(12);
                        P.SetWidth(10);
                        P.SetAlignRight();
                        P.TextOut(SRV.activeRow.getInt("Antal").ToString("0"));
                        // Unlike the sales receipt, the price and the line amount are printed with
                        // no zero test, so a line with no amount still shows 0 in its columns.
                        P.SetX(35);
                        P.SetWidth(28);
                        P.SetAlignRight();
                        P.TextOut(modUtils.decimalToNiceString(SRV.activeRow.getDecimal("Salgspris")));

                        if (modUtils.CompareZero(SRV.activeRow.getDecimal("Rabat")) != 1)
                        {
                            P.SetX(50);
                            P.SetWidth(15);
                            P.SetAlignRight();
                            P.TextOut(modUtils.decimalToNiceString(SRV.activeRow.getDecimal("Rabat")));
                        }

                        if (bestil == "")
                        {
                            decimal LineTotal = SRV.activeRow.getDecimal("Belob");

                            afdKasseTotal += LineTotal;

                            P.SetX(70);
                            P.SetAlignRight();
                            P.TextOut(modUtils.decimalToNiceString(LineTotal));
                        }

                        if (bestil == "Forud")
                        {
                            decimal LineForud = SRV.activeRow.getDecimal("Forud");

                            afdKasseTotal += LineForud;

                            P.SetX(70);
                            P.SetAlignRight();
                            P.TextOut(modUtils.decimalToNiceString(LineForud));
                        }

                        P.NewLine();
                    }
                }

                // The rule and subtotal are printed for every active department, even one with no
                // returned items.
                P.SetLine(70);
                P.NewLine();
                P.TextOut("Subtotal:");
                P.SetX(70);
                P.SetAlignRight();
                P.TextOut(modUtils.decimalToNiceString(afdKasseTotal));
            }

            P.NewLine(3);
            P.TextOut("Total:");
            P.SetX(70);
            P.SetAlignRight();
            P.TextOut(modUtils.decimalToNiceString(tabelPOS.posDATA.Betaling));

            P.NewLine(3);
            P.TextOut("Kunde:");
            P.NewLine();
            // AddY(30) leaves blank space below "Kunde:" for the signature, before a 60 wide line
            // with "Underskrift" under it.
            P.AddY(30);
            P.SetLine(60);
            P.NewLine();
            P.TextOut("Underskrift");
            P.NewLine();

            P.NewLine(3);

            P.setFinish();
            P.SetPaperCut();

            Printer P2 = new Printer(P.Cmd);
        }

        /// <summary>
        /// Prints a credit note worth total for credit number tilgodeNr. It shows the shop header
        /// for one department, the validity text, the number with its barcode code, the amount, an
        /// optional stamp field and the footer text, and ends with the barcode itself.
        /// </summary>
        public static void ReportTilgode(int bilag, int tilgodeNr, decimal total, int afdeling)
        {
            LannoniaPrinter P = new LannoniaPrinter();

            P.SetPrinter(GlobalVars.Vars.BonPrinter);
            P.SetScaleLineBreak(25);

            // The amount is made positive because refunds can arrive negative. The printed value
            // and the amount digits in the barcode code then never hold a minus sign.
            total = Math.Abs(total);

            BonHoved(P, DateTime.Now, afdeling, bilag, "", 1);

            P.SetFontA12();
            P.SetWidth(70);
            P.SetAlignCenter();
            P.TextOut("TILGODESEDDEL");
            P.SetFontA11();

            P.NewLine(2);

            P.SetWidth(70);
            P.TextOut("Dette bevis er gyldigt i 3 år fra udskriftsdato og er kun gyldigt med stregkoden i bunden.");
            P.NewLine(2);

            // The barcode code is BusinessCode, then "1V", the digit count of the number, the
            // number, the amount in hundredths as a whole number, and a check value from
            // CalculateModulusBevis over all of that. For number 42 and 125.50 the part after
            // BusinessCode is "1V24212550" plus the check value.
            string bc = tabelData.BusinessCode;
            // Adding an int to a string appends its digits. 1 is the same value the sales receipt
            // reads as BevisType for a credit note.
            bc += 1;
            bc += "V";
            bc += tilgodeNr.ToString().Length;
            bc += tilgodeNr;
            // Multiplying by 100 and formatting with "0" rounds to whole hundredths, so 125.505
            // would become "12551" under the default rounding of decimal formatting.
            bc += (total * 100M).ToString("0").Trim();
            bc += modUtils.CalculateModulusBevis(bc);

            P.TextOut("Nummer: " + tilgodeNr + " / " + bc);
            P.NewLine(2);

            P.TextOut("Tilgodehavende:");
            P.SetX(70);
            P.SetAlignRight();
            P.TextOut(total.ToString("N2"));
            P.NewLine(2);

            // The stamp label and its 35 units of blank space are left out when the TilgodeFjern
            // bit is set.
            if (tabelData.Bit.getBit("TilgodeFjern") != true)
            {
                P.TextOut("Firmastempel:");
                P.AddY(35);
            }



            string tilgodeBund = tabelData.TilgodeBund;

            // When no credit note footer text is set, the receipt footer text is used instead.
            if (tilgodeBund == "")
            {
                tilgodeBund = tabelData.BonBund;
            }

            P.SetWidth(70);
            P.TextOut(P.BreakToPipe(tilgodeBund));

            P.NewLine(2);

            P.SetWidth(70);
            P.SetAlignCenter();
            P.BarcodeCODE128(bc);
            P.NewLine();

            P.setFinish();

            // The paper is cut after the credit note only when the CutEfterTilgode bit is set;
            // otherwise the next print follows on the same strip.
            if (tabelData.Bit.getBit("CutEfterTilgode"))
            {
                P.SetPaperCut();
            }

            Printer P2 = new Printer(P.Cmd);
        }

        /// <summary>
        /// Prints a small gift-card label on the first barcode printer. The label holds the code,
        /// the print date with an optional ID, the card number, the value and a CODE128 barcode of
        /// the code.
        /// </summary>
        public static void ReportGavekort(string ID, long GavekortNr, decimal Value)
        {
            LannoniaPrinter P = new LannoniaPrinter();

            P.SetPrinter(GlobalVars.Vars.StregPrinter1);
            P.SetFont("Arial");
            P.SetFontSize(10);

            // The code is built like the credit note code, but with type digit 3, the value the
            // sales receipt reads as BevisType for a gift card. The number's length is taken from
            // the long, so a number of any size gets its true digit count.
            string bc = tabelData.BusinessCode;
            bc += 3;
            bc += "V";
            bc += GavekortNr.ToString().Length;
            bc += GavekortNr;
            bc += (Value * 100M).ToString("0").Trim();
            bc += modUtils.CalculateModulusBevis(bc);

            P.SetY(3);
            P.SetX(3);
            P.SetAlignLeft();
            P.TextOut(bc);

            // The print date always comes first. ID is added after three spaces only when it is
            // not empty.
            string bcInfo = DateTime.Now.ToString("dd-MM-yyyy");

            if (ID != "") 
            {
                bcInfo += "   " + ID;
            }

            P.SetY(18);
            P.SetX(3);
            P.TextOut(bcInfo);

            P.SetFont("Arial");
            P.SetFontSize(12);
            P.SetY(24);
            P.SetX(3);
            P.TextOut(GavekortNr.ToString());

            // The right edge for the value depends on the barcode size setting: X 48 when
            // printerBarCodeSize1 is true and X 38 otherwise.
            if (GlobalVars.Vars.printerBarCodeSize1)
            {
                P.SetX(48);
            }
            else
            {
                P.SetX(38);
            }

            P.SetAlignRight();

            P.TextOut(Value.ToString("#,##0.00"));
            // Y goes back up to 8 after the text, so the barcode sits between the code line at 3
            // and the date line at 18.
            P.SetY(8);
            P.SetX(3);

            P.BarcodeCODE128(bc);

            Printer P2 = new Printer(P.Cmd);
        }

        /// <summary>
        /// Prints a label to be put on a voucher from another issuer. It holds the voucher number,
        /// receipt number, amount, receiving and issuing IDs and the text say, plus the barcode bc
        /// when the barcode size setting allows.
        /// </summary>
        public static void ReportManuel(string mitID, int bilag, string andenID, string nummer, decimal amount, string say, string bc)
        {
            LannoniaPrinter P = new LannoniaPrinter();

            P.SetPrinter(GlobalVars.Vars.StregPrinter1);
            P.SetFont("Arial");
            P.SetFontSize(10);
            P.SetY(2);
            P.SetX(3);
            P.TextOut("PÅFØRES BEVIS");
            P.NewLine();
            // Everything from the number down is printed at size 8, with values right-aligned at X
            // 30, until the size goes back to 10 for say.
            P.SetFontSize(8);
            P.SetX(3);
            P.TextOut(nummer);
            P.NewLine(2);
            P.SetX(3);
            P.TextOut(bilag.ToString("0"));
            P.SetX(30);
            P.SetAlignRight();
            P.TextOut(amount.ToString("#,##0.00"));
            P.NewLine();
            P.SetX(3);
            P.TextOut("Modtager:");
            P.SetX(30);
            P.SetAlignRight();
            P.TextOut(mitID);
            P.NewLine();
            P.SetAlignLeft();
            P.SetX(3);
            P.TextOut("Udsteder:");
            P.SetX(30);
            P.SetAlignRight();
            P.TextOut(andenID);
            P.SetFontSize(10);
            P.SetY(25);
            P.SetX(3);
            P.TextOut(say);
            // After say is printed at Y 25, Y moves back to 15 and X to 34, so the barcode goes to
            // the right of the detail lines.
            P.SetY(15);

            P.SetX(34);

            // The barcode is printed only when printerBarCodeSize1 is true; otherwise the label
            // has the text lines alone.
            if (GlobalVars.Vars.printerBarCodeSize1)
            {
                P.BarcodeCODE128(bc);
            }

            Printer P2 = new Printer(P.Cmd);
        }
    }
}
