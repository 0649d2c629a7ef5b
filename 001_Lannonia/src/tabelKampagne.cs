/*
 * Recalculates sale-line prices from campaign rows. Load selects the campaigns valid today for the
 * current campaign or data section into the shared table, newest first. opdaterSalgspris and
 * sumPriceGroup then walk that table without selecting again, so Load has to run first.
 * opdaterSalgspris takes the first campaign row whose code matches the item, its group or its
 * contact, and gathers the affected sale lines with their campaign rows. executePriceGroup then
 * rewrites price, discount and amount on each line, using foundKampagne only when the gathered
 * quantity reaches the campaign's Antal.
 */
using System;
using System.Collections.Generic;

namespace Lannonia;

internal class tabelKampagne
{
    private static StorageTable DT = new StorageTable("tabelKampagne", "kampagneID", 0);

    private static StorageDataWorker DW = new StorageDataWorker(null);

    public static bool Load()
    {
        // Today at midnight, so a campaign whose TilbudTil falls on today, at any time of day,
        // still matches.
        DateTime value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        string kampagneSection = DT.SQLText(tabelLogin.getSection("tabelKampagne"));
        string dataSection = DT.SQLText(tabelLogin.getSection("tabelData"));
        // Returns true only when the select succeeds and returns at least one row.
        if (DT.Select(SQLType.standard, "kampagneID, Kampagne, VisualCode, Code, Salgspris, Rabat, PriceGroup, Antal", $"(Global='{kampagneSection}' OR Global='{dataSection}') AND (TilbudFra<={DT.SQLDateTime(value)} AND TilbudTil>={DT.SQLDateTime(value)})", "kampagneID DESC", "") && DT.findNextRow(DW))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Starts from the line's own amount and replaces price, discount and amount only when the
    /// campaign is strictly cheaper, returning 1 in that case and 0 otherwise. Example with pris
    /// 100, rabat 10 and antal 2: belob is 180. kampRabat 20 alone gives 160, kampPris 90 with
    /// kampRabat 10 gives 162, and kampPris 85 alone gives 170 with rabat 0; each of these replaces
    /// 180.
    /// </summary>
    private static int foundKampagne(int antal, decimal kampPris, decimal kampRabat, ref decimal pris, ref decimal rabat, ref decimal belob)
    {
        belob = (pris - pris * rabat / 100m) * antal;
        decimal tilbud = 0m;
        if (kampRabat > 0m)
        {
            // A price below 0.01 counts as no campaign price, so the discount applies to the
            // line's own price; the two branches cannot both run.
            if (kampPris < 0.01m)
            {
                tilbud = (pris - pris * kampRabat / 100m) * antal;
                if (tilbud < belob)
                {
                    rabat = kampRabat;
                    belob = tilbud;
                    return 1;
                }
            }
            if (kampPris >= 0.01m)
            {
                tilbud = (kampPris - kampPris * kampRabat / 100m) * antal;
                if (tilbud < belob)
                {
                    pris = kampPris;
                    rabat = kampRabat;
                    belob = tilbud;
                    return 1;
                }
            }
            return 0;
        }
        if (kampPris >= 0.01m)
        {
            tilbud = kampPris * antal;
            if (tilbud < belob)
            {
                pris = kampPris;
                rabat = 0m;
                belob = tilbud;
                return 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Adds up Antal over sale lines, filtered with value 0 on codeType and LineType, that match
    /// any row of the same Kampagne and PriceGroup by item number, base item number, group code or
    /// contact code. Each line is counted and paired at most once, because the inner scan stops at
    /// the first match. posRow and kamRow grow in step.
    /// </summary>
    private static int sumPriceGroup(StorageTable posDT, string Kampagne, int Gruppe, List<StorageRow> posRow, List<StorageRow> kamRow)
    {
        int total = 0;
        StorageDataWorker posWorker = new StorageDataWorker(null);
        StorageFilter filter = new StorageFilter(0);
        filter.Add("codeType", fieldTypes.intType);
        posWorker.filter.Add(filter);
        filter = new StorageFilter(0);
        filter.Add("LineType", fieldTypes.intType);
        posWorker.filter.Add(filter);
        while (posDT.findNextRow(posWorker))
        {
            string varenummer = posWorker.activeRow.getString("Varenummer");
            string baseVarenummer = posWorker.activeRow.getString("baseVarenummer");
            string gruppeKode = "_!VK_" + posWorker.activeRow.getInt("gruppeID").ToString("0");
            string kontaktKode = "_!LK_" + posWorker.activeRow.getInt("kontaktID").ToString("0");
            StorageDataWorker kampagneWorker = new StorageDataWorker(null);
            filter = new StorageFilter(Kampagne.ToLower());
            filter.Add("Kampagne", fieldTypes.stringType);
            kampagneWorker.filter.Add(filter);
            filter = new StorageFilter(Gruppe);
            filter.Add("PriceGroup", fieldTypes.stringType);
            kampagneWorker.filter.Add(filter);
            while (DT.findNextRow(kampagneWorker))
            {
                string code = kampagneWorker.activeRow.getString("Code");
                if (code == varenummer || code == baseVarenummer || code == gruppeKode || code == kontaktKode)
                {
                    total += posWorker.activeRow.getInt("Antal");
                    posRow.Add(posWorker.activeRow);
                    kamRow.Add(kampagneWorker.activeRow);
                    break;
                }
            }
        }
        return total;
    }

    /// <summary>
    /// Recomputes every paired line from startSalgspris and startRabat, so a line returns to its
    /// start price and discount when the campaign is not active. Only lines that report Modified
    /// are committed and counted.
    /// </summary>
    private static int executePriceGroup(StorageTable posDT, bool kampagneActive, List<StorageRow> posRow, List<StorageRow> kamRow)
    {
        int count = 0;
        StorageDataWorker worker = new StorageDataWorker(null);
        for (int i = 0; i < posRow.Count; i++)
        {
            StorageRow posLine = posRow[i];
            StorageRow kamLine = kamRow[i];
            int antal = posLine.getInt("Antal");
            decimal pris = posLine.getDecimal("startSalgspris");
            decimal rabat = posLine.getDecimal("startRabat");
            decimal belob = 0m;
            decimal kampPris = kamLine.getDecimal("Salgspris");
            decimal kampRabat = kamLine.getDecimal("Rabat");
            if (kampagneActive)
            {
                foundKampagne(antal, kampPris, kampRabat, ref pris, ref rabat, ref belob);
            }
            else
            {
                belob = (pris - pris * rabat / 100m) * antal;
            }
            posLine.setDecimal("Salgspris", pris);
            posLine.setDecimal("Rabat", rabat);
            posLine.setDecimal("Belob", belob);
            if (posLine.Modified)
            {
                worker.activeRow = posLine;
                posDT.Commit(worker);
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Handles only the first campaign row whose code matches and returns right after it; the
    /// result is 0 when none matches. Without a price group, all sale lines whose baseVarenummer
    /// equals Varenummer are paired with that one campaign row. Example: with Antal 3 on the
    /// campaign, lines of 1 and 2 give a total of 3, so the campaign applies.
    /// </summary>
    public static int opdaterSalgspris(StorageTable posDT, string Varenummer, int gruppeID, int kontaktID, int antal)
    {
        int num = 0;
        DW.Start(null);
        while (DT.findNextRow(DW))
        {
            string code = DW.activeRow.getString("Code");
            if (!(code == Varenummer) && !(code == "_!VK_" + gruppeID.ToString("0")) && !(code == "_!LK_" + kontaktID.ToString("0")))
            {
                continue;
            }
            string kampagne = DW.activeRow.getString("Kampagne");
            int priceGroup = DW.activeRow.getInt("PriceGroup");
            int minAntal = DW.activeRow.getInt("Antal");
            int total = 0;
            List<StorageRow> posRows = new List<StorageRow>();
            List<StorageRow> kamRows = new List<StorageRow>();
            if (priceGroup > 0)
            {
                total = sumPriceGroup(posDT, kampagne, priceGroup, posRows, kamRows);
            }
            else
            {
                StorageDataWorker posWorker = new StorageDataWorker(null);
                StorageFilter filter = new StorageFilter(Varenummer);
                filter.Add("baseVarenummer", fieldTypes.stringType);
                posWorker.filter.Add(filter);
                filter = new StorageFilter(0);
                filter.Add("LineType", fieldTypes.intType);
                posWorker.filter.Add(filter);
                while (posDT.findNextRow(posWorker))
                {
                    posRows.Add(posWorker.activeRow);
                    kamRows.Add(DW.activeRow);
                    total += posWorker.activeRow.getInt("Antal");
                }
            }
            num += executePriceGroup(posDT, total >= minAntal, posRows, kamRows);
            return num;
        }
        return num;
    }
}
