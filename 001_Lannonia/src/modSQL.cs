/*
 * Sets up a SQL Server store for the program and loads data into it, reporting each outcome in a
 * message box owned by the given form. SQL_Database creates the database through a separate
 * connection string. SQL_Create builds the tables and their indexes. SQL_Insert seeds one section
 * with settings, a chart of accounts, an admin login and report definitions. SQL_Read replays a
 * .sql file with one statement per line, in batches. Each method fills the direct-SQL buffer of a
 * new StorageTable with SQLDirectClear and SQLDirectAdd, runs it with SQLDirectExecute, and reads
 * modStorageDriver.ErrorMSG when the result is false. The seed rows and imported rows go into
 * tables that SQL_Create defines, so those tables have to exist before SQL_Insert or SQL_Read
 * runs.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Lannonia
{
    /// <summary>
    /// Holds only static methods and keeps no state of its own. The shared state it reads or
    /// changes is GlobalVars.Vars (the database name and the two connection strings) and the error
    /// fields of modStorageDriver. Every method takes the calling Form only to own the message
    /// boxes it shows.
    /// </summary>
    class modSQL
    {
        /// <summary>
        /// Seeds one section. It normalizes the section code, checks the code and both credentials,
        /// and rewrites the seed script so its 'DAT' rows carry the new code. It then appends a
        /// single tabelLogin row and sends both in one SQLDirectExecute. If a check fails, the
        /// method returns after a message and nothing reaches the database. Example: a section of "
        /// ab c" becomes "ABC", every quoted 'DAT' in the script becomes 'ABC', and the new login
        /// row gets sectionMain and sectionRest set to ABC.
        /// </summary>
        public static void SQL_Insert(Form F, string section, string Bruger, string Kode)
        {
            // Seed script in which the quoted literal 'DAT' stands for the section code and is
            // replaced when the script is sent. It writes receipt texts and settings into
            // tabelData, one contact, one product group and one admin user. It also writes 24
            // tabelRapport definitions with codeType 1 to 24, the tabelNumbers counters, and the
            // chart of accounts at the end. CHR(13)+CHR(10) sits inside quoted SQL literals, so it
            // is stored as those characters, not as a line break. In this verbatim C# string ""
            // yields one double quote, and inside an SQL literal '' yields one single quote.
            string SQL = @"INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'MailBon', 'Tak for din handel.CHR(13)+CHR(10)CHR(13)+CHR(10)Din bon er vedlagt. CHR(13)+CHR(10)CHR(13)+CHR(10)Denne kvittering bedes altid medbragt ved reklamationer.CHR(13)+CHR(10)CHR(13)+CHR(10)Med venlig hilsenCHR(13)+CHR(10)Personalet');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'BonBund', 'CHR(13)+CHR(10)Denne bon kan ikke benyttes somCHR(13)+CHR(10)tilgodeseddel.CHR(13)+CHR(10)CHR(13)+CHR(10)Bon skal medbringes ved reklamationer.CHR(13)+CHR(10)CHR(13)+CHR(10)ÅbningstidCHR(13)+CHR(10)CHR(13)+CHR(10)9:30 - 17:30  mandag til torsdagCHR(13)+CHR(10)9:30 - 18:00  fredagCHR(13)+CHR(10)9:30 - 14:00  lørdag');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'TilgodeBund', 'CHR(13)+CHR(10)Gælder kun som original og ikke som kopi.CHR(13)+CHR(10)CHR(13)+CHR(10)ÅbningstidCHR(13)+CHR(10)CHR(13)+CHR(10)9:30 - 17:30  mandag til torsdagCHR(13)+CHR(10)9:30 - 18:00  fredagCHR(13)+CHR(10)9:30 - 14:00  lørdag');
                        INSERT INTO tabelKontakter (section, Kontaktnavn, Leverandor, Navn, Mobil, Reference, Mail) VALUES ('DAT', 'Lannonia', 1, 'Lannonia Aps', '12345678', 'Anders Jensen', 'info@supplier.example');
                        INSERT INTO tabelVaregruppe (section, Gruppenavn, Salgskonto, Vareforbrugskonto, Vareafgangskonto, Varetilgangskonto, VaretilgangskontoUmoms, DebitorKonto) VALUES ('DAT', 'Udstyr', 1, 3, 5, 17, 18, 16);
                        INSERT INTO tabelBruger (section, Bruger, Navn, Admin, Kode, Prima) VALUES ('DAT', '1', 'Lannonia', 1, 'lannonia', 1);

                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Søg efter finansposteringer','REPORT _allusers_  CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelFinansCHR(13)+CHR(10)      TABLE INNER JOIN tabelKontoplan ""tabelFinans.kontoID=tabelKontoplan.kontoID""CHR(13)+CHR(10)      CHR(13)+CHR(10)      ORDER BY ""tabelFinans.kontoID""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelFinans.kontoID Subtotal Load CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelFinans.Dato  Between shortdate  ShowCHR(13)+CHR(10)      tabelFinans.Bilag Between ShowCHR(13)+CHR(10)      tabelKontoplan.Kontonummer Between ShowCHR(13)+CHR(10)      tabelKontoplan.Beskrivelse Flex ShowCHR(13)+CHR(10)      tabelFinans.Afdeling Between ShowCHR(13)+CHR(10)      tabelFinans.postType Excact ShowCHR(13)+CHR(10)      tabelFinans.Belob Sum Between  ShowCHR(13)+CHR(10)      tabelFinans.Moms Sum  Between ShowCHR(13)+CHR(10)CHR(13)+CHR(10)','RAP_','Finansrapporter',1);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Lageroptælling','REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10) CHR(13)+CHR(10)      TABLE tabelOptaelCHR(13)+CHR(10)      TABLE LEFT JOIN tabelVaregruppe ""tabelOptael.gruppeID=tabelVaregruppe.gruppeID""CHR(13)+CHR(10)CHR(13)+CHR(10)      ORDER BY ""tabelOptael.Varenummer""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelOptael.Kladde Show Excact CHR(13)+CHR(10)      tabelVaregruppe.Gruppenavn Excact CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelOptael.Varenummer Excact Show CHR(13)+CHR(10)      tabelOptael.Beskrivelse Flex Like Show CHR(13)+CHR(10)      tabelOptael.Lokation Between Show CHR(13)+CHR(10)      tabelOptael.Forventet Sum Show CHR(13)+CHR(10)      tabelOptael.Talt Sum Show CHR(13)+CHR(10)      tabelOptael.Difference Show CHR(13)+CHR(10)      tabelOptael.Kost Show CHR(13)+CHR(10)      tabelOptael.Belob Sum Show  CHR(13)+CHR(10)CHR(13)+CHR(10)','RAP_','Varerapporter',2);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Liste over vare','REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES on CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelVareCHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelVare.codeType <= ""5000""CHR(13)+CHR(10)CHR(13)+CHR(10)      ORDER BY ""tabelVare.Varenummer""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelVare.Varenummer Excact ""Varenummer"" ShowCHR(13)+CHR(10)      tabelVare.Beskrivelse Flex Like ""Beskrivelse"" ShowCHR(13)+CHR(10)      tabelVare.Salgspris Between ""Salgspris"" ShowCHR(13)+CHR(10)      tabelVare.Kost ""Kostpris"" ShowCHR(13)+CHR(10)      tabelVare.Tilbud ""Tilbudspris"" ShowCHR(13)+CHR(10)      tabelVare.Rabat ""Rabat"" ShowCHR(13)+CHR(10)      tabelVare.TilbudFra Shortdate ""Fra"" ShowCHR(13)+CHR(10)      tabelVare.TilbudTil Shortdate ""Til"" ShowCHR(13)+CHR(10)      tabelVare.LevVarenummer ""Lev.varenummer"" ShowCHR(13)+CHR(10)      tabelVare.Placering Like ShowCHR(13)+CHR(10)CHR(13)+CHR(10)','RAP_','Varerapporter',3);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Salg per varegruppe','REPORT _allusers_  ""Begrænsning varegrupper""CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10) CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)      TABLE LEFT JOIN tabelVare ""tabelPosteringer.vareID=tabelVare.vareID""CHR(13)+CHR(10)      TABLE LEFT JOIN tabelVaregruppe ""tabelVare.gruppeID=tabelVaregruppe.gruppeID""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)CHR(13)+CHR(10)      ORDER BY ""tabelVaregruppe.Gruppe""CHR(13)+CHR(10)      ORDER BY ""tabelVaregruppe.Gruppenavn""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelPosteringer.Dato Between Shortdate CHR(13)+CHR(10)      tabelVaregruppe.Gruppe  Subtotal Like LoadCHR(13)+CHR(10)      tabelVaregruppe.gruppeID LoadCHR(13)+CHR(10)CHR(13)+CHR(10)      tabelVaregruppe.Gruppenavn Flex Like ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.Antal) AS Antal"" Sum int ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob) AS Salg"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.KostIalt) AS Vareforbrug"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob+tabelPosteringer.KostIalt) AS DB"" Sum Double ShowCHR(13)+CHR(10)CHR(13)+CHR(10)CHR(13)+CHR(10)REPORT Optional gruppeID gruppeID  _allusers_  ""Begræsninger sammenligning""CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10) CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)      TABLE LEFT JOIN tabelVare ""tabelPosteringer.vareID=tabelVare.vareID""CHR(13)+CHR(10)      TABLE LEFT JOIN tabelVaregruppe ""tabelVare.gruppeID=tabelVaregruppe.gruppeID""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)CHR(13)+CHR(10)      ORDER BY ""tabelVaregruppe.Gruppe""CHR(13)+CHR(10)      ORDER BY ""tabelVaregruppe.Gruppenavn""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelPosteringer.Dato Between Shortdate CHR(13)+CHR(10)      tabelVaregruppe.Gruppe  Like LoadCHR(13)+CHR(10)      tabelVaregruppe.gruppeID LoadCHR(13)+CHR(10)CHR(13)+CHR(10)      tabelVaregruppe.Gruppenavn Flex Like LoadCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.Antal) AS Antal_"" Sum int ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob) AS Salg_"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.KostIalt) AS Vareforbrug_"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob+tabelPosteringer.KostIalt) AS DB_"" Sum Double Show','RAP_','Salgsrapporter',4);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Salg per varenummer','REPORT _allusers_  CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)      TABLE LEFT JOIN tabelVare"" tabelPosteringer.vareID=tabelVare.vareID""CHR(13)+CHR(10)      TABLE LEFT JOIN tabelVaregruppe"" tabelVare.gruppeID=tabelVaregruppe.gruppeID""CHR(13)+CHR(10)CHR(13)+CHR(10)      ORDER BY ""tabelVare.Varenummer""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0"" CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelPosteringer.Dato Between Shortdate CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelVare.Varenummer Excact ShowCHR(13)+CHR(10)      tabelVare.Beskrivelse Flex Like ShowCHR(13)+CHR(10)      tabelVaregruppe.Gruppenavn Like ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.Antal) AS Antal"" Sum int ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob) AS Salg"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.KostIalt) AS Vareforbrug"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob+tabelPosteringer.KostIalt) AS DB"" Sum Double ShowCHR(13)+CHR(10)CHR(13)+CHR(10)CHR(13)+CHR(10)','RAP_','Salgsrapporter',5);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Lagerværdi','REPORT _allusers_  CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelVareCHR(13)+CHR(10)      TABLE LEFT JOIN tabelLager ""tabelVare.vareID=tabelLager.vareID""CHR(13)+CHR(10)CHR(13)+CHR(10)      ORDER BY ""tabelVare.Varenummer""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelLager.Varenummer Excact Show CHR(13)+CHR(10)      tabelVare.LevVarenummer Excact Show CHR(13)+CHR(10)      tabelLager.Beskrivelse Like Flex Show CHR(13)+CHR(10)      tabelVare.Placering Like  Show CHR(13)+CHR(10)      tabelVare.Kost Show CHR(13)+CHR(10)      tabelLager.Lager Between Show CHR(13)+CHR(10)      ""tabelVare.Kost*tabelLager.Lager AS Value"" ""Værdi"" Double Sum Show CHR(13)+CHR(10)','RAP_','Varerapporter',6);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Gavekort og tilgodebeviser','REPORT _allusers_  CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelBeviserCHR(13)+CHR(10)CHR(13)+CHR(10)      ORDER BY ""tabelBeviser.BevisType""CHR(13)+CHR(10)      ORDER BY ""tabelBeviser.BevisNr""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelBeviser.BevisType = ""1""  tabelBeviser.BevisType = ""3"" CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelBeviser.BevisType Subtotal ""1:TILG 3:GAVE"" Show CHR(13)+CHR(10)      tabelBeviser.Dato Between ""Dato"" Show CHR(13)+CHR(10)      tabelBeviser.Bilag Between ""Bilag"" Show CHR(13)+CHR(10)      tabelBeviser.BevisNr Between ""Bevisnummer"" Flex Show CHR(13)+CHR(10)      tabelBeviser.DatoLukket Between  ""Dato lukket"" Show CHR(13)+CHR(10)      tabelBeviser.BilagLukket Between ""Bilag lukket"" Show CHR(13)+CHR(10)      tabelBeviser.Belob Sum  Between ""Beløb"" Show CHR(13)+CHR(10)','RAP_','Finansrapporter',7);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Bestillinger per kunde','REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)      TABLE LEFT JOIN tabelVare ""tabelPosteringer.vareID=tabelVare.vareID""CHR(13)+CHR(10)      TABLE LEFT JOIN tabelKontakter ""tabelPosteringer.kontaktID=tabelKontakter.kontaktID""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato < ""01-01-2000""CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""  CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelKontakter.Kontaktnavn Subtotal  Excact Show CHR(13)+CHR(10)      tabelKontakter.Navn Like Show CHR(13)+CHR(10)      tabelKontakter.Telefon Excact Show CHR(13)+CHR(10)      tabelKontakter.Mobil Excact Show CHR(13)+CHR(10)      tabelVare.Varenummer Like Show CHR(13)+CHR(10)      tabelVare.Beskrivelse Like Show FlexCHR(13)+CHR(10)      ""-1*tabelPosteringer.Antal AS Antal"" ""Antal"" int Sum Show CHR(13)+CHR(10)      tabelPosteringer.Pris Show CHR(13)+CHR(10)      tabelPosteringer.Rabat Show CHR(13)+CHR(10)      tabelPosteringer.Belob Sum ""Salgspris"" Show CHR(13)+CHR(10)      tabelPosteringer.Leveres Show CHR(13)+CHR(10)      tabelPosteringer.Valgt Between Bool Show CHR(13)+CHR(10)CHR(13)+CHR(10)','RAP_','Salgsrapporter',8);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Salg per sælger','REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES on CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)      TABLE LEFT JOIN tabelBruger ""tabelPosteringer.brugerID=tabelBruger.brugerID""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      GROUP BY ""tabelBruger.Navn""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelPosteringer.Dato Shortdate Between  CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelBruger.Navn Flex Excact ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.Antal) AS Antal"" Sum int ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob) AS Salg"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.KostIalt) AS Vareforbrug"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob+tabelPosteringer.KostIalt) AS DB"" Sum Double ShowCHR(13)+CHR(10)CHR(13)+CHR(10)','RAP_','Sælgerrapporter',9);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','AGENT SMS Salg','REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES offCHR(13)+CHR(10)      TEXT Before Salg ""Solgt den {date}""CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato >= ""{date} 00:00:00""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato <= ""{date} 23:59:59""CHR(13)+CHR(10)CHR(13)+CHR(10)      ""'''' AS Salg"" string ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Antal*-1) AS Antal"" int Show CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob*(1+(tabelPosteringer.Salgsmoms/100))) AS Belob"" Double Show CHR(13)+CHR(10)CHR(13)+CHR(10)CHR(13)+CHR(10)REPORTCHR(13)+CHR(10)      HEADLINES offCHR(13)+CHR(10)      TEXT Before Salg ""Bestilt""CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Bestilt >= ""{date} 00:00:00""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Bestilt <= ""{date} 23:59:59""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato <= ""01-01-2000""CHR(13)+CHR(10)CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Antal*-1) AS Antal"" int Show CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob) AS Belob"" Double Show CHR(13)+CHR(10)CHR(13)+CHR(10)CHR(13)+CHR(10)BLANKLINECHR(13)+CHR(10)CHR(13)+CHR(10)CHR(13)+CHR(10)REPORT CHR(13)+CHR(10)      HEADLINES offCHR(13)+CHR(10)      TEXT Before Salg ""Solgt i uge {week}""CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato >= ""{monday} 00:00:00""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato <= ""{sunday} 23:59:59""CHR(13)+CHR(10)CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Antal*-1) AS Antal"" int Show CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob*(1+(tabelPosteringer.Salgsmoms/100))) AS Belob"" Double Show CHR(13)+CHR(10)CHR(13)+CHR(10)CHR(13)+CHR(10)REPORT CHR(13)+CHR(10)      HEADLINES offCHR(13)+CHR(10)      TEXT Before Salg ""Sidste år""CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato >= ""{monday:-y1} 00:00:00""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato <= ""{sunday:-y1} 23:59:59""CHR(13)+CHR(10)CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Antal*-1) AS Antal"" int Show CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob*(1+(tabelPosteringer.Salgsmoms/100))) AS Belob"" Double Show CHR(13)+CHR(10)CHR(13)+CHR(10)BLANKLINECHR(13)+CHR(10)CHR(13)+CHR(10)CHR(13)+CHR(10)REPORT CHR(13)+CHR(10)      HEADLINES offCHR(13)+CHR(10)      TEXT Before Salg ""Solgt i {month}""CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato >= ""{date:=d1} 00:00:00""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato <= ""{date:=d31} 23:59:59""CHR(13)+CHR(10)CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Antal*-1) AS Antal"" int Show CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob*(1+(tabelPosteringer.Salgsmoms/100))) AS Belob"" Double Show CHR(13)+CHR(10)CHR(13)+CHR(10)CHR(13)+CHR(10)REPORT CHR(13)+CHR(10)      HEADLINES offCHR(13)+CHR(10)      TEXT Before Salg ""Sidste år""CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato >= ""{date:-y1=d1} 00:00:00""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato <= ""{date:-y1=d31} 23:59:59""CHR(13)+CHR(10)CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Antal*-1) AS Antal"" int Show CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob*(1+(tabelPosteringer.Salgsmoms/100))) AS Belob"" Double Show CHR(13)+CHR(10)CHR(13)+CHR(10)','RAP_','Agent',10);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','AGENT Webshop lager','REPORT _allusers_ CHR(13)+CHR(10)       HEADLINES offCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelVareCHR(13)+CHR(10)      TABLE INNER JOIN tabelLager ""tabelVare.vareID=tabelLager.vareID""CHR(13)+CHR(10)      TABLE INNER JOIN tabelVaregruppe ""tabelVare.gruppeID=tabelVaregruppe.gruppeID""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelVare.codeType = ""5000""CHR(13)+CHR(10)      LIMIT tabelLager.Disponibelt > ""0""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelVare.Varenummer Flex Show CHR(13)+CHR(10)      tabelVare.Kost Show CHR(13)+CHR(10)      tabelVare.Salgspris Show CHR(13)+CHR(10)      tabelLager.Disponibelt Show CHR(13)+CHR(10)CHR(13)+CHR(10)CHR(13)+CHR(10)','RAP_','Agent',11);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Salg for periode med lager','REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)      TABLE LEFT JOIN tabelLager ""tabelPosteringer.vareID=tabelLager.vareID""CHR(13)+CHR(10)      TABLE LEFT JOIN tabelVare ""tabelLager.vareID=tabelVare.vareID""CHR(13)+CHR(10)      TABLE LEFT JOIN tabelVaregruppe ""tabelVare.gruppeID=tabelVaregruppe.gruppeID""CHR(13)+CHR(10)      TABLE LEFT JOIN tabelKontakter ""tabelVare.kontaktID=tabelKontakter.kontaktID""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelPosteringer.Dato Between shortdate CHR(13)+CHR(10)      tabelVaregruppe.Gruppenavn Like CHR(13)+CHR(10)      tabelKontakter.Kontaktnavn Like CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelVare.Varenummer Excact Show CHR(13)+CHR(10)      tabelVare.Beskrivelse Like Flex Show CHR(13)+CHR(10)CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Antal) AS Antal"" int ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.KostIalt) AS Kost"" Double ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob) AS Salg"" Double ShowCHR(13)+CHR(10)CHR(13)+CHR(10)      tabelLager.Lager ShowCHR(13)+CHR(10)      tabelLager.Bestilt ShowCHR(13)+CHR(10)      tabelLager.Reserveret ShowCHR(13)+CHR(10)      tabelLager.Disponibelt ShowCHR(13)+CHR(10)','RAP_','Salgsrapporter',12);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Solgte varer fra leverandør','REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)      TABLE LEFT JOIN tabelVare"" tabelPosteringer.vareID=tabelVare.vareID""CHR(13)+CHR(10)      TABLE LEFT JOIN tabelKontakter"" tabelVare.kontaktID=tabelKontakter.kontaktID""CHR(13)+CHR(10)CHR(13)+CHR(10)      GROUP BY ""tabelKontakter.Kontaktnavn,tabelVare.Varenummer,tabelVare.Beskrivelse,tabelVare.Kost""CHR(13)+CHR(10)CHR(13)+CHR(10)      ORDER BY ""tabelVare.Varenummer""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0"" CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelPosteringer.Dato Between Shortdate CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelKontakter.Kontaktnavn Like ShowCHR(13)+CHR(10)      tabelVare.Varenummer Excact ShowCHR(13)+CHR(10)      tabelVare.Beskrivelse Flex Like ShowCHR(13)+CHR(10)      tabelVare.Kost ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.Antal) AS Antal"" Sum int ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob) AS Salg"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.KostIalt) AS Vareforbrug"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob+tabelPosteringer.KostIalt) AS DB"" Sum Double ShowCHR(13)+CHR(10)CHR(13)+CHR(10)','RAP_','Leverandør rapporter',13);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Sælges sammen med en vare','REPORT _allusers_  CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10)CHR(13)+CHR(10)---STARTSQL---CHR(13)+CHR(10)CHR(13)+CHR(10)SELECT tabelVare.Varenummer AS Vare1, tabelVare.Beskrivelse AS Beskrivelse1, C.Varenummer AS Vare2, C.Beskrivelse AS Beskrivelse2, A10 As Solgt, A11 AS SamSolgt, (A11*100)/A10 AS ProcentCHR(13)+CHR(10)FROMCHR(13)+CHR(10)(  CHR(13)+CHR(10)SELECT V10, V2, A10, SUM(A2) AS A11CHR(13)+CHR(10)FROMCHR(13)+CHR(10)(CHR(13)+CHR(10)SELECT tabelPosteringer.vareID AS V10, -1*SUM(tabelPosteringer.Antal) AS A10CHR(13)+CHR(10)FROM tabelPosteringer CHR(13)+CHR(10)WHERE CHR(13)+CHR(10)(tabelPosteringer.section=''{tabelPosteringer}'') ANDCHR(13)+CHR(10)(tabelPosteringer.postType=0) ANDCHR(13)+CHR(10)((tabelPosteringer.Dato>={sqldate_Dato=0}) AND (tabelPosteringer.Dato<={sqldate_Dato=1})) CHR(13)+CHR(10)GROUP BY tabelPosteringer.vareIDCHR(13)+CHR(10)) ACHR(13)+CHR(10)LEFT JOINCHR(13)+CHR(10)(CHR(13)+CHR(10)(CHR(13)+CHR(10)SELECT tabelPosteringer.Bilag AS B1, tabelPosteringer.vareID AS V1, -1*SUM(tabelPosteringer.Antal) AS A1CHR(13)+CHR(10)FROM tabelPosteringer CHR(13)+CHR(10)WHERE CHR(13)+CHR(10)(tabelPosteringer.section=''{tabelPosteringer}'') ANDCHR(13)+CHR(10)(tabelPosteringer.postType=0) ANDCHR(13)+CHR(10)((tabelPosteringer.Dato>={sqldate_Dato=0}) AND (tabelPosteringer.Dato<={sqldate_Dato=1})) CHR(13)+CHR(10)GROUP BY tabelPosteringer.Bilag, tabelPosteringer.vareIDCHR(13)+CHR(10)) BCHR(13)+CHR(10)INNER JOINCHR(13)+CHR(10)(CHR(13)+CHR(10)SELECT tabelPosteringer.Bilag AS B2, tabelPosteringer.vareID AS V2, -1*SUM(tabelPosteringer.Antal) AS A2CHR(13)+CHR(10)FROM tabelPosteringer CHR(13)+CHR(10)WHERE CHR(13)+CHR(10)(tabelPosteringer.section=''{tabelPosteringer}'') ANDCHR(13)+CHR(10)(tabelPosteringer.postType=0) ANDCHR(13)+CHR(10)((tabelPosteringer.Dato>={sqldate_Dato=0}) AND (tabelPosteringer.Dato<={sqldate_Dato=1})) CHR(13)+CHR(10)GROUP BY tabelPosteringer.Bilag, tabelPosteringer.vareIDCHR(13)+CHR(10)) CCHR(13)+CHR(10)ON B.B1=C.B2 AND B.V1<>C.V2CHR(13)+CHR(10))CHR(13)+CHR(10)ON A.V10=B.V1 CHR(13)+CHR(10)GROUP BY V10, V2, A10CHR(13)+CHR(10)HAVING A10>10 AND SUM(A2)>4 AND (SUM(A2)*100)/A10>50CHR(13)+CHR(10)) DCHR(13)+CHR(10)INNER JOIN tabelVare ON D.V10=tabelVare.vareIDCHR(13)+CHR(10)INNER JOIN tabelVare C ON D.V2=C.vareIDCHR(13)+CHR(10)order by tabelVare.VarenummerCHR(13)+CHR(10)CHR(13)+CHR(10)--ENDSQL--CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelPosteringer.Dato Between ShortDateCHR(13)+CHR(10)CHR(13)+CHR(10)      ""Vare1"" String Show CHR(13)+CHR(10)      ""Beskrivelse1"" String Show CHR(13)+CHR(10)      ""Vare2"" String Show CHR(13)+CHR(10)      ""Beskrivelse2"" String Show CHR(13)+CHR(10)      ""Solgt"" Int ShowCHR(13)+CHR(10)      ""Samsolgt"" Int ShowCHR(13)+CHR(10)      ""Procent"" Double ShowCHR(13)+CHR(10)CHR(13)+CHR(10)','RAP_','Salgsrapporter',14);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Liste med leverandører og kunder','REPORT  _allusers_ CHR(13)+CHR(10)      HEADLINES on  CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelKontakterCHR(13)+CHR(10)CHR(13)+CHR(10)      tabelKontakter.Kontaktnavn Show Like  CHR(13)+CHR(10)      tabelKontakter.Navn Show Flex  Like  CHR(13)+CHR(10)      tabelKontakter.Telefon Show Like  CHR(13)+CHR(10)      tabelKontakter.Reference Show Like  CHR(13)+CHR(10)      tabelKontakter.EAN Show CHR(13)+CHR(10)      tabelKontakter.Mobil Show Like  CHR(13)+CHR(10)      tabelKontakter.Mail ShowCHR(13)+CHR(10)      tabelKontakter.Rabat ShowCHR(13)+CHR(10)      tabelKontakter.Leverandor Show Excact  BoolCHR(13)+CHR(10)      tabelKontakter.VAT ""Uden moms"" Show BoolCHR(13)+CHR(10)CHR(13)+CHR(10)','RAP_','Leverandør rapporter',15);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Alle transaktioner på varer','REPORT  _allusers_ CHR(13)+CHR(10)      HEADLINES on CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)      TABLE LEFT JOIN tabelVare ""tabelPosteringer.vareID=tabelVare.vareID""CHR(13)+CHR(10)      TABLE LEFT JOIN tabelVaregruppe ""tabelVare.gruppeID=tabelVaregruppe.gruppeID""CHR(13)+CHR(10)      TABLE LEFT JOIN tabelKontakter ""tabelVare.kontaktID=tabelKontakter.kontaktID""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelPosteringer.postID ShowCHR(13)+CHR(10)      tabelPosteringer.Dato Show Between  LongdateCHR(13)+CHR(10)      tabelPosteringer.Bestilt Show Between  Longdate CHR(13)+CHR(10)      tabelPosteringer.Leveres Show Between  Longdate CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelVare.Varenummer Show Like  CHR(13)+CHR(10)      tabelPosteringer.Beskrivelse Show Like  FlexCHR(13)+CHR(10)      tabelVaregruppe.Gruppenavn Show Like  CHR(13)+CHR(10)      tabelVaregruppe.Afdeling Show Between  CHR(13)+CHR(10)      tabelKontakter.Kontaktnavn Show Like  CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelPosteringer.Bilag Show Between  CHR(13)+CHR(10)      tabelPosteringer.ForudBilag Show Between  CHR(13)+CHR(10)      tabelPosteringer.Antal ShowCHR(13)+CHR(10)      tabelPosteringer.Pris ShowCHR(13)+CHR(10)      tabelPosteringer.Rabat ShowCHR(13)+CHR(10)      tabelPosteringer.Belob ShowCHR(13)+CHR(10)      tabelPosteringer.Salgsmoms ShowCHR(13)+CHR(10)      tabelPosteringer.KostIalt ShowCHR(13)+CHR(10)      tabelPosteringer.Forud ShowCHR(13)+CHR(10)','RAP_','Varerapporter',16);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Varens salgstrend 3 måneder','REPORT _allusers_  CHR(13)+CHR(10)CHR(13)+CHR(10)---STARTSQL---CHR(13)+CHR(10)CHR(13)+CHR(10)SELECT tabelVare.Varenummer, tabelVare.Beskrivelse,CHR(13)+CHR(10)-1*SUM(CASE WHEN Dato>={sqldate:-m3=d1} AND Dato<={sqldate:-m3=d31} THEN tabelPosteringer.Antal ELSE 0 END) AS {month:-m3=d1},CHR(13)+CHR(10)-1*SUM(CASE WHEN Dato>={sqldate:-m2=d1} AND Dato<={sqldate:-m2=d31} THEN tabelPosteringer.Antal ELSE 0 END) AS {month:-m2=d1},CHR(13)+CHR(10)-1*SUM(CASE WHEN Dato>={sqldate:-m1=d1} AND Dato<={sqldate:-m1=d31} THEN tabelPosteringer.Antal ELSE 0 END) AS {month:-m1=d1}CHR(13)+CHR(10)FROM tabelPosteringerCHR(13)+CHR(10)INNER JOIN tabelVareCHR(13)+CHR(10)ON tabelPosteringer.vareID=tabelVare.vareID AND tabelPosteringer.section=''{tabelPosteringer}'' AND tabelVare.section=''{tabelVare}''CHR(13)+CHR(10)WHERE tabelPosteringer.postType=0 AND tabelPosteringer.Dato>={sqldate:-m3=d1} AND tabelPosteringer.Dato<={sqldate:-m1=d31}CHR(13)+CHR(10)GROUP BY tabelVare.Varenummer, tabelVare.BeskrivelseCHR(13)+CHR(10)HAVING CHR(13)+CHR(10)-1*SUM(CASE WHEN Dato>={sqldate:-m1=d1} AND Dato<={sqldate:-m1=d31} THEN tabelPosteringer.Antal ELSE 0 END) > -1*SUM(CASE WHEN Dato>={sqldate:-m2=d1} AND Dato<={sqldate:-m2=d31} THEN tabelPosteringer.Antal ELSE 0 END) ANDCHR(13)+CHR(10)-1*SUM(CASE WHEN Dato>={sqldate:-m2=d1} AND Dato<={sqldate:-m2=d31} THEN tabelPosteringer.Antal ELSE 0 END) > -1*SUM(CASE WHEN Dato>={sqldate:-m3=d1} AND Dato<={sqldate:-m3=d31} THEN tabelPosteringer.Antal ELSE 0 END) CHR(13)+CHR(10)ORDER BY -1*SUM(CASE WHEN Dato>={sqldate:-m1=d1} AND Dato<={sqldate:-m1=d31} THEN tabelPosteringer.Antal ELSE 0 END) DESCCHR(13)+CHR(10)CHR(13)+CHR(10)---ENDSQL---CHR(13)+CHR(10)CHR(13)+CHR(10)tabelVare.Varenummer Show LikeCHR(13)+CHR(10)tabelVare.Beskrivelse Show LikeCHR(13)+CHR(10)""{month:-m3=d1}"" Int ShowCHR(13)+CHR(10)""{month:-m2=d1}"" Int ShowCHR(13)+CHR(10)""{month:-m1=d1}"" Int ShowCHR(13)+CHR(10)','RAP_','Salgsrapporter',17);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','WIDGET Salg','REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES offCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato >= ""{date} 00:00:00""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato <= ""{date} 23:59:59""CHR(13)+CHR(10)CHR(13)+CHR(10)      ""''Antal vare'' AS A"" Show StringCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Antal*-1) AS B"" int Show CHR(13)+CHR(10)CHR(13)+CHR(10)REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES offCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato >= ""{date} 00:00:00""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato <= ""{date} 23:59:59""CHR(13)+CHR(10)CHR(13)+CHR(10)      ""''Solgt incl. moms'' AS A"" Show String CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob*(1+(tabelPosteringer.Salgsmoms/100))) AS B"" Show DoubleCHR(13)+CHR(10)CHR(13)+CHR(10)CHR(13)+CHR(10)REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES offCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Bestilt >= ""{date} 00:00:00""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Bestilt <= ""{date} 23:59:59""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato <= ""01-01-2000""CHR(13)+CHR(10)CHR(13)+CHR(10)      ""''Bestillinger incl. moms'' AS A"" Show String CHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob*(1+(tabelPosteringer.Salgsmoms/100))) AS B"" Show DoubleCHR(13)+CHR(10)CHR(13)+CHR(10)CHR(13)+CHR(10)CHR(13)+CHR(10)','RAP_','Widget',18);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','WIDGET Personale','REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES offCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)      TABLE LEFT JOIN tabelBruger ""tabelPosteringer.brugerID=tabelBruger.brugerID""CHR(13)+CHR(10)CHR(13)+CHR(10)      ROWS ""3"" CHR(13)+CHR(10)      ORDER BY ""SUM(tabelPosteringer.Belob*(1+(tabelPosteringer.Salgsmoms/100))) DESC""CHR(13)+CHR(10)      GROUP BY ""tabelBruger.Navn"" CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato >= ""{date} 00:00:00""CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato <= ""{date} 23:59:59""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelBruger.Navn ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob*(1+(tabelPosteringer.Salgsmoms/100))) AS B"" Show DoubleCHR(13)+CHR(10)','RAP_','Widget',19);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Bestillinger per sælger','REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES on CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)      TABLE LEFT JOIN tabelBruger ""tabelPosteringer.brugerID=tabelBruger.brugerID""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      LIMIT tabelPosteringer.ForudBilag > ""0"" CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato < ""01-01-2000"" CHR(13)+CHR(10)CHR(13)+CHR(10)      GROUP BY ""tabelBruger.brugerID, tabelBruger.Navn""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelPosteringer.Bestilt Shortdate Between  CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelBruger.brugerID Load CHR(13)+CHR(10)      tabelBruger.Navn Flex ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.Antal) AS Antal"" Sum int ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob) AS Bestilling"" Double Show CHR(13)+CHR(10)      ""SUM(0) AS Udleveret"" Double ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.KostIalt) AS Vareforbrug"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob+tabelPosteringer.KostIalt) AS DB"" Sum Double ShowCHR(13)+CHR(10)CHR(13)+CHR(10)REPORT  brugerID brugerID _allusers_ CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)      TABLE LEFT JOIN tabelBruger ""tabelPosteringer.brugerID=tabelBruger.brugerID""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0""CHR(13)+CHR(10)      LIMIT tabelPosteringer.ForudBilag > ""0"" CHR(13)+CHR(10)      LIMIT tabelPosteringer.Dato > ""01-01-2000"" CHR(13)+CHR(10)      LIMIT field tabelPosteringer.Bestilt >= ""{sqldate_Bestilt=0}""CHR(13)+CHR(10)      LIMIT field tabelPosteringer.Bestilt <= ""{sqldate_Bestilt=1}""CHR(13)+CHR(10)CHR(13)+CHR(10)      GROUP BY ""tabelBruger.brugerID, tabelBruger.Navn""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelBruger.brugerID Load CHR(13)+CHR(10)      tabelBruger.Navn ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.Antal) AS Antal"" Sum int ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob*(1+(tabelPosteringer.Salgsmoms/100))) AS Udleveret"" Double Show CHR(13)+CHR(10)      ""SUM(-tabelPosteringer.KostIalt) AS Vareforbrug"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob+tabelPosteringer.KostIalt) AS DB"" Sum Double ShowCHR(13)+CHR(10)','RAP_','Sælgerrapporter',20);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Ekspeditioner per dag','REPORT _allusers_  CHR(13)+CHR(10)      HEADLINES on CHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelKassesalgCHR(13)+CHR(10)CHR(13)+CHR(10)      ORDER BY  ""CONVERT(date, tabelKassesalg.Dato)""CHR(13)+CHR(10)      GROUP BY ""CONVERT(date, tabelKassesalg.Dato)""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIKE tabelKassesalg.BonType = ""0""CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelKassesalg.Dato Between Shortdate     CHR(13)+CHR(10)CHR(13)+CHR(10)      ""CONVERT(date, tabelKassesalg.Dato) AS Dato"" Show ShortDate CHR(13)+CHR(10)      ""SUM(1) AS Antal"" int ShowCHR(13)+CHR(10)','RAP_','Salgsrapporter',21);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Solgt til kunder','REPORT _allusers_ CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelPosteringerCHR(13)+CHR(10)      TABLE LEFT JOIN tabelVare"" tabelPosteringer.vareID=tabelVare.vareID""CHR(13)+CHR(10)      TABLE INNER JOIN tabelKontakter"" tabelPosteringer.kontaktID=tabelKontakter.kontaktID""CHR(13)+CHR(10)CHR(13)+CHR(10)      GROUP BY ""tabelKontakter.Kontaktnavn,tabelVare.Varenummer,tabelPosteringer.Beskrivelse""CHR(13)+CHR(10)CHR(13)+CHR(10)      ORDER BY ""tabelVare.Varenummer""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelPosteringer.postType = ""0"" CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelPosteringer.Dato Between Shortdate CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelKontakter.Kontaktnavn Like ShowCHR(13)+CHR(10)      tabelVare.Varenummer Excact ShowCHR(13)+CHR(10)      tabelPosteringer.Beskrivelse Flex Like ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.Antal) AS Antal"" Sum int ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob) AS Salg"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(-tabelPosteringer.KostIalt) AS Vareforbrug"" Sum Double ShowCHR(13)+CHR(10)      ""SUM(tabelPosteringer.Belob+tabelPosteringer.KostIalt) AS DB"" Sum Double ShowCHR(13)+CHR(10)','RAP_','Salgsrapporter',22);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Gavekort og tilgodebeviser per en dato','REPORT _allusers_  CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10)CHR(13)+CHR(10)      TABLE tabelBeviserCHR(13)+CHR(10)CHR(13)+CHR(10)      ORDER BY ""tabelBeviser.BevisType""CHR(13)+CHR(10)      ORDER BY ""tabelBeviser.BevisNr""CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelBeviser.BevisType = ""1""  tabelBeviser.BevisType = ""3"" CHR(13)+CHR(10)CHR(13)+CHR(10)      LIMIT tabelBeviser.Dato < ""{date_Ultimo=0} 23:59:59"" CHR(13)+CHR(10)      LIMIT tabelBeviser.DatoLukket > ""{date_Ultimo=0} 23:59:59""  tabelBeviser.DatoLukket < ""{date_Ultimo=0:-y25} 23:59:59"" CHR(13)+CHR(10)CHR(13)+CHR(10)      Ultimo ""Ultimo dato"" Excact  Ignore Shortdate  CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelBeviser.BevisType Subtotal ""1:TILG 3:GAVE"" Show CHR(13)+CHR(10)      tabelBeviser.Dato ""Dato"" Show CHR(13)+CHR(10)      tabelBeviser.Bilag ""Bilag"" Show CHR(13)+CHR(10)      tabelBeviser.BevisNr ""Bevisnummer"" Show CHR(13)+CHR(10)      tabelBeviser.DatoLukket ""Dato lukket"" Show CHR(13)+CHR(10)      tabelBeviser.BilagLukket ""Bilag lukket"" Show CHR(13)+CHR(10)      tabelBeviser.Belob Sum  ""Beløb"" Show CHR(13)+CHR(10)','RAP_','Finansrapporter',23);
                        INSERT INTO tabelRapport (section,Name,Data,Owner,Rapport,codeType) VALUES ('RAP_','Saldobalance','REPORT  _allusers_ CHR(13)+CHR(10)      HEADLINES onCHR(13)+CHR(10)      CHR(13)+CHR(10)      TABLE tabelKontoplanCHR(13)+CHR(10)      TABLE INNER JOIN tabelFinans ""tabelKontoplan.kontoID=tabelFinans.kontoID""CHR(13)+CHR(10)      TABLE INNER JOIN tabelLogin ""tabelFinans.loginID=tabelLogin.loginID""CHR(13)+CHR(10)CHR(13)+CHR(10)      ORDER BY ""tabelKontoplan.Kontonummer"" CHR(13)+CHR(10)      GROUP BY ""tabelKontoplan.Kontonummer, tabelKontoplan.Beskrivelse, tabelKontoplan.Gruppe"" CHR(13)+CHR(10)CHR(13)+CHR(10)      tabelFinans.Dato Between ShortdateCHR(13)+CHR(10)      tabelLogin.Username ""Kasse"" LikeCHR(13)+CHR(10)      tabelFinans.Afdeling BetweenCHR(13)+CHR(10)      tabelFinans.Bilag BetweenCHR(13)+CHR(10)      tabelKontoplan.Gruppe Load SubtotalCHR(13)+CHR(10)CHR(13)+CHR(10)      tabelKontoplan.Kontonummer ShowCHR(13)+CHR(10)      tabelKontoplan.Beskrivelse Show FlexCHR(13)+CHR(10)      ""SUM(tabelFinans.Belob) AS Belob"" Show Double Sum  CHR(13)+CHR(10)      ""SUM(tabelFinans.Moms) AS Moms"" Show Double Sum  ','RAP_','Finansrapporter',24);

                        INSERT INTO tabelNumbers (section, Bilag, InterneBilag, Gavekort, Tilgode, Lock) VALUES ('DAT', 1000000, 1, 100000, 500000, 0);
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Version', '2');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Bank', 'INTERNATIONAL');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Bank1', 'DANKORT');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Bank2', '');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Bank3', '');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Bankkonto', '15');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Bankkonto1', '11');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Bankkonto2', '11');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Bankkonto3', '11');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'BankTerminal1', 'DANKORT,DANKORT (mobil)');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'BankTerminal2', '');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'BankTerminal3', '');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Forudbetalingkonto', '6');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Gavekortkonto', '4');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Tilgodebeviskonto', '7');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Butikskonto', '8');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Andenkonto', '9');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Diffkonto', '2');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Gebyrkonto', '19');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'GebyrkontoUMoms', '20');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Udlaegskonto', '22');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Pengeskabkonto', '23');
                        INSERT INTO tabelData (section, Selection, Name, Data) VALUES ('DAT', 0, 'Payment', 'Kontant@10|Betalingskort@12|Mobilbetaling@21|Faktura@16');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '1000', 'Salg', 13, 25, 'Drift');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '1010', 'Kassedifference', 13, 25, 'Drift');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '2000', 'Vareforbrug', 0, 0, 'Drift');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5110', 'Gavekort', 13, 25, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5530', 'Vareafgang', 0, 0, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5100', 'Forudbetaling', 0, 0, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5120', 'Tilgodebeviser', 13, 25, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5130', 'Andre butikker', 0, 0, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5140', 'Andre beviser', 0, 0, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5600', 'Kasse 1', 0, 0, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5610', 'Bank', 0, 0, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5620', 'Samlekonto terminal 1', 0, 0, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '6500', 'Salgsmoms', 0, 0, 'Passiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '6510', 'Købsmoms', 0, 0, 'Passiver');  
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5630', 'Samlekonto Nets', 0, 0, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5640', 'Debitorkonto', 0, 0, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5510', 'Varetilgang', 14, 25, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5520', 'Varetilgang u/moms', 0, 0, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '3000', 'Gebyr og fragt', 14, 25, 'Drift');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '3010', 'Gebyr og fragt u/moms', 0, 0, 'Drift');    
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5650', 'Mobilbetaling', 0, 0, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5660', 'Udlægskonto', 0, 0, 'Aktiver');
                        INSERT INTO tabelKontoplan (section, Kontonummer, Beskrivelse, Momskonto, Moms, Gruppe) VALUES ('DAT', '5605', 'Pengeskab', 0, 0, 'Aktiver');
                        ";
            // Only the direct-SQL buffer of this StorageTable is used below. The text added to it
            // names its own target tables, so the table name given to the constructor does not
            // appear in any of the statements sent.
            StorageTable ST = new StorageTable("tabelData");
            // The buffer is cleared before anything is added, so the batch sent below holds just
            // the seed script and the login row that this call adds.
            ST.SQLDirectClear();
            // Spaces are removed and the result is upper-cased before the length test. For
            // example, " a b c " and "abc" both become "ABC" and pass, while "ab" becomes "AB" and
            // fails. The normalized code is the value that reaches every row.
            section = section.Replace(" ", "");
            section = section.ToUpper();
            // The login row is built here but is only sent if both checks below pass. Single
            // quotes are doubled so a quote stays inside its SQL literal: ab'c becomes ab''c. The
            // row's section column is the literal 'DAT', while sectionMain and sectionRest get the
            // new code. Because this text is added after the 'DAT' replacement has been applied to
            // the seed script only, that literal is sent unchanged.
            string ShortSQL = $"INSERT INTO tabelLogin(section, Username, Pwd, sectionMain, sectionRest) VALUES('DAT', '{Bruger?.Replace("'", "''")}', '{Kode?.Replace("'", "''")}', '{section?.Replace("'", "''")}', '{section?.Replace("'", "''")}');";
            // After normalizing, exactly three characters is the only accepted length. Returning
            // here happens before anything is added to the buffer, so the database is not touched.
            if (section.Length != 3)
            {
                subformSvarBoks.Svar(F, "FEJL: En sektion er på 3 bogstaver uden mellemrum");
                return;
            }
            // Only an exact empty string is rejected. A user name or password made of spaces
            // passes this test, because neither value is trimmed the way the section code is.
            if (Bruger == "" || Kode == "")
            {
                subformSvarBoks.Svar(F, "FEJL: En bruger og kodeord skal have indhold");
                return;
            }
            // Every quoted 'DAT' is swapped for the section code, with quotes doubled. The report
            // rows use 'RAP_' as their section, so they are not matched and keep that value. The
            // account references in the script equal the order of the tabelKontoplan inserts at
            // its end. Gavekortkonto '4' is the 4th insert, Gavekort. Kontant@10 is Kasse 1.
            // Momskonto 13 is Salgsmoms. The product group's Salgskonto 1 is Salg. These values
            // therefore match kontoID only when these rows are the first ones that
            // tabelKontoplan's IDENTITY(1,1) column numbers.
            ST.SQLDirectAdd(SQL.Replace("'DAT'", "'" + section.Replace("'", "''") + "'"));
            // The login row is added after the seed rows, so both go out in one batch with the
            // single SQLDirectExecute below.
            ST.SQLDirectAdd(ShortSQL);
            // A false return is the only failure signal checked here. The error text is then taken
            // from modStorageDriver.ErrorMSG rather than returned by the call.
            if (!ST.SQLDirectExecute())
            {
                // Shows at most the first 50 characters of the driver error. Math.Min keeps
                // Substring inside the string: a 30-character message is shown whole, and a
                // 200-character one is cut to 50.
                subformSvarBoks.Svar(F, "FEJL: kunne oprette standard poster: " + modStorageDriver.ErrorMSG.Substring(0, Math.Min(modStorageDriver.ErrorMSG.Length, 50)));
                return;
            }
            // Reached only when both checks passed and the combined batch executed without a false
            // result.
            subformSvarBoks.Svar(F, "Oprettelse standard poster er udført");
        }


        /// <summary>
        /// Creates every table the other methods use, then the indexes on them, in one batch. On a
        /// false result it shows the first 50 characters of the driver error. Otherwise it shows a
        /// confirmation. Nothing here checks whether a table already exists before creating it.
        /// </summary>
        public static void SQL_Create(Form F)
        {
            // Each table has a section varchar(50) column and an int IDENTITY(1,1) primary key.
            // Every other column is NOT NULL with a default, so an INSERT may list only some
            // columns, as the seed script in SQL_Insert does. IDENTITY numbering is per table, not
            // per section, so rows of all sections share one sequence. Reference columns such as
            // tabelVare.gruppeID and kontaktID are plain ints defaulting to 0 with no declared
            // foreign key. float(53) is SQL Server's double-precision type.
            string SQLTabel = @"CREATE TABLE tabelVare (
                        section varchar(50) NOT NULL default '', 
                        vareID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Varenummer varchar(255) NOT NULL default '', 
                        codeType int NOT NULL default 0,
                        Code varchar(255) NOT NULL default '', 
                        Beskrivelse varchar(255) NOT NULL default '',
                        Placering varchar(255) NOT NULL default '',
                        Kost float(53) NOT NULL default '0',
                        Salgspris float(53) NOT NULL default '0',
                        Rabat float(53) NOT NULL default '0',
                        Tilbud float(53) NOT NULL default '0',
                        TilbudFra datetime NOT NULL default '1969-01-01',
                        TilbudTil datetime NOT NULL default '1969-01-01',
                        gruppeID int NOT NULL default 0,
                        kontaktID int NOT NULL default 0,
                        LevVarenummer varchar(255) NOT NULL default ''
                    ); 


                    CREATE TABLE tabelKontakter (
                        section varchar(50) NOT NULL default '', 
                        kontaktID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Kontaktnavn varchar(255) NOT NULL default '', 
                        Leverandor int NOT NULL default 0,
                        VAT int NOT NULL default 0,
                        Navn varchar(1000) NOT NULL default '', 
                        Telefon varchar(255) NOT NULL default '', 
                        Reference varchar(255) NOT NULL default '',
                        EAN varchar(255) NOT NULL default '', 
                        Mobil varchar(255) NOT NULL default '', 
                        Mail varchar(255) NOT NULL default '', 
                        Rabat float(53) NOT NULL default '0',
                        Notat varchar(7000) NOT NULL default ''
                    ); 


                    CREATE TABLE tabelVaregruppe (
                        section varchar(50) NOT NULL default '', 
                        gruppeID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Gruppenavn varchar(255) NOT NULL default '',
                        Afdeling int NOT NULL default 0,
                        Salgskonto int NOT NULL default 0,
                        Vareforbrugskonto int NOT NULL default 0,
                        Vareafgangskonto int NOT NULL default 0,
                        Varetilgangskonto int NOT NULL default 0,
                        VaretilgangskontoUmoms int NOT NULL default 0,
                        DebitorKonto int NOT NULL default 0,
                        Gruppe varchar(255) NOT NULL default ''
                    ); 


                    CREATE TABLE tabelBruger (
                        section varchar(50) NOT NULL default '', 
                        brugerID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Bruger varchar(50) NOT NULL default '',
                        Navn varchar(255) NOT NULL default '',
                        Prima int NOT NULL default 0,
                        Admin int NOT NULL default 0,
                        Kode varchar(255) NOT NULL default '',
                        Options int NOT NULL default 0
                    ); 

                    CREATE TABLE tabelBeskeder (
                        section varchar(50) NOT NULL default '', 
                        beskederID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        brugerID int NOT NULL default 0,
                        nybrugerID int NOT NULL default 0,
                        Dato datetime NOT NULL default '1969-01-01',
                        Status int NOT NULL default 0,
                        Overskrift varchar(1000) NOT NULL default '',
                        Notat varchar(7000) NOT NULL default '',
                        Info varchar(50) NOT NULL default '',
                        Options int NOT NULL default 0
                    ); 

                    CREATE TABLE tabelPOS (
                        section varchar(50) NOT NULL default '', 
                        posID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        brugerID int NOT NULL default 0,
                        vareID int NOT NULL default 0,
                        Varenummer varchar(255) NOT NULL default '', 
                        Beskrivelse varchar(255) NOT NULL default '',
                        startSalgspris float(53) NOT NULL default '0',
                        startRabat float(53) NOT NULL default '0',
                        Antal int NOT NULL default 0,
                        Salgspris float(53) NOT NULL default '0',
                        Rabat float(53) NOT NULL default '0',
                        Belob float(53) NOT NULL default '0',
                        Kost float(53) NOT NULL default '0',
                        Valgt int NOT NULL default 0,
                        LevDato datetime NOT NULL default '1969-01-01',
                        Forud float(53) NOT NULL default '0',
                        Salgsmoms float(53) NOT NULL default '0',
                        gruppeID int NOT NULL default 0,
                        kontaktID int NOT NULL default 0,
                        Afdeling int NOT NULL default 0,
                        postID int NOT NULL default 0,
                        LineType int NOT NULL default 0,
                        codeType int NOT NULL default 0,
                        Code varchar(255) NOT NULL default ''
                    ); 

                    CREATE TABLE tabelNumbers (
                        section varchar(50) NOT NULL default '', 
                        numberID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Bilag int NOT NULL default 1,
                        InterneBilag int NOT NULL default 1,
                        Gavekort int NOT NULL default 1,
                        Tilgode int NOT NULL default 1,
                        Lock int NOT NULL default 0
                    ); 

                    CREATE TABLE tabelLog (
                        section varchar(50) NOT NULL default '', 
                        logID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Dato datetime NOT NULL default '1969-01-01',
                        Beskrivelse varchar(255) NOT NULL default ''
                    ); 

                    CREATE TABLE tabelLogin (
                        section varchar(50) NOT NULL default '', 
                        sectionMain varchar(50) NOT NULL default '', 
                        sectionRest varchar(50) NOT NULL default '', 
                        loginID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Username varchar(255) NOT NULL default '',
                        Pwd varchar(255) NOT NULL default '',
                        Kommando varchar(50) NOT NULL default ''
                    ); 

                    CREATE TABLE tabelKampagne (
                        section varchar(50) NOT NULL default '', 
                        kampagneID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Kampagne varchar(255) NOT NULL default '', 
                        TilbudFra datetime NOT NULL default '1969-01-01',
                        TilbudTil datetime NOT NULL default '2099-01-01',
                        VisualCode varchar(255) NOT NULL default '', 
                        Beskrivelse varchar(255) NOT NULL default '',
                        Code varchar(255) NOT NULL default '', 
                        Salgspris float(53) NOT NULL default '0',
                        Rabat float(53) NOT NULL default '0',
                        PriceGroup int NOT NULL default 0,
                        Global varchar(50) NOT NULL default '', 
                        Antal int NOT NULL default 1
                    ); 


                    CREATE TABLE tabelBeviser (
                        section varchar(50) NOT NULL default '', 
                        beviserID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        BevisType int NOT NULL default 0,
                        BevisNr varchar(255) NOT NULL default '', 
                        Belob float(53) NOT NULL default '0',
                        Dato datetime NOT NULL default '1969-01-01',
                        Bilag int NOT NULL default 0,
                        loginID int NOT NULL default 0,
                        DatoLukket datetime NOT NULL default '1969-01-01',
                        BilagLukket int NOT NULL default 0,
                        loginIDLukket int NOT NULL default 0,
                        Afdeling int NOT NULL default 0
                    ); 


                    CREATE TABLE tabelPosteringer (
                        section varchar(50) NOT NULL default '', 
                        postID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Dato datetime NOT NULL default '1969-01-01',
                        Bestilt datetime NOT NULL default '1969-01-01',
                        Leveres datetime NOT NULL default '1969-01-01',
                        Forventet datetime NOT NULL default '1969-01-01',
                        Meddelt datetime NOT NULL default '1969-01-01',
                        postType int NOT NULL default 0,          
                        Bilag int NOT NULL default 0,
                        ForudBilag int NOT NULL default 0,
                        vareID int NOT NULL default 0,
                        Beskrivelse varchar(255) NOT NULL default '',
                        kontaktID int NOT NULL default 0,
                        loginID int NOT NULL default 0,
                        brugerID int NOT NULL default 0,
                        Antal int NOT NULL default 0,
                        Pris float(53) NOT NULL default '0',
                        Rabat float(53) NOT NULL default '0',
                        Belob float(53) NOT NULL default '0',
                        Salgsmoms float(53) NOT NULL default '0',
                        Afdeling int NOT NULL default 0,
                        KostIalt float(53) NOT NULL default '0',
                        Forud float(53) NOT NULL default '0',

                        Valgt int NOT NULL default 0
                    ); 

                    CREATE TABLE tabelFinans(
                        section varchar(50) NOT NULL default '', 
                        finansID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        loginID int NOT NULL default 0,
                        postType int NOT NULL default 0,          
                        Dato datetime NOT NULL default '1969-01-01',
                        kontoID int NOT NULL default 0,
                        Afdeling int NOT NULL default 0,
                        Beskrivelse varchar(255) NOT NULL default '',
                        Bilag int NOT NULL default 0,
                        Belob float(53) NOT NULL default '0',
                        Moms float(53) NOT NULL default '0',
                        MomsKonto int NOT NULL default 0
                    ); 


                    CREATE TABLE tabelKassesalg(
                        section varchar(50) NOT NULL default '', 
                        kassesalgID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        loginID int NOT NULL default 0,
                        brugerID int NOT NULL default 0,
                        kontaktID int NOT NULL default 0,
                        Dato datetime NOT NULL default '1969-01-01',
                        Bilag int NOT NULL default 0,
                        Belob float(53) NOT NULL default '0',
                        Betaling float(53) NOT NULL default '0',
                        BonType int NOT NULL default 0,
                        Bon varchar(7000) NOT NULL default '0'
                    ); 


                    CREATE TABLE tabelReklamation(
                        section varchar(50) NOT NULL default '', 
                        reklamationID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Status int NOT NULL default 0,
                        brugerID int NOT NULL default 0,
                        Navn varchar(255) NOT NULL default 0,
                        kontaktID int NOT NULL default 0,
                        Bilag int NOT NULL default 0,
                        Dato datetime NOT NULL default '1969-01-01',
                        Overskrift varchar(255) NOT NULL default 0,
                        Beskrivelse varchar(7000) NOT NULL default 0,
                        Notat varchar(7000) NOT NULL default 0
                    );

                    CREATE TABLE tabelKontoplan(
                        section varchar(50) NOT NULL default '', 
                        kontoID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Kontonummer varchar(255) NOT NULL default '',
                        Beskrivelse varchar(255) NOT NULL default '',
                        Gruppe varchar(255) NOT NULL default '',
                        Momskonto int NOT NULL default 0,
                        Moms float(53) NOT NULL default '0'
                    );

                    CREATE TABLE tabelData (
                        section varchar(50) NOT NULL default '', 
                        dataID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Selection int NOT NULL default 0,
                        Name varchar(255) NOT NULL default '',
                        Data varchar(1024) NOT NULL default ''
                    ); 

                    CREATE TABLE tabelIndkob (
                        section varchar(50) NOT NULL default '', 
                        indkobID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Nummer varchar(255) NOT NULL default '', 
                        Beskrivelse varchar(255) NOT NULL default '',
                        InternalNum int NOT NULL default 0,
                        Fragt float(53) NOT NULL default '0'
                    );

                    CREATE TABLE tabelLager (
                        section varchar(50) NOT NULL default '', 
                        lagerID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        vareID int NOT NULL default 0,
                        Varenummer varchar(255) NOT NULL default '', 
                        Beskrivelse varchar(255) NOT NULL default '',
                        Lager int NOT NULL default 0,
                        Bestilt int NOT NULL default 0,
                        Reserveret int NOT NULL default 0,
                        Disponibelt int NOT NULL default 0
                    ); 

                    CREATE TABLE tabelOptael (
                        section varchar(50) NOT NULL default '', 
                        taelID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        Kladde varchar(255) NOT NULL default '', 
                        Lokation varchar(255) NOT NULL default '', 
                        vareID int NOT NULL default 0,
                        Varenummer varchar(255) NOT NULL default '',
                        Beskrivelse varchar(255) NOT NULL default '',
                        Placering varchar(255) NOT NULL default '',
                        Forventet int NOT NULL default 0,
                        Talt int NOT NULL default 0,
                        Difference int NOT NULL default 0,
                        Kost float(53) NOT NULL default '0',
                        Belob float(53) NOT NULL default '0',
                        Afdeling int NOT NULL default 0,
                        gruppeID int NOT NULL default 0
                    ); 

                    CREATE TABLE tabelRapport (
                        section varchar(50) NOT NULL default '', 
                        rapportID int NOT NULL PRIMARY KEY IDENTITY(1,1), 
                        codeType int NOT NULL default 0,
                        Owner varchar(50) NOT NULL default '',
                        Rapport varchar(255) NOT NULL default '',
                        Name varchar(255) NOT NULL default '',
                        Data varchar(7000) NOT NULL default ''
                    ); ";
            // Every index leads with section, so queries that filter on one section can use them.
            // For example, PosteringBilag_Idx (section, Bilag) covers looking up one voucher
            // number inside a section. tabelPosteringer is indexed by both (section, vareID,
            // kontaktID) and (section, kontaktID, vareID), so either column can follow the section
            // filter. PosteringVare_Idx also carries Belob, KostIalt and Antal, the columns the
            // sales reports sum per item.
            string Index = @"
                    CREATE NONCLUSTERED INDEX FinansDato_PostType ON tabelFinans (section, loginID, postType, Dato);
                    CREATE NONCLUSTERED INDEX FinansDato_Idx ON tabelFinans (section, loginID, Dato);
                    CREATE NONCLUSTERED INDEX FinansDato_Bilag ON tabelFinans (section, Bilag);
                    CREATE NONCLUSTERED INDEX VareKontakt_Idx ON tabelVare (section, vareID, kontaktID);
                    CREATE NONCLUSTERED INDEX VareCode_Idx ON tabelVare (section, Varenummer, codeType);
                    CREATE NONCLUSTERED INDEX Kontakt_Idx ON tabelKontakter (section, Kontaktnavn);
                    CREATE NONCLUSTERED INDEX Gruppe_Idx ON tabelVaregruppe (section, Gruppenavn);
                    CREATE NONCLUSTERED INDEX Optael_Idx ON tabelOptael (section, Kladde, Varenummer);
                    CREATE NONCLUSTERED INDEX OptaelVareID_Idx ON tabelOptael (section, Kladde, vareID);
                    CREATE NONCLUSTERED INDEX Kamp_Idx ON tabelKampagne (section, TilbudFra, TilbudTil);
                    CREATE NONCLUSTERED INDEX Bevis_Idx ON tabelBeviser (section, BevisNr, BevisType);
                    CREATE NONCLUSTERED INDEX PosteringForud_Idx ON tabelPosteringer (section, ForudBilag, postType);
                    CREATE NONCLUSTERED INDEX PosteringDatoVareID_Idx ON tabelPosteringer (section, Dato, vareID);
                    CREATE NONCLUSTERED INDEX PosteringVareID_Idx ON tabelPosteringer (section, vareID, kontaktID);
                    CREATE NONCLUSTERED INDEX PosteringKontakt_Idx ON tabelPosteringer (section, kontaktID, vareID);
                    CREATE NONCLUSTERED INDEX Posteringer_Idx ON tabelPosteringer (section, loginID, Dato);
                    CREATE NONCLUSTERED INDEX PosteringBilag_Idx ON tabelPosteringer (section, Bilag);
                    CREATE NONCLUSTERED INDEX PosteringVare_Idx ON tabelPosteringer (section, vareID, Belob, KostIalt, Antal);
                    CREATE NONCLUSTERED INDEX Finans_Idx ON tabelFinans (section, kontoID, Dato);
                    CREATE NONCLUSTERED INDEX Kasse_Idx ON tabelKassesalg (section, Dato, loginID);
                    CREATE NONCLUSTERED INDEX VareID_Idx ON tabelLager (section, vareID);
                    CREATE NONCLUSTERED INDEX KasseBilag_Idx ON tabelKassesalg (section, Bilag);";
            // A new StorageTable is used only for its direct-SQL buffer. The buffer is cleared
            // before the two scripts are added.
            StorageTable ST = new StorageTable("tabelData");
            ST.SQLDirectClear();
            // Tables go in before indexes. Each CREATE INDEX names a table that must already exist
            // when it runs, so swapping these two calls would make the batch fail on the first
            // index.
            ST.SQLDirectAdd(SQLTabel);
            ST.SQLDirectAdd(Index);
            // In SQL Server, CREATE TABLE fails if the table already exists, so running this
            // against a database that already has these tables ends in the error branch.
            if (!ST.SQLDirectExecute())
            {
                // Same 50-character cut as in SQL_Insert: Math.Min keeps Substring within the
                // message length.
                subformSvarBoks.Svar(F, "FEJL: kunne ikke oprette tabeller: " + modStorageDriver.ErrorMSG.Substring(0, Math.Min(modStorageDriver.ErrorMSG.Length, 50)));
                return;
            }
            subformSvarBoks.Svar(F, "Oprettelse tabeller er udført");
        }

        /// <summary>
        /// Creates the database named by GlobalVars.Vars.Databasenavn. The global connection string
        /// is switched to connectionStringCreate for this one command and put back afterwards. Both
        /// branches fall through to the restore, so later calls use the original connection again.
        /// Unlike the other methods, this one shows the full error text without cutting it.
        /// </summary>
        public static void SQL_Database(Form F)
        {
            // The name is placed in square brackets and each ']' is doubled, which is how T-SQL
            // quotes an identifier. For example, a name of Shop]1 becomes [Shop]]1], so the
            // bracket inside stays part of the name instead of ending it.
            string SQL = "CREATE DATABASE [" + GlobalVars.Vars.Databasenavn?.Replace("]", "]]") + "];";
            // The current value is saved so it can be restored at the end. The switch to
            // connectionStringCreate is made before the StorageTable is built and run, so the
            // CREATE DATABASE command uses the create connection.
            string savedConnectionString = GlobalVars.Vars.connectionString;
            GlobalVars.Vars.connectionString = GlobalVars.Vars.connectionStringCreate;
            StorageTable ST = new StorageTable("tabelData");
            ST.SQLDirectClear();
            ST.SQLDirectAdd(SQL);
            // Neither branch returns early, so the restore below runs after both the success
            // message and the error message.
            if (ST.SQLDirectExecute())
            {
                subformSvarBoks.Svar(F, "Oprettelse af database er udført");
            } else
            {
                subformSvarBoks.Svar(F, "FEJL: kunne ikke oprette database: " + modStorageDriver.ErrorMSG);
            }
            // Restoring here keeps the switched connection string from lasting beyond this call.
            GlobalVars.Vars.connectionString = savedConnectionString;
        }

        /// <summary>
        /// Imports a .sql file chosen by the user. Each non-blank line counts as one statement.
        /// Lines are grouped into batches of the same table and the same identity mode, and each
        /// batch runs as one SQLDirectExecute. A line that starts with '!' is an insert with
        /// explicit identity values and is wrapped in SET IDENTITY_INSERT. At the first failing
        /// batch the import stops and the error and that batch go to a .log file beside the input.
        /// Batches already sent are not repeated or undone here.
        /// </summary>
        public static void SQL_Read(Form F)
        {
            // Starts empty. It is set first to the file the dialog returns, then to whatever text
            // the user confirms.
            string Path = "";
            // The filter shows only *.sql files. The path the user can edit afterwards is not held
            // to that extension.
            OpenFileDialog Dlg = new OpenFileDialog
            {
                Title = "Vælg en SQL fil",
                Filter = "filer (*.sql)|*.sql"
            };
            // Cancelling the dialog ends the import with no message and nothing read.
            if (Dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Path = Dlg.FileName;

            // The chosen path is offered for editing. Path is passed both as the suggested text
            // and as the ref target for the answer, and any result other than OK cancels the
            // import.
            if (subformInputBoks.AskString(F, "SQL", "Filnavn på fil som skal indlæses:", Path, ref Path) != DialogResult.OK)
            {
                return;
            }
            // Checked after the edit, because the typed path can differ from the file the dialog
            // returned.
            if (!System.IO.File.Exists(Path))
            {
                subformSvarBoks.Svar(F, "Denne fil eksisterer ikke");
                return;
            }

            // Encoding 28591 is ISO-8859-1 (Latin-1), where each byte maps to one character. The
            // file therefore has to be in that code page for letters such as æ, ø and å to read as
            // intended. The using block closes the reader on the success path and on both early
            // returns below.
            using (StreamReader sr = new StreamReader(Path, Encoding.GetEncoding(28591)))
            {
                // The wait box stays up until CloseMessage, which is called on the success path
                // and before each error message.
                WaitMessage.ShowMessage("Indlæser SQL fil");
                string Line = "";
                string OutLine = "";
                // CountText is the number of lines in the current batch and is reset on every
                // flush. LineCount counts all non-blank lines read and feeds the progress text.
                // ShowLine only throttles how often that text is updated.
                int CountText = 0;
                int CountKey = 0;
                int ShowLine = 0;
                int LineCount = 0;
                // OldTable is the table of the lines already in the buffer. NewTable is the table
                // of the line being read. When a line names no table, NewTable keeps its last
                // value, so that line joins the current batch.
                string OldTable = "";
                string NewTable = "";
                // True when the buffered lines came from '!' lines. It still describes the buffer
                // during the flush check, because it is only updated for the new line after that
                // check.
                bool Identity = false;
                // Because the check is CountText > BufferSize, a batch is sent only once it
                // already holds 101 lines. A long run of plain lines for one table therefore goes
                // out as 101, 101, and so on, with the remainder sent last.
                int BufferSize = 100;
                // One StorageTable serves every batch. Its buffer is cleared before each batch is
                // added, so each SQLDirectExecute sends only that batch.
                StorageTable ST = new StorageTable("tabelData");
                // ReadLine returns null at the end of the file, which ends the loop. Lines come
                // without their line-break characters.
                while ((Line = sr.ReadLine()) != null)
                {
                    // Blank and whitespace-only lines are skipped entirely. They change no
                    // counter, no table name and no batch.
                    if (Line.Trim() != "")
                    {
                        // The table is taken from the first " tabel" in the line, wherever it
                        // appears. Table names therefore need the tabel prefix and a space before
                        // them. Example: "INSERT INTO tabelVare (section) VALUES ('X')" gives
                        // "tabelVare (section) VALUES ('X')", which is cut at the next space to
                        // "tabelVare".
                        int cc = Line.IndexOf(" tabel");
                        if (cc > -1)
                        {
                            NewTable = Line.Substring(cc + 1);
                            cc = NewTable.IndexOf(" ");
                            if (cc < 0)
                            {
                                // With no space after the name, the cut falls back to the first
                                // ';'. For example, "DELETE FROM tabelLog;" gives "tabelLog".
                                cc = NewTable.IndexOf(";");
                            }
                            if (cc > -1)
                            {
                                NewTable = NewTable.Substring(0, cc);
                            }
                            else
                            {
                                // A name followed by neither a space nor ';' gives an empty table
                                // name. An empty name still differs from the previous real name,
                                // so it forces a new batch.
                                NewTable = "";
                            }
                        }
                        // A flush is forced when the line would change the batch's table or its
                        // identity mode, either a '!' line after plain lines or a plain line after
                        // '!' lines. SQL Server lets only one table per session have
                        // IDENTITY_INSERT ON, and the wrapper below names one table, so each batch
                        // must be a single table in a single mode.
                        bool NewBuffer = false;
                        if (OldTable != NewTable)
                        {
                            NewBuffer = true;
                        } else if (Line.StartsWith("!") && !Identity)
                        {
                            NewBuffer = true;
                        } else if (!Line.StartsWith("!") & Identity)
                        {
                            NewBuffer = true;
                        }
                        // Either the size limit or a forced break sends the buffer. On the first
                        // line a named table forces a break, but OutLine is still empty, so
                        // nothing is sent and only the counters reset.
                        if ((CountText > BufferSize) | NewBuffer)
                        {
                            // An empty buffer sends nothing. The reset below still runs, so the
                            // new line starts a fresh batch.
                            if (OutLine != "")
                            {
                                ST.SQLDirectClear();
                                // Identity and OldTable still describe the buffered lines here,
                                // because both are updated only after this block. The wrapper
                                // therefore names the table those lines insert into. For example,
                                // '!' lines for tabelVare are sent as "SET IDENTITY_INSERT
                                // tabelVare ON;" followed by the lines and then "SET
                                // IDENTITY_INSERT tabelVare OFF;".
                                if (Identity)
                                {
                                    OutLine = "SET IDENTITY_INSERT " + OldTable + " ON;" + OutLine + "SET IDENTITY_INSERT " + OldTable + " OFF;";
                                }
                                ST.SQLDirectAdd(OutLine);
                                if (!ST.SQLDirectExecute())
                                {
                                    // The wait box is closed before the message is shown, and the
                                    // import stops at this batch.
                                    WaitMessage.CloseMessage();
                                    subformSvarBoks.Svar(F, "FEJL: Fik fejl på overførelse, har gemt fejldata i logfil.");
                                    // The log path is the input path with ".sql" replaced
                                    // case-insensitively by ".log", so import.SQL gives
                                    // import.log. Every ".sql" in the path is replaced, including
                                    // one inside a folder name. The file holds the driver error,
                                    // the "\n\r\n\r" separator and the whole failing batch,
                                    // wrapper included.
                                    System.IO.File.WriteAllText(Path.Replace(".sql", ".log", StringComparison.OrdinalIgnoreCase), modStorageDriver.ErrorMSG + "\n\r\n\r" + OutLine);
                                    // Both error fields are cleared after logging, so a later look
                                    // at modStorageDriver does not find this failure's text.
                                    modStorageDriver.ErrorMSG = "";
                                    modStorageDriver.ErrorSQL = "";
                                    // Ends the import. The using block still closes the reader.
                                    return;
                                }
                            }
                            // The count and buffer restart every time the flush condition held,
                            // whether or not anything was sent, so the size limit always applies
                            // to the new batch.
                            CountText = 0;
                            OutLine = "";
                        }
                        // OldTable moves to this line's table only after the flush decision, so
                        // the next line is compared against this line.
                        OldTable = NewTable;
                        // The '!' marker switches the buffer to identity mode and is cut off
                        // before the text is buffered, so it never reaches SQL Server.
                        if (Line.StartsWith("!"))
                        {
                            Identity = true;
                            // Only the first character is removed. "!INSERT INTO tabelX ..."
                            // becomes "INSERT INTO tabelX ...", and that text still holds the "
                            // tabel" already read above.
                            Line = Line.Substring(1);
                        } else
                        {
                            Identity = false;
                        }
                        OutLine += Line;
                        CountKey++;
                        CountText++;
                        ShowLine++;
                        LineCount++;
                        // Every buffered line ends with ';' and a line break, so "INSERT INTO
                        // tabelLog (Beskrivelse) VALUES ('x')" is stored with ";\r\n" after it. As
                        // a result, a statement split over two lines would be sent as two separate
                        // pieces, so each statement has to fit on one line of the file.
                        if (OutLine != "" && !OutLine.EndsWith(";"))
                        {
                            OutLine += ";";
                        }
                        OutLine += "\r\n";
                        if (ShowLine == 1 || ShowLine > 1000)
                        {
                            WaitMessage.UpdateMessage("Læser linie " + LineCount.ToString("0"));
                            ShowLine = 1;
                        }
                    }
                }
                // Lines left after the last read are sent with the same wrapper rule. Identity and
                // OldTable still belong to them because nothing has changed those values since the
                // last line was buffered.
                if (CountText > 0 && OutLine != "")
                {
                    ST.SQLDirectClear();
                    if (Identity)
                    {
                        OutLine = "SET IDENTITY_INSERT " + OldTable + " ON;" + OutLine + "SET IDENTITY_INSERT " + OldTable + " OFF;";
                    }
                    ST.SQLDirectAdd(OutLine);
                    // On failure the handling matches the in-loop case: close the wait box, show
                    // the message, write the log next to the input, clear both error fields and
                    // stop.
                    if (!ST.SQLDirectExecute())
                    {
                        WaitMessage.CloseMessage();
                        subformSvarBoks.Svar(F, "FEJL: Fik fejl på overførelse, har gemt fejldata i logfil.");
                        System.IO.File.WriteAllText(Path.Replace(".sql", ".log", StringComparison.OrdinalIgnoreCase), modStorageDriver.ErrorMSG + "\n\r\n\r" + OutLine);
                        modStorageDriver.ErrorMSG = "";
                        modStorageDriver.ErrorSQL = "";
                        return;
                    }
                }
                // Reached only when every batch, including this last one, returned true from
                // SQLDirectExecute.
                WaitMessage.CloseMessage();
                subformSvarBoks.Svar(F, "Alt SQL data er indlæst");
            }
        }

    }
}
