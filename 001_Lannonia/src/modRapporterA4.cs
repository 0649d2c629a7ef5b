/*
 * Builds two A4 printouts by sending positioning, font, line and text commands to a
 * LannoniaPrinter, then passing its accumulated Cmd to a new Printer. ReportFAKTURA lays out an
 * invoice from the line rows in DT, the voucher rows in beviserDT and the static state in
 * tabelPOS.posDATA, tabelData and tabelBruger, adding up a running VAT total across three
 * sections. ReportRapportA4 first asks the user for a printer and orientation, then prints every
 * row of a StorageTable as a grid whose column widths are scaled from the on-screen text boxes of
 * a StorageViewer. Both methods depend on call order: each SetX or alignment call applies to the
 * TextOut that follows it.
 */
using System.Data.SqlTypes;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Windows.Forms;
using System;

namespace Lannonia
{
    internal class modRapporterA4
    {
        /// <summary>
        /// Prints Antal copies of an invoice numbered bilag and dated dato, with Betaling printed
        /// as change returned. Item totals are shown without VAT, and the VAT is collected in Moms
        /// and printed once near the end.
        /// </summary>
        public static void ReportFAKTURA(string Printer, StorageTable DT, StorageTable beviserDT, int bilag, DateTime dato, decimal Betaling, int Antal)
        {




            LannoniaPrinter Printer1 = new LannoniaPrinter();
            Printer1.setMarginY(25);
            Printer1.SetPrinter(Printer);
            // Copies must be set before the Cmd stream is handed to Printer at the end.
            Printer1.Copies(Antal);

            decimal A4 = (decimal)210;
            decimal marg = (decimal)25;
            // 210 is the width of an A4 sheet in millimetres, so with 25 on each side the usable
            // width is 160. All X positions below use the same millimetre scale.
            decimal PrintWidth = A4 - marg * 2;

            Printer1.SetFont("Arial");
            Printer1.SetFontSize(20);
            Printer1.SetScaleLineBreak(25);

            Printer1.SetY(25);
            Printer1.SetX(25);
            // The title is centred across the 160-wide band that starts at x=25, not across the
            // whole sheet.
            Printer1.SetWidth((int)Math.Round(PrintWidth));
            Printer1.SetAlignCenter();



            Printer1.TextOut("FAKTURA");

            Printer1.SetFontSize(12);

            Printer1.SetY(50);
            Printer1.SetX((int)marg);
            Printer1.TextOut(Printer1.BreakToPipe(tabelPOS.posDATA.Navn));
            Printer1.NewLine(1);

            // Y is reset to 50 so the right-hand block of invoice details starts on the same line
            // as the name printed at x=25.
            Printer1.SetY(50);
            Printer1.SetX(115);
            Printer1.TextOut("Fakturanr.:");
            Printer1.SetX(150);
            Printer1.TextOut(bilag.ToString("0"));
            Printer1.NewLine(1);

            Printer1.SetX(115);
            Printer1.TextOut("Dato:");
            Printer1.SetX(150);
            Printer1.TextOut(dato.ToString("dd-MM-yyyy"));
            Printer1.NewLine(1);

            Printer1.SetX(115);
            Printer1.TextOut("CVR:");
            Printer1.SetX(150);
            Printer1.TextOut(tabelData.CVR);
            Printer1.NewLine(1);

            Printer1.SetX(115);
            Printer1.TextOut("Sælger:");
            Printer1.SetX(150);
            Printer1.TextOut(tabelBruger.User.Navn);
            Printer1.NewLine(1);

            Printer1.SetX(115);
            Printer1.TextOut("EAN:");
            Printer1.SetX(150);
            Printer1.TextOut(tabelPOS.posDATA.EAN);
            Printer1.NewLine(1);

            Printer1.NewLine(2);

            Printer1.SetX(25);
            Printer1.SetLine((int)Math.Round(PrintWidth));
            Printer1.NewLine(1);


            // Column anchors shared with every item row: Varenr at 25 and Beskrivelse at 45, left
            // aligned. Antal at 110, Stykpris at 140, Rabat at 157 and Total at 180 are right
            // aligned on those X values.
            Printer1.SetX(25);
            Printer1.TextOut("Varenr");
            Printer1.SetX(45);
            Printer1.TextOut("Beskrivelse");
            Printer1.SetX(110);
            Printer1.SetAlignRight();
            Printer1.TextOut("Antal");
            Printer1.SetX(140);
            Printer1.SetAlignRight();
            Printer1.TextOut("Stykpris");
            Printer1.SetX(157);
            Printer1.SetAlignRight();
            Printer1.TextOut("Rabat");
            Printer1.SetX(180);
            Printer1.SetAlignRight();
            Printer1.TextOut("Total");

            Printer1.NewLine(1);

            Printer1.SetX(25);
            Printer1.SetLine((int)Math.Round(PrintWidth));

            Printer1.NewLine(1);

            decimal Moms = 0;

            StorageDataWorker dataWork = new StorageDataWorker();

            StorageFilter F = new StorageFilter(0);
            F.Add("codeType", fieldTypes.intType);
            dataWork.filter.Add(F);

            // Two passes over DT. Pass 0 prints rows whose LevDato is not after 1 Jan 2000, and
            // pass 1 prints rows whose LevDato is after it. Each row is printed exactly once, with
            // ordinary items first and dated orders after them.
            for (int varbev = 0; varbev < 2; varbev++)
            {
                // Start() is called before each pass because the second pass reuses the worker
                // that the first pass advanced.
                dataWork.Start();

                while (DT.findNextRow(dataWork))
                {

                    bool next = true;
                    if (varbev == 1) next = false;
                    // Example: a row with LevDato 1 Jan 1900 gets next=true in pass 0 and false in
                    // pass 1. A row with a later LevDato gets next=false in pass 0 and true in
                    // pass 1.
                    if (dataWork.activeRow.getDateTime("LevDato") > new DateTime(2000, 1, 1)) next = varbev == 1;

                    if (next)
                    {
                        string Linje = "";

                        if (dataWork.activeRow.getDateTime("LevDato") > new DateTime(2000, 1, 1))
                        {
                            //all items are preOrder
                            Linje = "Bestilling......";
                            // The label switches to "Forudbetaling......" under the same
                            // CompareZero test on Forud that decides whether the prepaid amount is
                            // printed on this heading line.
                            if (modUtils.CompareZero(dataWork.activeRow.getDecimal("Forud")) != 1) Linje = "Forudbetaling......";
                           


                            Printer1.SetX(25);
                            Printer1.TextOut(Linje);

                            decimal fbel = dataWork.activeRow.getDecimal("Forud");
                            if (modUtils.CompareZero(fbel) != 1)
                            {
                                Printer1.SetX(180);
                                Printer1.SetAlignRight();
                                Printer1.TextOut(modUtils.decimalToNiceString(fbel));
                            }



                            Printer1.NewLine(1);
                        }

                        Printer1.SetX(25);
                        Printer1.SetWidth(18);
                        Printer1.TextOut(Printer1.BreakToPipe(dataWork.activeRow.getString("Varenummer")), true);

                        Printer1.SetX(45);
                        Printer1.SetWidth(60);
                        Printer1.TextOut(Printer1.BreakToPipe(dataWork.activeRow.getString("Beskrivelse")));


                        Printer1.SetX(110);
                        Printer1.SetAlignRight();
                        Printer1.TextOut(dataWork.activeRow.getInt("Antal").ToString());
                    


                        // The unit price is printed unless CompareZero returns 1 for both
                        // Salgspris and Belob. The Total column below uses the same test.
                        if (modUtils.CompareZero(dataWork.activeRow.getDecimal("Salgspris")) != 1 ||
                            modUtils.CompareZero(dataWork.activeRow.getDecimal("Belob")) != 1)
                        {
                            Printer1.SetX(140);
                            Printer1.SetAlignRight();
                            Printer1.TextOut(modUtils.decimalToNiceString(dataWork.activeRow.getDecimal("Salgspris")));
                        }


                        //rabat udskrives kun hvis den er der
                        if (modUtils.CompareZero(dataWork.activeRow.getDecimal("Rabat")) != 1)
                        {
                            Printer1.SetX(157);
                            Printer1.SetAlignRight();
                            Printer1.TextOut(modUtils.decimalToNiceString(dataWork.activeRow.getDecimal("Rabat")));
                        }

                        //Udskrives i total feltet

                        if (Linje == "")
                        {
                            decimal variabel = dataWork.activeRow.getDecimal("Belob");
                            decimal moms = dataWork.activeRow.getDecimal("Salgsmoms");
                            // MomsAndel extracts the VAT part of Belob at rate Salgsmoms, and
                            // exMoms gives the amount without it. The net value is what appears in
                            // the Total column.
                            Moms += modUtils.MomsAndel(variabel, moms);
                            decimal momsFri = modUtils.exMoms(variabel, moms);

                            if (modUtils.CompareZero(dataWork.activeRow.getDecimal("Salgspris")) != 1 ||
                                modUtils.CompareZero(dataWork.activeRow.getDecimal("Belob")) != 1)
                            {
                                Printer1.SetX(180);
                                Printer1.SetAlignRight();
                                Printer1.TextOut(modUtils.decimalToNiceString(momsFri));

                                if (modUtils.CompareZero(moms) != 1)
                                {
                                    // The asterisk at 183, just right of the total, ties this line
                                    // to the "* Moms 25%" footnote printed later.
                                    Printer1.SetX(183);
                                    Printer1.TextOut("*");
                                }
                            }
                        }


                        Printer1.NewLine(1);
                    }
                }
            }

         


            Printer1.NewLine(2);

            //indbetaling forud
            if (modUtils.CompareZero(tabelPOS.posDATA.Forudbetaling) == 0)
            {
                Printer1.SetX(25);
                Printer1.TextOut("Forudbetaling");
                Printer1.SetX(180);
                Printer1.SetAlignRight();
                Printer1.TextOut(modUtils.decimalToNiceString(tabelPOS.posDATA.Forudbetaling));
                Printer1.NewLine(1);
            }



            //BevisType (1=tilgodebevis, 2= anden gavekort, 3=gavekort mm
            StorageDataWorker beviserWork = new StorageDataWorker();
            // First voucher pass: only BevisType 5 and 6 produce a line. Their amounts are negated
            // before printing and before their 25% VAT share is added to Moms.
            while (beviserDT.findNextRow(beviserWork))
            {
                string Linje = "";
                decimal bevisBelob = beviserWork.activeRow.getDecimal("Belob");

                if (beviserWork.activeRow.getDecimal("BevisType") == 5)
                {
                    Linje = "Salg gavekort " + beviserWork.activeRow.getString("BevisNr");
                   
                    bevisBelob = -bevisBelob;
                }

                if (beviserWork.activeRow.getDecimal("BevisType") == 6)
                {
                    Linje = "Nyt tilgodebevis " + beviserWork.activeRow.getString("BevisNr");
                  
                    bevisBelob = -bevisBelob;

                }

                if (Linje != "")
                {
                    //forøg moms
                    
                    Moms += modUtils.MomsAndel(bevisBelob, 25);

                    Printer1.SetX(25);
                    Printer1.TextOut(Linje);
                    Printer1.SetX(180);
                    Printer1.SetAlignRight();
                    Printer1.TextOut(modUtils.decimalToNiceString(bevisBelob));
                    Printer1.SetX(183);
                    Printer1.TextOut("*");
                    Printer1.NewLine(1);
                }



            }

            // Start() resets the worker so the second pass scans beviserDT again from the first
            // row.
            beviserWork.Start();

            while (beviserDT.findNextRow(beviserWork))
            {
                string Linje = "";
                

                if (beviserWork.activeRow.getDecimal("BevisType") == 3)
                {
                    Linje = "Gavekort " + beviserWork.activeRow.getString("BevisNr");
                }

                if (beviserWork.activeRow.getDecimal("BevisType") == 1)
                {
                    Linje = "Tilgodebevis " + beviserWork.activeRow.getString("BevisNr");
                }

                if (beviserWork.activeRow.getDecimal("BevisType") == 2)
                {
                    Linje = "Anden " + beviserWork.activeRow.getString("BevisNr");
                }


                // Every type other than 5 and 6 is printed here with its amount unchanged, and its
                // 25% VAT share is added to Moms. Types 1, 2 and 3 get a label; any other type
                // prints with an empty Linje.
                if (beviserWork.activeRow.getDecimal("BevisType") != 5 &&
                    beviserWork.activeRow.getDecimal("BevisType") != 6)
                {
                    decimal bevisBelob = beviserWork.activeRow.getDecimal("Belob");
                    Printer1.SetX(25);
                    Printer1.TextOut(Linje);
                    Printer1.SetX(180);
                    Printer1.SetAlignRight();
                    Printer1.TextOut(modUtils.decimalToNiceString(bevisBelob));
                    Moms += modUtils.MomsAndel(bevisBelob, 25);
                    Printer1.SetX(183);
                    Printer1.TextOut("*");
                    Printer1.NewLine(1);
                }



            }



            decimal Faktura = 0;

            // FordelingBetalingType and FordelingBetalingBelob are parallel arrays read by the
            // same index. The loop ends after the first empty type entry.
            for (int i = 0; i < tabelPOS.posDATA.FordelingBetalingType.Length; i++)
            {
                if (tabelPOS.posDATA.FordelingBetalingType[i] != "" &&
                    modUtils.CompareZero(tabelPOS.posDATA.FordelingBetalingBelob[i]) != 1)
                {
                    // An entry named "faktura" in any letter case is not printed here. Its amount
                    // is kept for the bank-payment line, and a later faktura entry overwrites an
                    // earlier one. Example: types {"Kontant","Faktura",""} with amounts
                    // {100,400,0} print Kontant 100 and set Faktura to 400, provided both amounts
                    // pass the CompareZero check, then the loop stops at index 2.
                    if (tabelPOS.posDATA.FordelingBetalingType[i].ToLower() == "faktura")
                        Faktura = tabelPOS.posDATA.FordelingBetalingBelob[i];
                    else
                    {
                        Printer1.SetX(25);
                        Printer1.TextOut(tabelPOS.posDATA.FordelingBetalingType[i]);
                        Printer1.SetX(180);
                        Printer1.SetAlignRight();
                        Printer1.TextOut(modUtils.decimalToNiceString(tabelPOS.posDATA.FordelingBetalingBelob[i]));
                        Printer1.NewLine(1);
                    }
                }

                if (tabelPOS.posDATA.FordelingBetalingType[i] == "")
                    break;
            }


            //Udbetaling i kontanter
            if (modUtils.CompareZero(Betaling) == 0)
            {
                Printer1.SetX(25);
                Printer1.TextOut("Retur");
                Printer1.SetX(180);
                Printer1.SetAlignRight();
                Printer1.TextOut(modUtils.decimalToNiceString(Betaling));
                Printer1.NewLine(1);
            }



            Printer1.NewLine(1);

            Printer1.SetX(25);
            // Moms at this point is the sum of the item VAT from pass 0 and the VAT shares of both
            // voucher passes.
            Printer1.TextOut("* Moms 25%");
            Printer1.SetX(180);
            Printer1.SetAlignRight();
            Printer1.TextOut(modUtils.decimalToNiceString(Moms));

            Printer1.NewLine(2);

            Printer1.SetX(25);
            Printer1.SetLine((int)Math.Round(PrintWidth));
            Printer1.NewLine(1);

            Printer1.SetX(25);
            Printer1.TextOut("Bedes indbetalt til bank " + tabelData.RegKonto);
            Printer1.SetX(180);
            Printer1.SetAlignRight();
            // Faktura stays 0 when no payment entry was named faktura.
            Printer1.TextOut(modUtils.decimalToNiceString(Faktura));

            Printer1.NewLine(1);

            Printer1.NewLine(3);

            Printer1.SetX(25);
            Printer1.TextOut(tabelData.Firmanavn);
            Printer1.NewLine(1);
            Printer1.SetX(25);
            Printer1.TextOut(tabelData.Adresse);
            Printer1.NewLine(1);
            // The second address line is skipped when it is empty, so the postcode and city move
            // up one line.
            if (tabelData.Adresse2 != "")
            {
                Printer1.SetX(25);
                Printer1.TextOut(tabelData.Adresse2);
                Printer1.NewLine(1);
            }
            Printer1.SetX(25);
            Printer1.TextOut(tabelData.Postnummer + " " + tabelData.By);
            Printer1.NewLine(1);

            // setFinish comes after the last text and before the Cmd stream is handed to Printer.
            Printer1.setFinish();

            Printer1.NewLine(1);

            Printer Printer11 = new Printer(Printer1.Cmd);
        }





        /// <summary>
        /// Lets the user choose a printer and orientation with subformPrinter, then prints title
        /// Overskrift and every row of DT. Columns are laid out from LW.Columns, and nothing is
        /// printed if the dialog is not confirmed with OK.
        /// </summary>
        public static void ReportRapportA4(Form F, string Overskrift, StorageTable DT, StorageViewer LW)
        {
            subformPrinter printerDialog = new subformPrinter();
            if (printerDialog.executeDialog(F, FormBorderStyle.FixedToolWindow) != System.Windows.Forms.DialogResult.OK) return;



            LannoniaPrinter Printer1 = new LannoniaPrinter();
            Printer1.setMarginY(10);
            Printer1.SetPrinter(printerDialog.A4);
            if (printerDialog.liggende) Printer1.SetLandscape(true);

            decimal A4 = (decimal)210;
            // A landscape page uses the 297 mm side of A4 as its width.
            if (printerDialog.liggende) A4 = (decimal)297;



            int Kolonner = 0;
            decimal Kolonnebredder = 0;
            // The sum leaves out the first column's width, because that column is never printed in
            // the header or in the rows.
            foreach (DBFields L in LW.Columns)
            {
                if (Kolonner++ > 0) Kolonnebredder += L.TextBox.Width;
            }

            Kolonner = 0;


            decimal mm = 5;
            decimal marg = 10;
            decimal columX;
            decimal X;
            decimal PrintWidth = A4 - marg * 2;


            Printer1.SetFont("Arial");
            Printer1.SetFontSize(16);

            Printer1.SetY(10);
            Printer1.SetWidth((int)Math.Round(PrintWidth));
            Printer1.SetAlignCenter();
            Printer1.TextOut(Overskrift);

            Printer1.NewLine(2);

            Printer1.SetFontSize(10);

            X = marg;
            // The 5 mm gaps are taken out of the usable width before scaling. Example: portrait
            // with three columns whose second and third text boxes are 100 and 300 wide gives
            // Kolonnebredder 400 and PrintWidth 190−10=180. The columns then get 45 and 135 mm, at
            // X=10 and X=60.
            PrintWidth = PrintWidth - mm * (LW.Columns.Count - 1);

            foreach (DBFields L in LW.Columns)
            {
                if (Kolonner++ > 0)
                {
                    // The on-screen width is scaled by PrintWidth/Kolonnebredder, so the printed
                    // columns keep their screen proportions.
                    columX = (decimal)L.TextBox.Width * PrintWidth / Kolonnebredder;

                    if (L.TextBox.TextAlign == HorizontalAlignment.Right)
                    {
                        Printer1.SetAlignRight();
                        // A right-aligned column is anchored at its right edge, X+columX, while
                        // other columns start at X.
                        Printer1.SetX((int)Math.Round(X + columX));
                    }
                    else
                    {
                        Printer1.SetX((int)Math.Round(X));
                    }
                 

                    // The heading is taken from the text box's DatabaseFieldName after
                    // stripDatabaseName.
                    string v = modUtils.stripDatabaseName(L.TextBox.DatabaseFieldName);

                    Printer1.TextOut(v);

                    X = X + columX + mm;
                }
            }
            Printer1.NewLine(2);


            StorageDataWorker dataWork = new StorageDataWorker();
            while (DT.findNextRow(dataWork))
            {
                Kolonner = 0;
                X = marg;
                foreach (DBFields L in LW.Columns)
                {

                    // Same skip as the header: the first column is passed over, and Kolonner is
                    // only counted after the check.
                    if (Kolonner > 0)
                    {
                        columX = (decimal)L.TextBox.Width * PrintWidth / Kolonnebredder;

                        if (L.TextBox.TextAlign == HorizontalAlignment.Right)
                        {
                            Printer1.SetAlignRight();
                            Printer1.SetX((int)Math.Round(X + columX));
                        }
                        else
                        {
                            Printer1.SetX((int)Math.Round(X));
                        }
                       

                        // Row values are read with L.DatabaseFieldName, not through the text box
                        // used for the heading.
                        string v = dataWork.activeRow.getString(L.DatabaseFieldName);

                        // Every "__E__" in the value is removed before printing.
                        Printer1.TextOut(v.Replace("__E__", ""));


                        X = X + columX + mm;
                    }
                    Kolonner++;
                }
                Printer1.NewLine(1);
            }


            // The Cmd stream is handed to Printer without the setFinish call that ReportFAKTURA
            // makes first.
            Printer Printer11 = new Printer(Printer1.Cmd);

        }
    }
}
