namespace Lannonia;

public partial class formOptions : formSTD
{
	private void InitializeComponent()
	{
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(formOptions));
        button1 = new System.Windows.Forms.Button();
        button2 = new System.Windows.Forms.Button();
        panel3 = new System.Windows.Forms.Panel();
        button35 = new System.Windows.Forms.Button();
        ImagePath = new TextBoxField();
        label126 = new System.Windows.Forms.Label();
        label125 = new System.Windows.Forms.Label();
        label123 = new System.Windows.Forms.Label();
        label75 = new System.Windows.Forms.Label();
        label74 = new System.Windows.Forms.Label();
        label52 = new System.Windows.Forms.Label();
        label51 = new System.Windows.Forms.Label();
        label50 = new System.Windows.Forms.Label();
        PauseDKEXE = new TextBoxField();
        label49 = new System.Windows.Forms.Label();
        SMSPwd = new TextBoxField();
        label48 = new System.Windows.Forms.Label();
        SMSUser = new TextBoxField();
        label37 = new System.Windows.Forms.Label();
        button28 = new System.Windows.Forms.Button();
        label25 = new System.Windows.Forms.Label();
        label24 = new System.Windows.Forms.Label();
        ms = new TextBoxField();
        label12 = new System.Windows.Forms.Label();
        showID = new TextBoxField();
        label131 = new System.Windows.Forms.Label();
        TilgodeFjern = new CheckBoxField();
        label130 = new System.Windows.Forms.Label();
        label129 = new System.Windows.Forms.Label();
        TilgodeOver = new TextBoxField();
        label73 = new System.Windows.Forms.Label();
        label72 = new System.Windows.Forms.Label();
        label71 = new System.Windows.Forms.Label();
        label47 = new System.Windows.Forms.Label();
        Tilgode = new TextBoxField();
        label46 = new System.Windows.Forms.Label();
        Gavekort = new TextBoxField();
        label36 = new System.Windows.Forms.Label();
        closePOS = new CheckBoxField();
        label23 = new System.Windows.Forms.Label();
        OpenPOS = new CheckBoxField();
        label8 = new System.Windows.Forms.Label();
        Bilag = new TextBoxField();
        panel2 = new PanelWindow();
        button37 = new System.Windows.Forms.Button();
        button36 = new System.Windows.Forms.Button();
        button30 = new System.Windows.Forms.Button();
        button29 = new System.Windows.Forms.Button();
        button16 = new System.Windows.Forms.Button();
        button6 = new System.Windows.Forms.Button();
        button5 = new System.Windows.Forms.Button();
        button4 = new System.Windows.Forms.Button();
        button3 = new System.Windows.Forms.Button();
        panel4 = new System.Windows.Forms.Panel();
        label137 = new System.Windows.Forms.Label();
        Pengeskab = new TextBoxField();
        label138 = new System.Windows.Forms.Label();
        label127 = new System.Windows.Forms.Label();
        Udlaegskonto = new TextBoxField();
        label128 = new System.Windows.Forms.Label();
        label22 = new System.Windows.Forms.Label();
        GebyrKontoUMoms = new TextBoxField();
        label109 = new System.Windows.Forms.Label();
        label121 = new System.Windows.Forms.Label();
        button27 = new System.Windows.Forms.Button();
        label115 = new System.Windows.Forms.Label();
        label34 = new System.Windows.Forms.Label();
        GebyrKonto = new TextBoxField();
        label116 = new System.Windows.Forms.Label();
        label86 = new System.Windows.Forms.Label();
        label85 = new System.Windows.Forms.Label();
        label84 = new System.Windows.Forms.Label();
        label83 = new System.Windows.Forms.Label();
        label82 = new System.Windows.Forms.Label();
        label81 = new System.Windows.Forms.Label();
        Diffkonto = new TextBoxField();
        label58 = new System.Windows.Forms.Label();
        Andenkonto = new TextBoxField();
        label57 = new System.Windows.Forms.Label();
        Butikskonto = new TextBoxField();
        label56 = new System.Windows.Forms.Label();
        Forudbetalingkonto = new TextBoxField();
        label55 = new System.Windows.Forms.Label();
        Tilgodebeviskonto = new TextBoxField();
        label54 = new System.Windows.Forms.Label();
        Gavekortkonto = new TextBoxField();
        label53 = new System.Windows.Forms.Label();
        Betaling = new StorageViewer();
        _Konto = new TextBoxField();
        _Type = new TextBoxField();
        panel10 = new System.Windows.Forms.Panel();
        label89 = new System.Windows.Forms.Label();
        label88 = new System.Windows.Forms.Label();
        label87 = new System.Windows.Forms.Label();
        label30 = new System.Windows.Forms.Label();
        label29 = new System.Windows.Forms.Label();
        label9 = new System.Windows.Forms.Label();
        Bankkonto = new TextBoxField();
        Bank = new TextBoxField();
        Bankterminal3 = new TextBoxField();
        Bank3 = new TextBoxField();
        Bankkonto3 = new TextBoxField();
        Bankterminal2 = new TextBoxField();
        Bank2 = new TextBoxField();
        Bankkonto2 = new TextBoxField();
        Bankterminal1 = new TextBoxField();
        Bank1 = new TextBoxField();
        Bankkonto1 = new TextBoxField();
        panel5 = new System.Windows.Forms.Panel();
        button34 = new System.Windows.Forms.Button();
        FWidgets = new System.Windows.Forms.Button();
        label124 = new System.Windows.Forms.Label();
        label108 = new System.Windows.Forms.Label();
        Grid = new CheckBoxField();
        button25 = new System.Windows.Forms.Button();
        button24 = new System.Windows.Forms.Button();
        button23 = new System.Windows.Forms.Button();
        button22 = new System.Windows.Forms.Button();
        button21 = new System.Windows.Forms.Button();
        button20 = new System.Windows.Forms.Button();
        button19 = new System.Windows.Forms.Button();
        button18 = new System.Windows.Forms.Button();
        button17 = new System.Windows.Forms.Button();
        button15 = new System.Windows.Forms.Button();
        label21 = new System.Windows.Forms.Label();
        button14 = new System.Windows.Forms.Button();
        label20 = new System.Windows.Forms.Label();
        label19 = new System.Windows.Forms.Label();
        comboBox1 = new ComboBoxWindow();
        button13 = new System.Windows.Forms.Button();
        button12 = new System.Windows.Forms.Button();
        button11 = new System.Windows.Forms.Button();
        button10 = new System.Windows.Forms.Button();
        button9 = new System.Windows.Forms.Button();
        button8 = new System.Windows.Forms.Button();
        button7 = new System.Windows.Forms.Button();
        label18 = new System.Windows.Forms.Label();
        label17 = new System.Windows.Forms.Label();
        label16 = new System.Windows.Forms.Label();
        label15 = new System.Windows.Forms.Label();
        label14 = new System.Windows.Forms.Label();
        label13 = new System.Windows.Forms.Label();
        label10 = new System.Windows.Forms.Label();
        colorDialog1 = new System.Windows.Forms.ColorDialog();
        panel6 = new System.Windows.Forms.Panel();
        panelScroller = new System.Windows.Forms.Panel();
        panel9 = new System.Windows.Forms.Panel();
        label136 = new System.Windows.Forms.Label();
        button38 = new System.Windows.Forms.Button();
        panel8 = new System.Windows.Forms.Panel();
        IndBilag = new TextBoxField();
        label139 = new System.Windows.Forms.Label();
        label140 = new System.Windows.Forms.Label();
        label134 = new System.Windows.Forms.Label();
        label135 = new System.Windows.Forms.Label();
        ReturOver = new TextBoxField();
        label133 = new System.Windows.Forms.Label();
        ReturvTilgode = new CheckBoxField();
        label132 = new System.Windows.Forms.Label();
        ReturAltid = new CheckBoxField();
        label40 = new System.Windows.Forms.Label();
        KlipTilgode = new CheckBoxField();
        panel7 = new System.Windows.Forms.Panel();
        label122 = new System.Windows.Forms.Label();
        button33 = new System.Windows.Forms.Button();
        button31 = new System.Windows.Forms.Button();
        label119 = new System.Windows.Forms.Label();
        visLogo = new CheckBoxField();
        label118 = new System.Windows.Forms.Label();
        label117 = new System.Windows.Forms.Label();
        ShowLogo = new System.Windows.Forms.PictureBox();
        A4 = new ComboBoxWindow();
        label113 = new System.Windows.Forms.Label();
        label106 = new System.Windows.Forms.Label();
        label105 = new System.Windows.Forms.Label();
        label31 = new System.Windows.Forms.Label();
        printerBarCodeSize2 = new CheckBoxField();
        label11 = new System.Windows.Forms.Label();
        printerBarCodeSize1 = new CheckBoxField();
        label42 = new System.Windows.Forms.Label();
        TilgodeBund = new TextBoxField();
        label41 = new System.Windows.Forms.Label();
        BonBund = new TextBoxField();
        Streg2 = new ComboBoxWindow();
        label28 = new System.Windows.Forms.Label();
        Streg1 = new ComboBoxWindow();
        label27 = new System.Windows.Forms.Label();
        Bon = new ComboBoxWindow();
        label26 = new System.Windows.Forms.Label();
        panel1 = new System.Windows.Forms.Panel();
        label120 = new System.Windows.Forms.Label();
        button32 = new System.Windows.Forms.Button();
        Afdelinger = new StorageViewer();
        _Byttedage = new TextBoxField();
        _Afd = new TextBoxField();
        _Navn = new TextBoxField();
        label110 = new System.Windows.Forms.Label();
        RegKonto = new TextBoxField();
        label111 = new System.Windows.Forms.Label();
        CVR = new TextBoxField();
        label107 = new System.Windows.Forms.Label();
        label98 = new System.Windows.Forms.Label();
        label97 = new System.Windows.Forms.Label();
        label96 = new System.Windows.Forms.Label();
        label95 = new System.Windows.Forms.Label();
        label94 = new System.Windows.Forms.Label();
        label93 = new System.Windows.Forms.Label();
        label92 = new System.Windows.Forms.Label();
        label91 = new System.Windows.Forms.Label();
        label90 = new System.Windows.Forms.Label();
        label43 = new System.Windows.Forms.Label();
        label39 = new System.Windows.Forms.Label();
        label1 = new System.Windows.Forms.Label();
        Firmanavn = new TextBoxField();
        Mail = new TextBoxField();
        Telefon = new TextBoxField();
        ByNavn = new TextBoxField();
        Postnummer = new TextBoxField();
        Adresse2 = new TextBoxField();
        Adresse = new TextBoxField();
        label7 = new System.Windows.Forms.Label();
        label2 = new System.Windows.Forms.Label();
        label6 = new System.Windows.Forms.Label();
        label3 = new System.Windows.Forms.Label();
        label5 = new System.Windows.Forms.Label();
        label4 = new System.Windows.Forms.Label();
        panel11 = new System.Windows.Forms.Panel();
        LabelMail = new System.Windows.Forms.Label();
        FakturaModtager = new TextBoxField();
        label114 = new System.Windows.Forms.Label();
        MailFaktura = new TextBoxField();
        label80 = new System.Windows.Forms.Label();
        label79 = new System.Windows.Forms.Label();
        label78 = new System.Windows.Forms.Label();
        label77 = new System.Windows.Forms.Label();
        label76 = new System.Windows.Forms.Label();
        label45 = new System.Windows.Forms.Label();
        MailBon = new TextBoxField();
        label44 = new System.Windows.Forms.Label();
        MailAfsender = new TextBoxField();
        label38 = new System.Windows.Forms.Label();
        MailKodeord = new TextBoxField();
        label35 = new System.Windows.Forms.Label();
        MailBruger = new TextBoxField();
        label33 = new System.Windows.Forms.Label();
        MailPort = new TextBoxField();
        label32 = new System.Windows.Forms.Label();
        MailServer = new TextBoxField();
        panel12 = new System.Windows.Forms.Panel();
        loginID = new TextBoxField();
        button26 = new System.Windows.Forms.Button();
        TestDato = new TextBoxField();
        label112 = new System.Windows.Forms.Label();
        label104 = new System.Windows.Forms.Label();
        label103 = new System.Windows.Forms.Label();
        label102 = new System.Windows.Forms.Label();
        label101 = new System.Windows.Forms.Label();
        label100 = new System.Windows.Forms.Label();
        label99 = new System.Windows.Forms.Label();
        label70 = new System.Windows.Forms.Label();
        label69 = new System.Windows.Forms.Label();
        edAuto = new CheckBoxField();
        dAPI = new TextBoxField();
        dFirmaID = new TextBoxField();
        dClientSecret = new TextBoxField();
        label64 = new System.Windows.Forms.Label();
        label65 = new System.Windows.Forms.Label();
        label66 = new System.Windows.Forms.Label();
        label67 = new System.Windows.Forms.Label();
        dClientID = new TextBoxField();
        label68 = new System.Windows.Forms.Label();
        eDepartment = new TextBoxField();
        eJournalNr = new TextBoxField();
        eYear = new TextBoxField();
        label63 = new System.Windows.Forms.Label();
        label62 = new System.Windows.Forms.Label();
        label61 = new System.Windows.Forms.Label();
        label60 = new System.Windows.Forms.Label();
        eToken = new TextBoxField();
        label59 = new System.Windows.Forms.Label();
        panel3.SuspendLayout();
        panel2.SuspendLayout();
        panel4.SuspendLayout();
        Betaling.SuspendLayout();
        panel10.SuspendLayout();
        panel5.SuspendLayout();
        panel6.SuspendLayout();
        panelScroller.SuspendLayout();
        panel9.SuspendLayout();
        panel8.SuspendLayout();
        panel7.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)ShowLogo).BeginInit();
        panel1.SuspendLayout();
        Afdelinger.SuspendLayout();
        panel11.SuspendLayout();
        panel12.SuspendLayout();
        SuspendLayout();
        // 
        // button1
        // 
        button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        button1.Location = new System.Drawing.Point(21, 440);
        button1.Name = "button1";
        button1.Size = new System.Drawing.Size(75, 75);
        button1.TabIndex = 16;
        button1.Text = "Gem";
        button1.UseVisualStyleBackColor = true;
        button1.Click += button1_Click;
        // 
        // button2
        // 
        button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        button2.Location = new System.Drawing.Point(102, 440);
        button2.Name = "button2";
        button2.Size = new System.Drawing.Size(75, 75);
        button2.TabIndex = 17;
        button2.Text = "Fortryd\r\n(ESC)";
        button2.UseVisualStyleBackColor = true;
        button2.Click += button2_Click;
        // 
        // panel3
        // 
        panel3.Controls.Add(button35);
        panel3.Controls.Add(ImagePath);
        panel3.Controls.Add(label126);
        panel3.Controls.Add(label125);
        panel3.Controls.Add(label123);
        panel3.Controls.Add(label75);
        panel3.Controls.Add(label74);
        panel3.Controls.Add(label52);
        panel3.Controls.Add(label51);
        panel3.Controls.Add(label50);
        panel3.Controls.Add(PauseDKEXE);
        panel3.Controls.Add(label49);
        panel3.Controls.Add(SMSPwd);
        panel3.Controls.Add(label48);
        panel3.Controls.Add(SMSUser);
        panel3.Controls.Add(label37);
        panel3.Controls.Add(button28);
        panel3.Controls.Add(label25);
        panel3.Controls.Add(label24);
        panel3.Controls.Add(ms);
        panel3.Controls.Add(label12);
        panel3.Controls.Add(showID);
        panel3.Location = new System.Drawing.Point(10, 380);
        panel3.Name = "panel3";
        panel3.Size = new System.Drawing.Size(490, 43);
        panel3.TabIndex = 25;
        // 
        // button35
        // 
        button35.Location = new System.Drawing.Point(402, 368);
        button35.Name = "button35";
        button35.Size = new System.Drawing.Size(30, 30);
        button35.TabIndex = 62;
        button35.Text = "...";
        button35.UseVisualStyleBackColor = true;
        button35.Click += button35_Click;
        // 
        // ImagePath
        // 
        ImagePath.Enabled = false;
        ImagePath.ListValue = 0;
        ImagePath.Location = new System.Drawing.Point(13, 373);
        ImagePath.Name = "ImagePath";
        ImagePath.Size = new System.Drawing.Size(383, 23);
        ImagePath.TabIndex = 61;
        ImagePath.Tag = "stringType";
        ImagePath.Value = "";
        // 
        // label126
        // 
        label126.AutoSize = true;
        label126.Location = new System.Drawing.Point(13, 404);
        label126.Name = "label126";
        label126.Size = new System.Drawing.Size(369, 30);
        label126.TabIndex = 60;
        label126.Text = "Benyt evt. et fælles netværksdrev, et delt drev, Onedrive eller lignede \r\nfunktion, så alle kasser har adgang til de samme billeder.";
        // 
        // label125
        // 
        label125.AutoSize = true;
        label125.Location = new System.Drawing.Point(13, 349);
        label125.Name = "label125";
        label125.Size = new System.Drawing.Size(181, 15);
        label125.TabIndex = 59;
        label125.Text = "Katalog til opbevaring af billeder:";
        // 
        // label123
        // 
        label123.AutoSize = true;
        label123.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        label123.Location = new System.Drawing.Point(13, 154);
        label123.Name = "label123";
        label123.Size = new System.Drawing.Size(177, 15);
        label123.TabIndex = 58;
        label123.Text = "Afsendelse SMS via CPSMS.DK";
        // 
        // label75
        // 
        label75.AutoSize = true;
        label75.Location = new System.Drawing.Point(438, 222);
        label75.Name = "label75";
        label75.Size = new System.Drawing.Size(12, 15);
        label75.TabIndex = 57;
        label75.Text = "*";
        // 
        // label74
        // 
        label74.AutoSize = true;
        label74.Location = new System.Drawing.Point(438, 190);
        label74.Name = "label74";
        label74.Size = new System.Drawing.Size(12, 15);
        label74.TabIndex = 56;
        label74.Text = "*";
        // 
        // label52
        // 
        label52.AutoSize = true;
        label52.Location = new System.Drawing.Point(406, 52);
        label52.Name = "label52";
        label52.Size = new System.Drawing.Size(26, 15);
        label52.TabIndex = 52;
        label52.Text = "ms.";
        // 
        // label51
        // 
        label51.AutoSize = true;
        label51.Location = new System.Drawing.Point(406, 95);
        label51.Name = "label51";
        label51.Size = new System.Drawing.Size(26, 15);
        label51.TabIndex = 51;
        label51.Text = "ms.";
        // 
        // label50
        // 
        label50.AutoSize = true;
        label50.Location = new System.Drawing.Point(13, 92);
        label50.Name = "label50";
        label50.Size = new System.Drawing.Size(156, 15);
        label50.TabIndex = 50;
        label50.Text = "Pause mellem betalingskort:";
        // 
        // PauseDKEXE
        // 
        PauseDKEXE.AutoCompleteCustomSource.AddRange(new string[] { "0", "5000", "", "" });
        PauseDKEXE.ListValue = 0;
        PauseDKEXE.Location = new System.Drawing.Point(327, 92);
        PauseDKEXE.Name = "PauseDKEXE";
        PauseDKEXE.Size = new System.Drawing.Size(75, 23);
        PauseDKEXE.TabIndex = 49;
        PauseDKEXE.Tag = "intType";
        PauseDKEXE.Text = "500";
        PauseDKEXE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        PauseDKEXE.Value = 500;
        // 
        // label49
        // 
        label49.AutoSize = true;
        label49.Location = new System.Drawing.Point(13, 211);
        label49.Name = "label49";
        label49.Size = new System.Drawing.Size(86, 15);
        label49.TabIndex = 48;
        label49.Text = "Password SMS:";
        // 
        // SMSPwd
        // 
        SMSPwd.ListValue = 0;
        SMSPwd.Location = new System.Drawing.Point(327, 211);
        SMSPwd.Name = "SMSPwd";
        SMSPwd.PasswordChar = '*';
        SMSPwd.Size = new System.Drawing.Size(105, 23);
        SMSPwd.TabIndex = 47;
        SMSPwd.Tag = "stringType";
        SMSPwd.Value = "";
        // 
        // label48
        // 
        label48.AutoSize = true;
        label48.Location = new System.Drawing.Point(13, 182);
        label48.Name = "label48";
        label48.Size = new System.Drawing.Size(71, 15);
        label48.TabIndex = 46;
        label48.Text = "Bruger SMS:";
        // 
        // SMSUser
        // 
        SMSUser.ListValue = 0;
        SMSUser.Location = new System.Drawing.Point(327, 182);
        SMSUser.Name = "SMSUser";
        SMSUser.Size = new System.Drawing.Size(105, 23);
        SMSUser.TabIndex = 45;
        SMSUser.Tag = "stringType";
        SMSUser.Value = "";
        // 
        // label37
        // 
        label37.AutoSize = true;
        label37.Location = new System.Drawing.Point(13, 295);
        label37.Name = "label37";
        label37.Size = new System.Drawing.Size(190, 15);
        label37.TabIndex = 40;
        label37.Text = "Gem Viramas nuværende størrelse:";
        // 
        // button28
        // 
        button28.Location = new System.Drawing.Point(327, 280);
        button28.Name = "button28";
        button28.Size = new System.Drawing.Size(50, 50);
        button28.TabIndex = 39;
        button28.Text = "Gem";
        button28.UseVisualStyleBackColor = true;
        button28.Click += button28_Click;
        // 
        // label25
        // 
        label25.AutoSize = true;
        label25.Location = new System.Drawing.Point(13, 67);
        label25.Name = "label25";
        label25.Size = new System.Drawing.Size(162, 15);
        label25.TabIndex = 36;
        label25.Text = "(standard 400, minimum 100)";
        // 
        // label24
        // 
        label24.AutoSize = true;
        label24.Location = new System.Drawing.Point(13, 50);
        label24.Name = "label24";
        label24.Size = new System.Drawing.Size(123, 15);
        label24.TabIndex = 35;
        label24.Text = "Meddelelse vises i ms:";
        // 
        // ms
        // 
        ms.AutoCompleteCustomSource.AddRange(new string[] { "0", "5000", "", "" });
        ms.ListValue = 0;
        ms.Location = new System.Drawing.Point(327, 49);
        ms.Name = "ms";
        ms.Size = new System.Drawing.Size(75, 23);
        ms.TabIndex = 34;
        ms.Tag = "intType";
        ms.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        ms.Value = 0;
        ms.Validating += ms_Validating;
        // 
        // label12
        // 
        label12.AutoSize = true;
        label12.Location = new System.Drawing.Point(13, 19);
        label12.Name = "label12";
        label12.Size = new System.Drawing.Size(96, 15);
        label12.TabIndex = 31;
        label12.Text = "ID på prismærke:";
        // 
        // showID
        // 
        showID.ListValue = 0;
        showID.Location = new System.Drawing.Point(327, 18);
        showID.Name = "showID";
        showID.Size = new System.Drawing.Size(75, 23);
        showID.TabIndex = 30;
        showID.Tag = "stringType";
        showID.Value = "";
        // 
        // label131
        // 
        label131.AutoSize = true;
        label131.Location = new System.Drawing.Point(19, 322);
        label131.Name = "label131";
        label131.Size = new System.Drawing.Size(208, 15);
        label131.TabIndex = 67;
        label131.Text = "Fjern plads til stempel på tilgodebevis:";
        // 
        // TilgodeFjern
        // 
        TilgodeFjern.AutoSize = true;
        TilgodeFjern.Location = new System.Drawing.Point(333, 323);
        TilgodeFjern.Name = "TilgodeFjern";
        TilgodeFjern.Size = new System.Drawing.Size(15, 14);
        TilgodeFjern.TabIndex = 66;
        TilgodeFjern.Tag = "checkboxType";
        TilgodeFjern.UseVisualStyleBackColor = true;
        // 
        // label130
        // 
        label130.AutoSize = true;
        label130.Location = new System.Drawing.Point(414, 156);
        label130.Name = "label130";
        label130.Size = new System.Drawing.Size(12, 15);
        label130.TabIndex = 65;
        label130.Text = "*";
        // 
        // label129
        // 
        label129.AutoSize = true;
        label129.Location = new System.Drawing.Point(20, 156);
        label129.Name = "label129";
        label129.Size = new System.Drawing.Size(198, 15);
        label129.TabIndex = 64;
        label129.Text = "Ved retur forslå tilgodebevis over kr.:";
        // 
        // TilgodeOver
        // 
        TilgodeOver.ListValue = 0;
        TilgodeOver.Location = new System.Drawing.Point(333, 153);
        TilgodeOver.Name = "TilgodeOver";
        TilgodeOver.Size = new System.Drawing.Size(75, 23);
        TilgodeOver.TabIndex = 63;
        TilgodeOver.Tag = "decimalType";
        TilgodeOver.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        TilgodeOver.Value = new decimal(new int[] { 0, 0, 0, 0 });
        // 
        // label73
        // 
        label73.AutoSize = true;
        label73.Location = new System.Drawing.Point(414, 101);
        label73.Name = "label73";
        label73.Size = new System.Drawing.Size(12, 15);
        label73.TabIndex = 55;
        label73.Text = "*";
        // 
        // label72
        // 
        label72.AutoSize = true;
        label72.Location = new System.Drawing.Point(415, 71);
        label72.Name = "label72";
        label72.Size = new System.Drawing.Size(12, 15);
        label72.TabIndex = 54;
        label72.Text = "*";
        // 
        // label71
        // 
        label71.AutoSize = true;
        label71.Location = new System.Drawing.Point(415, 15);
        label71.Name = "label71";
        label71.Size = new System.Drawing.Size(12, 15);
        label71.TabIndex = 53;
        label71.Text = "*";
        // 
        // label47
        // 
        label47.AutoSize = true;
        label47.Location = new System.Drawing.Point(19, 101);
        label47.Name = "label47";
        label47.Size = new System.Drawing.Size(126, 15);
        label47.TabIndex = 44;
        label47.Text = "Tilgodebevis nummer:";
        // 
        // Tilgode
        // 
        Tilgode.AutoCompleteCustomSource.AddRange(new string[] { "0", "100000000", "" });
        Tilgode.ListValue = 0;
        Tilgode.Location = new System.Drawing.Point(333, 97);
        Tilgode.Name = "Tilgode";
        Tilgode.Size = new System.Drawing.Size(75, 23);
        Tilgode.TabIndex = 43;
        Tilgode.Tag = "intType";
        Tilgode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        Tilgode.Value = 0;
        // 
        // label46
        // 
        label46.AutoSize = true;
        label46.Location = new System.Drawing.Point(19, 71);
        label46.Name = "label46";
        label46.Size = new System.Drawing.Size(106, 15);
        label46.TabIndex = 42;
        label46.Text = "Gavekort nummer:";
        // 
        // Gavekort
        // 
        Gavekort.AutoCompleteCustomSource.AddRange(new string[] { "0", "100000000", "" });
        Gavekort.ListValue = 0;
        Gavekort.Location = new System.Drawing.Point(333, 68);
        Gavekort.Name = "Gavekort";
        Gavekort.Size = new System.Drawing.Size(75, 23);
        Gavekort.TabIndex = 41;
        Gavekort.Tag = "intType";
        Gavekort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        Gavekort.Value = 0;
        // 
        // label36
        // 
        label36.AutoSize = true;
        label36.Location = new System.Drawing.Point(19, 264);
        label36.Name = "label36";
        label36.Size = new System.Drawing.Size(247, 15);
        label36.TabIndex = 38;
        label36.Text = "Ved afslut handel gå til menu i stedet for POS:";
        // 
        // closePOS
        // 
        closePOS.AutoSize = true;
        closePOS.Location = new System.Drawing.Point(333, 265);
        closePOS.Name = "closePOS";
        closePOS.Size = new System.Drawing.Size(15, 14);
        closePOS.TabIndex = 37;
        closePOS.Tag = "checkboxType";
        closePOS.UseVisualStyleBackColor = true;
        // 
        // label23
        // 
        label23.AutoSize = true;
        label23.Location = new System.Drawing.Point(19, 235);
        label23.Name = "label23";
        label23.Size = new System.Drawing.Size(215, 15);
        label23.TabIndex = 33;
        label23.Text = "Åben POS fra menuen også ved ENTER:";
        // 
        // OpenPOS
        // 
        OpenPOS.AutoSize = true;
        OpenPOS.Location = new System.Drawing.Point(333, 236);
        OpenPOS.Name = "OpenPOS";
        OpenPOS.Size = new System.Drawing.Size(15, 14);
        OpenPOS.TabIndex = 32;
        OpenPOS.Tag = "checkboxType";
        OpenPOS.UseVisualStyleBackColor = true;
        // 
        // label8
        // 
        label8.AutoSize = true;
        label8.Location = new System.Drawing.Point(20, 11);
        label8.Name = "label8";
        label8.Size = new System.Drawing.Size(101, 15);
        label8.TabIndex = 23;
        label8.Text = "Næste kassebilag:";
        // 
        // Bilag
        // 
        Bilag.AutoCompleteCustomSource.AddRange(new string[] { "0", "100000000", "" });
        Bilag.ListValue = 0;
        Bilag.Location = new System.Drawing.Point(334, 10);
        Bilag.Name = "Bilag";
        Bilag.Size = new System.Drawing.Size(75, 23);
        Bilag.TabIndex = 22;
        Bilag.Tag = "intType";
        Bilag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        Bilag.Value = 0;
        // 
        // panel2
        // 
        panel2.BackColor = System.Drawing.SystemColors.Window;
        panel2.Controls.Add(button37);
        panel2.Controls.Add(button36);
        panel2.Controls.Add(button30);
        panel2.Controls.Add(button29);
        panel2.Controls.Add(button16);
        panel2.Controls.Add(button6);
        panel2.Controls.Add(button5);
        panel2.Controls.Add(button4);
        panel2.Controls.Add(button3);
        panel2.Controls.Add(button1);
        panel2.Controls.Add(button2);
        panel2.Dock = System.Windows.Forms.DockStyle.Left;
        panel2.Location = new System.Drawing.Point(0, 0);
        panel2.Name = "panel2";
        panel2.Size = new System.Drawing.Size(197, 527);
        panel2.TabIndex = 24;
        // 
        // button37
        // 
        button37.FlatAppearance.BorderSize = 0;
        button37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        button37.Location = new System.Drawing.Point(12, 265);
        button37.Name = "button37";
        button37.Size = new System.Drawing.Size(150, 25);
        button37.TabIndex = 34;
        button37.Tag = "";
        button37.Text = "Selvbetjening";
        button37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        button37.UseVisualStyleBackColor = true;
        button37.Click += button3_Click;
        // 
        // button36
        // 
        button36.FlatAppearance.BorderSize = 0;
        button36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        button36.Location = new System.Drawing.Point(12, 199);
        button36.Name = "button36";
        button36.Size = new System.Drawing.Size(150, 25);
        button36.TabIndex = 33;
        button36.Tag = "";
        button36.Text = "Kasseafslutning";
        button36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        button36.UseVisualStyleBackColor = true;
        button36.Click += button3_Click;
        // 
        // button30
        // 
        button30.FlatAppearance.BorderSize = 0;
        button30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        button30.Location = new System.Drawing.Point(12, 168);
        button30.Name = "button30";
        button30.Size = new System.Drawing.Size(150, 25);
        button30.TabIndex = 32;
        button30.Tag = "";
        button30.Text = "e-conomics og Dinero";
        button30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        button30.UseVisualStyleBackColor = true;
        button30.Click += button3_Click;
        // 
        // button29
        // 
        button29.FlatAppearance.BorderSize = 0;
        button29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        button29.Location = new System.Drawing.Point(12, 137);
        button29.Name = "button29";
        button29.Size = new System.Drawing.Size(150, 25);
        button29.TabIndex = 31;
        button29.Tag = "";
        button29.Text = "Mail opsætning";
        button29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        button29.UseVisualStyleBackColor = true;
        button29.Click += button3_Click;
        // 
        // button16
        // 
        button16.FlatAppearance.BorderSize = 0;
        button16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        button16.Location = new System.Drawing.Point(12, 105);
        button16.Name = "button16";
        button16.Size = new System.Drawing.Size(150, 25);
        button16.TabIndex = 27;
        button16.Tag = "";
        button16.Text = "Udskrivning og printere";
        button16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        button16.UseVisualStyleBackColor = true;
        button16.Click += button3_Click;
        // 
        // button6
        // 
        button6.FlatAppearance.BorderSize = 0;
        button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        button6.Location = new System.Drawing.Point(12, 75);
        button6.Name = "button6";
        button6.Size = new System.Drawing.Size(150, 25);
        button6.TabIndex = 26;
        button6.Tag = "";
        button6.Text = "Farver og udseende";
        button6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        button6.UseVisualStyleBackColor = true;
        button6.Click += button3_Click;
        // 
        // button5
        // 
        button5.FlatAppearance.BorderSize = 0;
        button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        button5.Location = new System.Drawing.Point(12, 45);
        button5.Name = "button5";
        button5.Size = new System.Drawing.Size(150, 25);
        button5.TabIndex = 25;
        button5.Tag = "";
        button5.Text = "Betaling og konti";
        button5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        button5.UseVisualStyleBackColor = true;
        button5.Click += button3_Click;
        // 
        // button4
        // 
        button4.FlatAppearance.BorderSize = 0;
        button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        button4.Location = new System.Drawing.Point(12, 231);
        button4.Name = "button4";
        button4.Size = new System.Drawing.Size(150, 25);
        button4.TabIndex = 24;
        button4.Tag = "";
        button4.Text = "Diverse opsætning";
        button4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        button4.UseVisualStyleBackColor = true;
        button4.Click += button3_Click;
        // 
        // button3
        // 
        button3.FlatAppearance.BorderSize = 0;
        button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        button3.Location = new System.Drawing.Point(12, 15);
        button3.Name = "button3";
        button3.Size = new System.Drawing.Size(150, 25);
        button3.TabIndex = 23;
        button3.Tag = "";
        button3.Text = "Butiks information";
        button3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        button3.UseVisualStyleBackColor = true;
        button3.Click += button3_Click;
        // 
        // panel4
        // 
        panel4.Controls.Add(label137);
        panel4.Controls.Add(Pengeskab);
        panel4.Controls.Add(label138);
        panel4.Controls.Add(label127);
        panel4.Controls.Add(Udlaegskonto);
        panel4.Controls.Add(label128);
        panel4.Controls.Add(label22);
        panel4.Controls.Add(GebyrKontoUMoms);
        panel4.Controls.Add(label109);
        panel4.Controls.Add(label121);
        panel4.Controls.Add(button27);
        panel4.Controls.Add(label115);
        panel4.Controls.Add(label34);
        panel4.Controls.Add(GebyrKonto);
        panel4.Controls.Add(label116);
        panel4.Controls.Add(label86);
        panel4.Controls.Add(label85);
        panel4.Controls.Add(label84);
        panel4.Controls.Add(label83);
        panel4.Controls.Add(label82);
        panel4.Controls.Add(label81);
        panel4.Controls.Add(Diffkonto);
        panel4.Controls.Add(label58);
        panel4.Controls.Add(Andenkonto);
        panel4.Controls.Add(label57);
        panel4.Controls.Add(Butikskonto);
        panel4.Controls.Add(label56);
        panel4.Controls.Add(Forudbetalingkonto);
        panel4.Controls.Add(label55);
        panel4.Controls.Add(Tilgodebeviskonto);
        panel4.Controls.Add(label54);
        panel4.Controls.Add(Gavekortkonto);
        panel4.Controls.Add(label53);
        panel4.Controls.Add(Betaling);
        panel4.Controls.Add(panel10);
        panel4.Location = new System.Drawing.Point(17, 63);
        panel4.Name = "panel4";
        panel4.Size = new System.Drawing.Size(490, 48);
        panel4.TabIndex = 26;
        // 
        // label137
        // 
        label137.AutoSize = true;
        label137.Location = new System.Drawing.Point(214, 607);
        label137.Name = "label137";
        label137.Size = new System.Drawing.Size(12, 15);
        label137.TabIndex = 79;
        label137.Text = "*";
        // 
        // Pengeskab
        // 
        Pengeskab.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        Pengeskab.ListValue = 0;
        Pengeskab.Location = new System.Drawing.Point(138, 604);
        Pengeskab.Name = "Pengeskab";
        Pengeskab.Size = new System.Drawing.Size(75, 23);
        Pengeskab.TabIndex = 78;
        Pengeskab.Tag = "listType";
        Pengeskab.Text = "tabelKontoplan";
        Pengeskab.Value = 0;
        // 
        // label138
        // 
        label138.AutoSize = true;
        label138.Location = new System.Drawing.Point(17, 607);
        label138.Name = "label138";
        label138.Size = new System.Drawing.Size(67, 15);
        label138.TabIndex = 77;
        label138.Text = "Pengeskab:";
        // 
        // label127
        // 
        label127.AutoSize = true;
        label127.Location = new System.Drawing.Point(214, 578);
        label127.Name = "label127";
        label127.Size = new System.Drawing.Size(12, 15);
        label127.TabIndex = 76;
        label127.Text = "*";
        // 
        // Udlaegskonto
        // 
        Udlaegskonto.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        Udlaegskonto.ListValue = 0;
        Udlaegskonto.Location = new System.Drawing.Point(138, 575);
        Udlaegskonto.Name = "Udlaegskonto";
        Udlaegskonto.Size = new System.Drawing.Size(75, 23);
        Udlaegskonto.TabIndex = 75;
        Udlaegskonto.Tag = "listType";
        Udlaegskonto.Text = "tabelKontoplan";
        Udlaegskonto.Value = 0;
        // 
        // label128
        // 
        label128.AutoSize = true;
        label128.Location = new System.Drawing.Point(17, 578);
        label128.Name = "label128";
        label128.Size = new System.Drawing.Size(81, 15);
        label128.TabIndex = 74;
        label128.Text = "Udlægskonto:";
        // 
        // label22
        // 
        label22.AutoSize = true;
        label22.Location = new System.Drawing.Point(214, 549);
        label22.Name = "label22";
        label22.Size = new System.Drawing.Size(12, 15);
        label22.TabIndex = 73;
        label22.Text = "*";
        // 
        // GebyrKontoUMoms
        // 
        GebyrKontoUMoms.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        GebyrKontoUMoms.ListValue = 0;
        GebyrKontoUMoms.Location = new System.Drawing.Point(138, 546);
        GebyrKontoUMoms.Name = "GebyrKontoUMoms";
        GebyrKontoUMoms.Size = new System.Drawing.Size(75, 23);
        GebyrKontoUMoms.TabIndex = 72;
        GebyrKontoUMoms.Tag = "listType";
        GebyrKontoUMoms.Text = "tabelKontoplan";
        GebyrKontoUMoms.Value = 0;
        // 
        // label109
        // 
        label109.AutoSize = true;
        label109.Location = new System.Drawing.Point(17, 549);
        label109.Name = "label109";
        label109.Size = new System.Drawing.Size(100, 15);
        label109.TabIndex = 71;
        label109.Text = "Gebyrer u/moms:";
        // 
        // label121
        // 
        label121.AutoSize = true;
        label121.Location = new System.Drawing.Point(20, 284);
        label121.Name = "label121";
        label121.Size = new System.Drawing.Size(132, 15);
        label121.TabIndex = 70;
        label121.Text = "Slet valgt betalingstype:";
        // 
        // button27
        // 
        button27.Location = new System.Drawing.Point(158, 275);
        button27.Name = "button27";
        button27.Size = new System.Drawing.Size(32, 32);
        button27.TabIndex = 63;
        button27.Text = "-";
        button27.UseVisualStyleBackColor = true;
        button27.Click += button27_Click;
        // 
        // label115
        // 
        label115.AutoSize = true;
        label115.Location = new System.Drawing.Point(214, 520);
        label115.Name = "label115";
        label115.Size = new System.Drawing.Size(12, 15);
        label115.TabIndex = 62;
        label115.Text = "*";
        // 
        // label34
        // 
        label34.AutoSize = true;
        label34.Location = new System.Drawing.Point(20, 6);
        label34.Name = "label34";
        label34.Size = new System.Drawing.Size(430, 75);
        label34.TabIndex = 0;
        label34.Text = resources.GetString("label34.Text");
        // 
        // GebyrKonto
        // 
        GebyrKonto.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        GebyrKonto.ListValue = 0;
        GebyrKonto.Location = new System.Drawing.Point(138, 517);
        GebyrKonto.Name = "GebyrKonto";
        GebyrKonto.Size = new System.Drawing.Size(75, 23);
        GebyrKonto.TabIndex = 61;
        GebyrKonto.Tag = "listType";
        GebyrKonto.Text = "tabelKontoplan";
        GebyrKonto.Value = 0;
        // 
        // label116
        // 
        label116.AutoSize = true;
        label116.Location = new System.Drawing.Point(17, 520);
        label116.Name = "label116";
        label116.Size = new System.Drawing.Size(104, 15);
        label116.TabIndex = 60;
        label116.Text = "Gebyrer m/moms:";
        // 
        // label86
        // 
        label86.AutoSize = true;
        label86.Location = new System.Drawing.Point(214, 491);
        label86.Name = "label86";
        label86.Size = new System.Drawing.Size(12, 15);
        label86.TabIndex = 59;
        label86.Text = "*";
        // 
        // label85
        // 
        label85.AutoSize = true;
        label85.Location = new System.Drawing.Point(214, 462);
        label85.Name = "label85";
        label85.Size = new System.Drawing.Size(12, 15);
        label85.TabIndex = 58;
        label85.Text = "*";
        // 
        // label84
        // 
        label84.AutoSize = true;
        label84.Location = new System.Drawing.Point(214, 433);
        label84.Name = "label84";
        label84.Size = new System.Drawing.Size(12, 15);
        label84.TabIndex = 57;
        label84.Text = "*";
        // 
        // label83
        // 
        label83.AutoSize = true;
        label83.Location = new System.Drawing.Point(214, 402);
        label83.Name = "label83";
        label83.Size = new System.Drawing.Size(12, 15);
        label83.TabIndex = 56;
        label83.Text = "*";
        // 
        // label82
        // 
        label82.AutoSize = true;
        label82.Location = new System.Drawing.Point(214, 374);
        label82.Name = "label82";
        label82.Size = new System.Drawing.Size(12, 15);
        label82.TabIndex = 55;
        label82.Text = "*";
        // 
        // label81
        // 
        label81.AutoSize = true;
        label81.Location = new System.Drawing.Point(214, 344);
        label81.Name = "label81";
        label81.Size = new System.Drawing.Size(12, 15);
        label81.TabIndex = 54;
        label81.Text = "*";
        // 
        // Diffkonto
        // 
        Diffkonto.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        Diffkonto.ListValue = 0;
        Diffkonto.Location = new System.Drawing.Point(138, 488);
        Diffkonto.Name = "Diffkonto";
        Diffkonto.Size = new System.Drawing.Size(75, 23);
        Diffkonto.TabIndex = 37;
        Diffkonto.Tag = "listType";
        Diffkonto.Text = "tabelKontoplan";
        Diffkonto.Value = 0;
        // 
        // label58
        // 
        label58.AutoSize = true;
        label58.Location = new System.Drawing.Point(17, 491);
        label58.Name = "label58";
        label58.Size = new System.Drawing.Size(68, 15);
        label58.TabIndex = 36;
        label58.Text = "Differencer:";
        // 
        // Andenkonto
        // 
        Andenkonto.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        Andenkonto.ListValue = 0;
        Andenkonto.Location = new System.Drawing.Point(138, 459);
        Andenkonto.Name = "Andenkonto";
        Andenkonto.Size = new System.Drawing.Size(75, 23);
        Andenkonto.TabIndex = 35;
        Andenkonto.Tag = "listType";
        Andenkonto.Text = "tabelKontoplan";
        Andenkonto.Value = 0;
        // 
        // label57
        // 
        label57.AutoSize = true;
        label57.Location = new System.Drawing.Point(17, 462);
        label57.Name = "label57";
        label57.Size = new System.Drawing.Size(82, 15);
        label57.TabIndex = 34;
        label57.Text = "Andre beviser:";
        // 
        // Butikskonto
        // 
        Butikskonto.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        Butikskonto.ListValue = 0;
        Butikskonto.Location = new System.Drawing.Point(138, 430);
        Butikskonto.Name = "Butikskonto";
        Butikskonto.Size = new System.Drawing.Size(75, 23);
        Butikskonto.TabIndex = 33;
        Butikskonto.Tag = "listType";
        Butikskonto.Text = "tabelKontoplan";
        Butikskonto.Value = 0;
        // 
        // label56
        // 
        label56.AutoSize = true;
        label56.Location = new System.Drawing.Point(17, 433);
        label56.Name = "label56";
        label56.Size = new System.Drawing.Size(107, 15);
        label56.TabIndex = 32;
        label56.Text = "Fremmed butikker:";
        // 
        // Forudbetalingkonto
        // 
        Forudbetalingkonto.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        Forudbetalingkonto.ListValue = 0;
        Forudbetalingkonto.Location = new System.Drawing.Point(138, 399);
        Forudbetalingkonto.Name = "Forudbetalingkonto";
        Forudbetalingkonto.Size = new System.Drawing.Size(75, 23);
        Forudbetalingkonto.TabIndex = 31;
        Forudbetalingkonto.Tag = "listType";
        Forudbetalingkonto.Text = "tabelKontoplan";
        Forudbetalingkonto.Value = 0;
        // 
        // label55
        // 
        label55.AutoSize = true;
        label55.Location = new System.Drawing.Point(17, 402);
        label55.Name = "label55";
        label55.Size = new System.Drawing.Size(115, 15);
        label55.TabIndex = 30;
        label55.Text = "Forudbetalingkonto:";
        // 
        // Tilgodebeviskonto
        // 
        Tilgodebeviskonto.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        Tilgodebeviskonto.ListValue = 0;
        Tilgodebeviskonto.Location = new System.Drawing.Point(138, 370);
        Tilgodebeviskonto.Name = "Tilgodebeviskonto";
        Tilgodebeviskonto.Size = new System.Drawing.Size(75, 23);
        Tilgodebeviskonto.TabIndex = 29;
        Tilgodebeviskonto.Tag = "listType";
        Tilgodebeviskonto.Text = "tabelKontoplan";
        Tilgodebeviskonto.Value = 0;
        // 
        // label54
        // 
        label54.AutoSize = true;
        label54.Location = new System.Drawing.Point(17, 373);
        label54.Name = "label54";
        label54.Size = new System.Drawing.Size(108, 15);
        label54.TabIndex = 28;
        label54.Text = "Tilgodebeviskonto:";
        // 
        // Gavekortkonto
        // 
        Gavekortkonto.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        Gavekortkonto.ListValue = 0;
        Gavekortkonto.Location = new System.Drawing.Point(138, 341);
        Gavekortkonto.Name = "Gavekortkonto";
        Gavekortkonto.Size = new System.Drawing.Size(75, 23);
        Gavekortkonto.TabIndex = 27;
        Gavekortkonto.Tag = "listType";
        Gavekortkonto.Text = "tabelKontoplan";
        Gavekortkonto.Value = 0;
        // 
        // label53
        // 
        label53.AutoSize = true;
        label53.Location = new System.Drawing.Point(17, 344);
        label53.Name = "label53";
        label53.Size = new System.Drawing.Size(88, 15);
        label53.TabIndex = 26;
        label53.Text = "Gavekortkonto:";
        // 
        // Betaling
        // 
        Betaling.Controls.Add(_Konto);
        Betaling.Controls.Add(_Type);
        Betaling.EditorText = "";
        Betaling.Location = new System.Drawing.Point(20, 95);
        Betaling.Name = "Betaling";
        Betaling.Size = new System.Drawing.Size(251, 174);
        Betaling.TabIndex = 0;
        Betaling.TabStop = true;
        // 
        // _Konto
        // 
        _Konto.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer", "", "" });
        _Konto.ListValue = 0;
        _Konto.Location = new System.Drawing.Point(13, 65);
        _Konto.Name = "_Konto";
        _Konto.PlaceholderText = "Samlekonto";
        _Konto.Size = new System.Drawing.Size(100, 23);
        _Konto.TabIndex = 25;
        _Konto.Tag = "listType";
        _Konto.Text = "tabelKontoplan";
        _Konto.Value = 0;
        // 
        // _Type
        // 
        _Type.ListValue = 0;
        _Type.Location = new System.Drawing.Point(13, 36);
        _Type.Name = "_Type";
        _Type.PlaceholderText = "Betalingstype";
        _Type.Size = new System.Drawing.Size(100, 23);
        _Type.TabIndex = 24;
        _Type.Tag = "stringType";
        _Type.Value = "";
        // 
        // panel10
        // 
        panel10.Controls.Add(label89);
        panel10.Controls.Add(label88);
        panel10.Controls.Add(label87);
        panel10.Controls.Add(label30);
        panel10.Controls.Add(label29);
        panel10.Controls.Add(label9);
        panel10.Controls.Add(Bankkonto);
        panel10.Controls.Add(Bank);
        panel10.Controls.Add(Bankterminal3);
        panel10.Controls.Add(Bank3);
        panel10.Controls.Add(Bankkonto3);
        panel10.Controls.Add(Bankterminal2);
        panel10.Controls.Add(Bank2);
        panel10.Controls.Add(Bankkonto2);
        panel10.Controls.Add(Bankterminal1);
        panel10.Controls.Add(Bank1);
        panel10.Controls.Add(Bankkonto1);
        panel10.Location = new System.Drawing.Point(7, 662);
        panel10.Name = "panel10";
        panel10.Size = new System.Drawing.Size(480, 157);
        panel10.TabIndex = 3;
        // 
        // label89
        // 
        label89.AutoSize = true;
        label89.Location = new System.Drawing.Point(458, 10);
        label89.Name = "label89";
        label89.Size = new System.Drawing.Size(12, 15);
        label89.TabIndex = 56;
        label89.Text = "*";
        // 
        // label88
        // 
        label88.AutoSize = true;
        label88.Location = new System.Drawing.Point(322, 10);
        label88.Name = "label88";
        label88.Size = new System.Drawing.Size(12, 15);
        label88.TabIndex = 55;
        label88.Text = "*";
        // 
        // label87
        // 
        label87.AutoSize = true;
        label87.Location = new System.Drawing.Point(86, 10);
        label87.Name = "label87";
        label87.Size = new System.Drawing.Size(12, 15);
        label87.TabIndex = 54;
        label87.Text = "*";
        // 
        // label30
        // 
        label30.AutoSize = true;
        label30.Location = new System.Drawing.Point(418, 10);
        label30.Name = "label30";
        label30.Size = new System.Drawing.Size(39, 15);
        label30.TabIndex = 39;
        label30.Text = "Konto";
        // 
        // label29
        // 
        label29.AutoSize = true;
        label29.Location = new System.Drawing.Point(120, 10);
        label29.Name = "label29";
        label29.Size = new System.Drawing.Size(204, 15);
        label29.TabIndex = 38;
        label29.Text = "Kortnavne i gruppen (komma adskilt)";
        // 
        // label9
        // 
        label9.AutoSize = true;
        label9.Location = new System.Drawing.Point(13, 10);
        label9.Name = "label9";
        label9.Size = new System.Drawing.Size(72, 15);
        label9.TabIndex = 37;
        label9.Text = "Gruppenavn";
        // 
        // Bankkonto
        // 
        Bankkonto.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        Bankkonto.ListValue = 0;
        Bankkonto.Location = new System.Drawing.Point(382, 131);
        Bankkonto.Name = "Bankkonto";
        Bankkonto.Size = new System.Drawing.Size(75, 23);
        Bankkonto.TabIndex = 36;
        Bankkonto.Tag = "listType";
        Bankkonto.Text = "tabelKontoplan";
        Bankkonto.Value = 0;
        // 
        // Bank
        // 
        Bank.ListValue = 0;
        Bank.Location = new System.Drawing.Point(13, 131);
        Bank.Name = "Bank";
        Bank.Size = new System.Drawing.Size(101, 23);
        Bank.TabIndex = 35;
        Bank.Tag = "stringType";
        Bank.Value = "";
        // 
        // Bankterminal3
        // 
        Bankterminal3.ListValue = 0;
        Bankterminal3.Location = new System.Drawing.Point(120, 102);
        Bankterminal3.Name = "Bankterminal3";
        Bankterminal3.Size = new System.Drawing.Size(256, 23);
        Bankterminal3.TabIndex = 34;
        Bankterminal3.Tag = "stringType";
        Bankterminal3.Value = "";
        // 
        // Bank3
        // 
        Bank3.ListValue = 0;
        Bank3.Location = new System.Drawing.Point(13, 102);
        Bank3.Name = "Bank3";
        Bank3.Size = new System.Drawing.Size(101, 23);
        Bank3.TabIndex = 33;
        Bank3.Tag = "stringType";
        Bank3.Value = "";
        // 
        // Bankkonto3
        // 
        Bankkonto3.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        Bankkonto3.ListValue = 0;
        Bankkonto3.Location = new System.Drawing.Point(382, 102);
        Bankkonto3.Name = "Bankkonto3";
        Bankkonto3.Size = new System.Drawing.Size(75, 23);
        Bankkonto3.TabIndex = 32;
        Bankkonto3.Tag = "listType";
        Bankkonto3.Text = "tabelKontoplan";
        Bankkonto3.Value = 0;
        // 
        // Bankterminal2
        // 
        Bankterminal2.ListValue = 0;
        Bankterminal2.Location = new System.Drawing.Point(120, 73);
        Bankterminal2.Name = "Bankterminal2";
        Bankterminal2.Size = new System.Drawing.Size(256, 23);
        Bankterminal2.TabIndex = 31;
        Bankterminal2.Tag = "stringType";
        Bankterminal2.Value = "";
        // 
        // Bank2
        // 
        Bank2.ListValue = 0;
        Bank2.Location = new System.Drawing.Point(13, 73);
        Bank2.Name = "Bank2";
        Bank2.Size = new System.Drawing.Size(101, 23);
        Bank2.TabIndex = 30;
        Bank2.Tag = "stringType";
        Bank2.Value = "";
        // 
        // Bankkonto2
        // 
        Bankkonto2.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        Bankkonto2.ListValue = 0;
        Bankkonto2.Location = new System.Drawing.Point(382, 73);
        Bankkonto2.Name = "Bankkonto2";
        Bankkonto2.Size = new System.Drawing.Size(75, 23);
        Bankkonto2.TabIndex = 29;
        Bankkonto2.Tag = "listType";
        Bankkonto2.Text = "tabelKontoplan";
        Bankkonto2.Value = 0;
        // 
        // Bankterminal1
        // 
        Bankterminal1.ListValue = 0;
        Bankterminal1.Location = new System.Drawing.Point(120, 44);
        Bankterminal1.Name = "Bankterminal1";
        Bankterminal1.Size = new System.Drawing.Size(256, 23);
        Bankterminal1.TabIndex = 28;
        Bankterminal1.Tag = "stringType";
        Bankterminal1.Value = "";
        // 
        // Bank1
        // 
        Bank1.ListValue = 0;
        Bank1.Location = new System.Drawing.Point(13, 44);
        Bank1.Name = "Bank1";
        Bank1.Size = new System.Drawing.Size(101, 23);
        Bank1.TabIndex = 27;
        Bank1.Tag = "stringType";
        Bank1.Value = "";
        // 
        // Bankkonto1
        // 
        Bankkonto1.AutoCompleteCustomSource.AddRange(new string[] { "tabelKontoplan", "kontoID", "Kontonummer" });
        Bankkonto1.ListValue = 0;
        Bankkonto1.Location = new System.Drawing.Point(382, 44);
        Bankkonto1.Name = "Bankkonto1";
        Bankkonto1.Size = new System.Drawing.Size(75, 23);
        Bankkonto1.TabIndex = 25;
        Bankkonto1.Tag = "listType";
        Bankkonto1.Text = "tabelKontoplan";
        Bankkonto1.Value = 0;
        // 
        // panel5
        // 
        panel5.Controls.Add(button34);
        panel5.Controls.Add(FWidgets);
        panel5.Controls.Add(label124);
        panel5.Controls.Add(label108);
        panel5.Controls.Add(Grid);
        panel5.Controls.Add(button25);
        panel5.Controls.Add(button24);
        panel5.Controls.Add(button23);
        panel5.Controls.Add(button22);
        panel5.Controls.Add(button21);
        panel5.Controls.Add(button20);
        panel5.Controls.Add(button19);
        panel5.Controls.Add(button18);
        panel5.Controls.Add(button17);
        panel5.Controls.Add(button15);
        panel5.Controls.Add(label21);
        panel5.Controls.Add(button14);
        panel5.Controls.Add(label20);
        panel5.Controls.Add(label19);
        panel5.Controls.Add(comboBox1);
        panel5.Controls.Add(button13);
        panel5.Controls.Add(button12);
        panel5.Controls.Add(button11);
        panel5.Controls.Add(button10);
        panel5.Controls.Add(button9);
        panel5.Controls.Add(button8);
        panel5.Controls.Add(button7);
        panel5.Controls.Add(label18);
        panel5.Controls.Add(label17);
        panel5.Controls.Add(label16);
        panel5.Controls.Add(label15);
        panel5.Controls.Add(label14);
        panel5.Controls.Add(label13);
        panel5.Controls.Add(label10);
        panel5.Location = new System.Drawing.Point(17, 123);
        panel5.Name = "panel5";
        panel5.Size = new System.Drawing.Size(490, 35);
        panel5.TabIndex = 27;
        // 
        // button34
        // 
        button34.Location = new System.Drawing.Point(431, 331);
        button34.Name = "button34";
        button34.Size = new System.Drawing.Size(30, 30);
        button34.TabIndex = 53;
        button34.Text = "...";
        button34.UseVisualStyleBackColor = true;
        button34.Click += button25_Click;
        // 
        // FWidgets
        // 
        FWidgets.Location = new System.Drawing.Point(184, 334);
        FWidgets.Name = "FWidgets";
        FWidgets.Size = new System.Drawing.Size(241, 23);
        FWidgets.TabIndex = 52;
        FWidgets.Tag = "opsaetning";
        FWidgets.UseVisualStyleBackColor = true;
        FWidgets.Click += button7_Click;
        // 
        // label124
        // 
        label124.AutoSize = true;
        label124.Location = new System.Drawing.Point(19, 338);
        label124.Name = "label124";
        label124.Size = new System.Drawing.Size(92, 15);
        label124.TabIndex = 51;
        label124.Text = "Skygge widgets:";
        // 
        // label108
        // 
        label108.AutoSize = true;
        label108.Location = new System.Drawing.Point(19, 403);
        label108.Name = "label108";
        label108.Size = new System.Drawing.Size(70, 15);
        label108.TabIndex = 50;
        label108.Text = "Linier i POS:";
        // 
        // Grid
        // 
        Grid.AutoSize = true;
        Grid.Location = new System.Drawing.Point(184, 404);
        Grid.Name = "Grid";
        Grid.Size = new System.Drawing.Size(15, 14);
        Grid.TabIndex = 49;
        Grid.Tag = "checkboxType";
        Grid.UseVisualStyleBackColor = true;
        // 
        // button25
        // 
        button25.Location = new System.Drawing.Point(431, 301);
        button25.Name = "button25";
        button25.Size = new System.Drawing.Size(30, 30);
        button25.TabIndex = 30;
        button25.Text = "...";
        button25.UseVisualStyleBackColor = true;
        button25.Click += button25_Click;
        // 
        // button24
        // 
        button24.Location = new System.Drawing.Point(431, 271);
        button24.Name = "button24";
        button24.Size = new System.Drawing.Size(30, 30);
        button24.TabIndex = 29;
        button24.Text = "...";
        button24.UseVisualStyleBackColor = true;
        button24.Click += button25_Click;
        // 
        // button23
        // 
        button23.Location = new System.Drawing.Point(431, 241);
        button23.Name = "button23";
        button23.Size = new System.Drawing.Size(30, 30);
        button23.TabIndex = 28;
        button23.Text = "...";
        button23.UseVisualStyleBackColor = true;
        button23.Click += button25_Click;
        // 
        // button22
        // 
        button22.Location = new System.Drawing.Point(431, 211);
        button22.Name = "button22";
        button22.Size = new System.Drawing.Size(30, 30);
        button22.TabIndex = 27;
        button22.Text = "...";
        button22.UseVisualStyleBackColor = true;
        button22.Click += button25_Click;
        // 
        // button21
        // 
        button21.Location = new System.Drawing.Point(431, 180);
        button21.Name = "button21";
        button21.Size = new System.Drawing.Size(30, 30);
        button21.TabIndex = 26;
        button21.Text = "...";
        button21.UseVisualStyleBackColor = true;
        button21.Click += button25_Click;
        // 
        // button20
        // 
        button20.Location = new System.Drawing.Point(431, 150);
        button20.Name = "button20";
        button20.Size = new System.Drawing.Size(30, 30);
        button20.TabIndex = 25;
        button20.Text = "...";
        button20.UseVisualStyleBackColor = true;
        button20.Click += button25_Click;
        // 
        // button19
        // 
        button19.Location = new System.Drawing.Point(431, 120);
        button19.Name = "button19";
        button19.Size = new System.Drawing.Size(30, 30);
        button19.TabIndex = 24;
        button19.Text = "...";
        button19.UseVisualStyleBackColor = true;
        button19.Click += button25_Click;
        // 
        // button18
        // 
        button18.Location = new System.Drawing.Point(431, 90);
        button18.Name = "button18";
        button18.Size = new System.Drawing.Size(30, 30);
        button18.TabIndex = 23;
        button18.Text = "...";
        button18.UseVisualStyleBackColor = true;
        button18.Click += button25_Click;
        // 
        // button17
        // 
        button17.Location = new System.Drawing.Point(431, 60);
        button17.Name = "button17";
        button17.Size = new System.Drawing.Size(30, 30);
        button17.TabIndex = 22;
        button17.Text = "...";
        button17.UseVisualStyleBackColor = true;
        button17.Click += button25_Click;
        // 
        // button15
        // 
        button15.Location = new System.Drawing.Point(184, 215);
        button15.Name = "button15";
        button15.Size = new System.Drawing.Size(241, 23);
        button15.TabIndex = 19;
        button15.Tag = "opsaetning";
        button15.UseVisualStyleBackColor = true;
        button15.Click += button7_Click;
        // 
        // label21
        // 
        label21.AutoSize = true;
        label21.Location = new System.Drawing.Point(19, 219);
        label21.Name = "label21";
        label21.Size = new System.Drawing.Size(70, 15);
        label21.TabIndex = 18;
        label21.Text = "Fremhævet:";
        // 
        // button14
        // 
        button14.Location = new System.Drawing.Point(184, 275);
        button14.Name = "button14";
        button14.Size = new System.Drawing.Size(241, 23);
        button14.TabIndex = 17;
        button14.Tag = "opsaetning";
        button14.UseVisualStyleBackColor = true;
        button14.Click += button7_Click;
        // 
        // label20
        // 
        label20.AutoSize = true;
        label20.Location = new System.Drawing.Point(19, 279);
        label20.Name = "label20";
        label20.Size = new System.Drawing.Size(80, 15);
        label20.TabIndex = 16;
        label20.Text = "Kant knapper:";
        // 
        // label19
        // 
        label19.AutoSize = true;
        label19.Location = new System.Drawing.Point(19, 17);
        label19.Name = "label19";
        label19.Size = new System.Drawing.Size(39, 15);
        label19.TabIndex = 15;
        label19.Text = "Tema:";
        // 
        // comboBox1
        // 
        comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBox1.FormattingEnabled = true;
        comboBox1.Items.AddRange(new object[] { "Basic Gray", "A bit more Grey", "Moonlight shadow", "Blue shadow", "Green Forest" });
        comboBox1.Location = new System.Drawing.Point(184, 14);
        comboBox1.Name = "comboBox1";
        comboBox1.Size = new System.Drawing.Size(277, 24);
        comboBox1.TabIndex = 14;
        comboBox1.SelectedValueChanged += comboBox1_SelectedValueChanged;
        // 
        // button13
        // 
        button13.Location = new System.Drawing.Point(184, 305);
        button13.Name = "button13";
        button13.Size = new System.Drawing.Size(241, 23);
        button13.TabIndex = 13;
        button13.Tag = "opsaetning";
        button13.UseVisualStyleBackColor = true;
        button13.Click += button7_Click;
        // 
        // button12
        // 
        button12.Location = new System.Drawing.Point(184, 245);
        button12.Name = "button12";
        button12.Size = new System.Drawing.Size(241, 23);
        button12.TabIndex = 12;
        button12.Tag = "opsaetning";
        button12.UseVisualStyleBackColor = true;
        button12.Click += button7_Click;
        // 
        // button11
        // 
        button11.Location = new System.Drawing.Point(184, 184);
        button11.Name = "button11";
        button11.Size = new System.Drawing.Size(241, 23);
        button11.TabIndex = 11;
        button11.Tag = "opsaetning";
        button11.UseVisualStyleBackColor = true;
        button11.Click += button7_Click;
        // 
        // button10
        // 
        button10.Location = new System.Drawing.Point(184, 154);
        button10.Name = "button10";
        button10.Size = new System.Drawing.Size(241, 23);
        button10.TabIndex = 10;
        button10.Tag = "opsaetning";
        button10.UseVisualStyleBackColor = true;
        button10.Click += button7_Click;
        // 
        // button9
        // 
        button9.Location = new System.Drawing.Point(184, 124);
        button9.Name = "button9";
        button9.Size = new System.Drawing.Size(241, 23);
        button9.TabIndex = 9;
        button9.Tag = "opsaetning";
        button9.UseVisualStyleBackColor = true;
        button9.Click += button7_Click;
        // 
        // button8
        // 
        button8.Location = new System.Drawing.Point(184, 94);
        button8.Name = "button8";
        button8.Size = new System.Drawing.Size(241, 23);
        button8.TabIndex = 8;
        button8.Tag = "opsaetning";
        button8.UseVisualStyleBackColor = true;
        button8.Click += button7_Click;
        // 
        // button7
        // 
        button7.Location = new System.Drawing.Point(184, 64);
        button7.Name = "button7";
        button7.Size = new System.Drawing.Size(241, 23);
        button7.TabIndex = 7;
        button7.Tag = "opsaetning";
        button7.UseVisualStyleBackColor = true;
        button7.Click += button7_Click;
        // 
        // label18
        // 
        label18.AutoSize = true;
        label18.Location = new System.Drawing.Point(19, 309);
        label18.Name = "label18";
        label18.Size = new System.Drawing.Size(83, 15);
        label18.TabIndex = 6;
        label18.Text = "Tekst knapper:";
        // 
        // label17
        // 
        label17.AutoSize = true;
        label17.Location = new System.Drawing.Point(19, 249);
        label17.Name = "label17";
        label17.Size = new System.Drawing.Size(108, 15);
        label17.TabIndex = 5;
        label17.Text = "Baggrund knapper:";
        // 
        // label16
        // 
        label16.AutoSize = true;
        label16.Location = new System.Drawing.Point(19, 188);
        label16.Name = "label16";
        label16.Size = new System.Drawing.Size(37, 15);
        label16.TabIndex = 4;
        label16.Text = "Tekst:";
        // 
        // label15
        // 
        label15.AutoSize = true;
        label15.Location = new System.Drawing.Point(19, 160);
        label15.Name = "label15";
        label15.Size = new System.Drawing.Size(133, 15);
        label15.TabIndex = 3;
        label15.Text = "Baggrund vindue panel:";
        // 
        // label14
        // 
        label14.AutoSize = true;
        label14.Location = new System.Drawing.Point(19, 128);
        label14.Name = "label14";
        label14.Size = new System.Drawing.Size(125, 15);
        label14.TabIndex = 2;
        label14.Text = "Baggrund indtastning:";
        // 
        // label13
        // 
        label13.AutoSize = true;
        label13.Location = new System.Drawing.Point(19, 98);
        label13.Name = "label13";
        label13.Size = new System.Drawing.Size(105, 15);
        label13.TabIndex = 1;
        label13.Text = "Baggrund vinduer:";
        // 
        // label10
        // 
        label10.AutoSize = true;
        label10.Location = new System.Drawing.Point(19, 68);
        label10.Name = "label10";
        label10.Size = new System.Drawing.Size(134, 15);
        label10.TabIndex = 0;
        label10.Text = "Baggrund hovedvindue:";
        // 
        // panel6
        // 
        panel6.Controls.Add(panelScroller);
        panel6.Dock = System.Windows.Forms.DockStyle.Fill;
        panel6.Location = new System.Drawing.Point(197, 0);
        panel6.Name = "panel6";
        panel6.Size = new System.Drawing.Size(526, 527);
        panel6.TabIndex = 28;
        // 
        // panelScroller
        // 
        panelScroller.AutoScroll = true;
        panelScroller.Controls.Add(panel9);
        panelScroller.Controls.Add(panel12);
        panelScroller.Controls.Add(panel8);
        panelScroller.Controls.Add(panel4);
        panelScroller.Controls.Add(panel5);
        panelScroller.Controls.Add(panel3);
        panelScroller.Controls.Add(panel7);
        panelScroller.Controls.Add(panel1);
        panelScroller.Controls.Add(panel11);
        panelScroller.Dock = System.Windows.Forms.DockStyle.Left;
        panelScroller.Location = new System.Drawing.Point(0, 0);
        panelScroller.Name = "panelScroller";
        panelScroller.Size = new System.Drawing.Size(529, 527);
        panelScroller.TabIndex = 32;
        panelScroller.Scroll += panelScroller_Scroll;
        // 
        // panel9
        // 
        panel9.Controls.Add(label136);
        panel9.Controls.Add(button38);
        panel9.Location = new System.Drawing.Point(14, 450);
        panel9.Name = "panel9";
        panel9.Size = new System.Drawing.Size(482, 57);
        panel9.TabIndex = 33;
        // 
        // label136
        // 
        label136.AutoSize = true;
        label136.Location = new System.Drawing.Point(20, 20);
        label136.Name = "label136";
        label136.Size = new System.Drawing.Size(216, 15);
        label136.TabIndex = 1;
        label136.Text = "Udskriv adgangslabel til scan selv kasse:";
        // 
        // button38
        // 
        button38.Location = new System.Drawing.Point(269, 12);
        button38.Name = "button38";
        button38.Size = new System.Drawing.Size(30, 30);
        button38.TabIndex = 0;
        button38.Text = "...";
        button38.UseVisualStyleBackColor = true;
        button38.Click += button38_Click;
        // 
        // panel8
        // 
        panel8.Controls.Add(IndBilag);
        panel8.Controls.Add(label139);
        panel8.Controls.Add(label140);
        panel8.Controls.Add(label134);
        panel8.Controls.Add(label135);
        panel8.Controls.Add(ReturOver);
        panel8.Controls.Add(label133);
        panel8.Controls.Add(ReturvTilgode);
        panel8.Controls.Add(label132);
        panel8.Controls.Add(ReturAltid);
        panel8.Controls.Add(label131);
        panel8.Controls.Add(Bilag);
        panel8.Controls.Add(TilgodeFjern);
        panel8.Controls.Add(label8);
        panel8.Controls.Add(label130);
        panel8.Controls.Add(Gavekort);
        panel8.Controls.Add(label129);
        panel8.Controls.Add(label40);
        panel8.Controls.Add(label46);
        panel8.Controls.Add(KlipTilgode);
        panel8.Controls.Add(TilgodeOver);
        panel8.Controls.Add(Tilgode);
        panel8.Controls.Add(label47);
        panel8.Controls.Add(label71);
        panel8.Controls.Add(label72);
        panel8.Controls.Add(label73);
        panel8.Controls.Add(OpenPOS);
        panel8.Controls.Add(label23);
        panel8.Controls.Add(closePOS);
        panel8.Controls.Add(label36);
        panel8.Location = new System.Drawing.Point(14, 334);
        panel8.Name = "panel8";
        panel8.Size = new System.Drawing.Size(490, 38);
        panel8.TabIndex = 32;
        // 
        // IndBilag
        // 
        IndBilag.AutoCompleteCustomSource.AddRange(new string[] { "0", "100000000", "" });
        IndBilag.ListValue = 0;
        IndBilag.Location = new System.Drawing.Point(333, 39);
        IndBilag.Name = "IndBilag";
        IndBilag.Size = new System.Drawing.Size(75, 23);
        IndBilag.TabIndex = 75;
        IndBilag.Tag = "intType";
        IndBilag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        IndBilag.Value = 0;
        // 
        // label139
        // 
        label139.AutoSize = true;
        label139.Location = new System.Drawing.Point(19, 40);
        label139.Name = "label139";
        label139.Size = new System.Drawing.Size(115, 15);
        label139.TabIndex = 76;
        label139.Text = "Næste indkøbsbilag:";
        // 
        // label140
        // 
        label140.AutoSize = true;
        label140.Location = new System.Drawing.Point(414, 44);
        label140.Name = "label140";
        label140.Size = new System.Drawing.Size(12, 15);
        label140.TabIndex = 77;
        label140.Text = "*";
        // 
        // label134
        // 
        label134.AutoSize = true;
        label134.Location = new System.Drawing.Point(414, 185);
        label134.Name = "label134";
        label134.Size = new System.Drawing.Size(12, 15);
        label134.TabIndex = 74;
        label134.Text = "*";
        // 
        // label135
        // 
        label135.AutoSize = true;
        label135.Location = new System.Drawing.Point(19, 185);
        label135.Name = "label135";
        label135.Size = new System.Drawing.Size(153, 15);
        label135.TabIndex = 73;
        label135.Text = "Udskriv returseddel over kr.:";
        // 
        // ReturOver
        // 
        ReturOver.ListValue = 0;
        ReturOver.Location = new System.Drawing.Point(333, 182);
        ReturOver.Name = "ReturOver";
        ReturOver.Size = new System.Drawing.Size(75, 23);
        ReturOver.TabIndex = 72;
        ReturOver.Tag = "decimalType";
        ReturOver.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        ReturOver.Value = new decimal(new int[] { 0, 0, 0, 0 });
        // 
        // label133
        // 
        label133.AutoSize = true;
        label133.Location = new System.Drawing.Point(19, 380);
        label133.Name = "label133";
        label133.Size = new System.Drawing.Size(207, 15);
        label133.TabIndex = 71;
        label133.Text = "Udskriv returseddel ved tilgodeseddel:";
        // 
        // ReturvTilgode
        // 
        ReturvTilgode.AutoSize = true;
        ReturvTilgode.Location = new System.Drawing.Point(333, 381);
        ReturvTilgode.Name = "ReturvTilgode";
        ReturvTilgode.Size = new System.Drawing.Size(15, 14);
        ReturvTilgode.TabIndex = 70;
        ReturvTilgode.Tag = "checkboxType";
        ReturvTilgode.UseVisualStyleBackColor = true;
        // 
        // label132
        // 
        label132.AutoSize = true;
        label132.Location = new System.Drawing.Point(19, 351);
        label132.Name = "label132";
        label132.Size = new System.Drawing.Size(255, 15);
        label132.TabIndex = 69;
        label132.Text = "Udskriv returseddel ved ikke kontant afregning:";
        // 
        // ReturAltid
        // 
        ReturAltid.AutoSize = true;
        ReturAltid.Location = new System.Drawing.Point(333, 352);
        ReturAltid.Name = "ReturAltid";
        ReturAltid.Size = new System.Drawing.Size(15, 14);
        ReturAltid.TabIndex = 68;
        ReturAltid.Tag = "checkboxType";
        ReturAltid.UseVisualStyleBackColor = true;
        // 
        // label40
        // 
        label40.AutoSize = true;
        label40.Location = new System.Drawing.Point(19, 293);
        label40.Name = "label40";
        label40.Size = new System.Drawing.Size(124, 15);
        label40.TabIndex = 46;
        label40.Text = "Klip efter tilgodebevis:";
        // 
        // KlipTilgode
        // 
        KlipTilgode.AutoSize = true;
        KlipTilgode.Location = new System.Drawing.Point(333, 294);
        KlipTilgode.Name = "KlipTilgode";
        KlipTilgode.Size = new System.Drawing.Size(15, 14);
        KlipTilgode.TabIndex = 45;
        KlipTilgode.Tag = "checkboxType";
        KlipTilgode.UseVisualStyleBackColor = true;
        // 
        // panel7
        // 
        panel7.Controls.Add(label122);
        panel7.Controls.Add(button33);
        panel7.Controls.Add(button31);
        panel7.Controls.Add(label119);
        panel7.Controls.Add(visLogo);
        panel7.Controls.Add(label118);
        panel7.Controls.Add(label117);
        panel7.Controls.Add(ShowLogo);
        panel7.Controls.Add(A4);
        panel7.Controls.Add(label113);
        panel7.Controls.Add(label106);
        panel7.Controls.Add(label105);
        panel7.Controls.Add(label31);
        panel7.Controls.Add(printerBarCodeSize2);
        panel7.Controls.Add(label11);
        panel7.Controls.Add(printerBarCodeSize1);
        panel7.Controls.Add(label42);
        panel7.Controls.Add(TilgodeBund);
        panel7.Controls.Add(label41);
        panel7.Controls.Add(BonBund);
        panel7.Controls.Add(Streg2);
        panel7.Controls.Add(label28);
        panel7.Controls.Add(Streg1);
        panel7.Controls.Add(label27);
        panel7.Controls.Add(Bon);
        panel7.Controls.Add(label26);
        panel7.Location = new System.Drawing.Point(17, 171);
        panel7.Name = "panel7";
        panel7.Size = new System.Drawing.Size(490, 50);
        panel7.TabIndex = 28;
        // 
        // label122
        // 
        label122.AutoSize = true;
        label122.Location = new System.Drawing.Point(159, 398);
        label122.Name = "label122";
        label122.Size = new System.Drawing.Size(178, 75);
        label122.TabIndex = 67;
        label122.Text = "Logo ideelt 2000 bred og 500 høj\r\n\r\nHøjde op til 500 er Afdeling 0\r\nHøjde op til 1000 er Afdeling 1\r\no.s.v.\r\n";
        // 
        // button33
        // 
        button33.Location = new System.Drawing.Point(240, 671);
        button33.Name = "button33";
        button33.Size = new System.Drawing.Size(75, 75);
        button33.TabIndex = 66;
        button33.Text = "Opdater";
        button33.UseVisualStyleBackColor = true;
        button33.Click += button33_Click;
        // 
        // button31
        // 
        button31.Location = new System.Drawing.Point(159, 671);
        button31.Name = "button31";
        button31.Size = new System.Drawing.Size(75, 75);
        button31.TabIndex = 64;
        button31.Text = "Nulstil";
        button31.UseVisualStyleBackColor = true;
        button31.Click += button31_Click;
        // 
        // label119
        // 
        label119.AutoSize = true;
        label119.Location = new System.Drawing.Point(161, 641);
        label119.Name = "label119";
        label119.Size = new System.Drawing.Size(76, 15);
        label119.TabIndex = 63;
        label119.Text = "Udskriv logo:";
        // 
        // visLogo
        // 
        visLogo.AutoSize = true;
        visLogo.Location = new System.Drawing.Point(358, 642);
        visLogo.Name = "visLogo";
        visLogo.Size = new System.Drawing.Size(15, 14);
        visLogo.TabIndex = 62;
        visLogo.Tag = "checkboxType";
        visLogo.UseVisualStyleBackColor = true;
        // 
        // label118
        // 
        label118.AutoSize = true;
        label118.Location = new System.Drawing.Point(159, 486);
        label118.Name = "label118";
        label118.Size = new System.Drawing.Size(150, 15);
        label118.TabIndex = 61;
        label118.Text = "Drag and Drap nyt logo her";
        label118.Click += ShowLogo_Click;
        label118.DragDrop += ShowLogo_DragDrop;
        label118.DragEnter += ShowLogo_DragEnter;
        // 
        // label117
        // 
        label117.AutoSize = true;
        label117.Location = new System.Drawing.Point(19, 398);
        label117.Name = "label117";
        label117.Size = new System.Drawing.Size(77, 15);
        label117.TabIndex = 60;
        label117.Text = "Logo på bon:";
        // 
        // ShowLogo
        // 
        ShowLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        ShowLogo.Location = new System.Drawing.Point(159, 505);
        ShowLogo.Name = "ShowLogo";
        ShowLogo.Size = new System.Drawing.Size(300, 118);
        ShowLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        ShowLogo.TabIndex = 59;
        ShowLogo.TabStop = false;
        ShowLogo.Click += ShowLogo_Click;
        ShowLogo.DragDrop += ShowLogo_DragDrop;
        ShowLogo.DragEnter += ShowLogo_DragEnter;
        // 
        // A4
        // 
        A4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        A4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        A4.FormattingEnabled = true;
        A4.Location = new System.Drawing.Point(159, 350);
        A4.Name = "A4";
        A4.Size = new System.Drawing.Size(290, 24);
        A4.TabIndex = 58;
        // 
        // label113
        // 
        label113.AutoSize = true;
        label113.Location = new System.Drawing.Point(19, 353);
        label113.Name = "label113";
        label113.Size = new System.Drawing.Size(62, 15);
        label113.TabIndex = 57;
        label113.Text = "A4 printer:";
        // 
        // label106
        // 
        label106.AutoSize = true;
        label106.Location = new System.Drawing.Point(455, 255);
        label106.Name = "label106";
        label106.Size = new System.Drawing.Size(12, 15);
        label106.TabIndex = 56;
        label106.Text = "*";
        // 
        // label105
        // 
        label105.AutoSize = true;
        label105.Location = new System.Drawing.Point(455, 167);
        label105.Name = "label105";
        label105.Size = new System.Drawing.Size(12, 15);
        label105.TabIndex = 55;
        label105.Text = "*";
        // 
        // label31
        // 
        label31.AutoSize = true;
        label31.Location = new System.Drawing.Point(161, 132);
        label31.Name = "label31";
        label31.Size = new System.Drawing.Size(113, 15);
        label31.TabIndex = 48;
        label31.Text = "40x32mm prislabels:";
        // 
        // printerBarCodeSize2
        // 
        printerBarCodeSize2.AutoSize = true;
        printerBarCodeSize2.Location = new System.Drawing.Point(358, 133);
        printerBarCodeSize2.Name = "printerBarCodeSize2";
        printerBarCodeSize2.Size = new System.Drawing.Size(15, 14);
        printerBarCodeSize2.TabIndex = 47;
        printerBarCodeSize2.Tag = "checkboxType";
        printerBarCodeSize2.UseVisualStyleBackColor = true;
        // 
        // label11
        // 
        label11.AutoSize = true;
        label11.Location = new System.Drawing.Point(161, 79);
        label11.Name = "label11";
        label11.Size = new System.Drawing.Size(113, 15);
        label11.TabIndex = 44;
        label11.Text = "40x32mm prislabels:";
        // 
        // printerBarCodeSize1
        // 
        printerBarCodeSize1.AutoSize = true;
        printerBarCodeSize1.Location = new System.Drawing.Point(358, 80);
        printerBarCodeSize1.Name = "printerBarCodeSize1";
        printerBarCodeSize1.Size = new System.Drawing.Size(15, 14);
        printerBarCodeSize1.TabIndex = 43;
        printerBarCodeSize1.Tag = "checkboxType";
        printerBarCodeSize1.UseVisualStyleBackColor = true;
        // 
        // label42
        // 
        label42.AutoSize = true;
        label42.Location = new System.Drawing.Point(17, 252);
        label42.Name = "label42";
        label42.Size = new System.Drawing.Size(81, 15);
        label42.TabIndex = 26;
        label42.Text = "Tilgode bund:";
        // 
        // TilgodeBund
        // 
        TilgodeBund.ListValue = 0;
        TilgodeBund.Location = new System.Drawing.Point(159, 252);
        TilgodeBund.Multiline = true;
        TilgodeBund.Name = "TilgodeBund";
        TilgodeBund.Size = new System.Drawing.Size(290, 82);
        TilgodeBund.TabIndex = 25;
        TilgodeBund.Tag = "stringType";
        TilgodeBund.Value = "";
        // 
        // label41
        // 
        label41.AutoSize = true;
        label41.Location = new System.Drawing.Point(17, 164);
        label41.Name = "label41";
        label41.Size = new System.Drawing.Size(59, 15);
        label41.TabIndex = 24;
        label41.Text = "BonBund:";
        // 
        // BonBund
        // 
        BonBund.ListValue = 0;
        BonBund.Location = new System.Drawing.Point(159, 164);
        BonBund.Multiline = true;
        BonBund.Name = "BonBund";
        BonBund.Size = new System.Drawing.Size(290, 82);
        BonBund.TabIndex = 23;
        BonBund.Tag = "stringType";
        BonBund.Value = "";
        // 
        // Streg2
        // 
        Streg2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        Streg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        Streg2.FormattingEnabled = true;
        Streg2.Location = new System.Drawing.Point(159, 103);
        Streg2.Name = "Streg2";
        Streg2.Size = new System.Drawing.Size(290, 24);
        Streg2.TabIndex = 19;
        // 
        // label28
        // 
        label28.AutoSize = true;
        label28.Location = new System.Drawing.Point(17, 106);
        label28.Name = "label28";
        label28.Size = new System.Drawing.Size(72, 15);
        label28.TabIndex = 18;
        label28.Text = "Stregkode 2:";
        // 
        // Streg1
        // 
        Streg1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        Streg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        Streg1.FormattingEnabled = true;
        Streg1.Location = new System.Drawing.Point(159, 50);
        Streg1.Name = "Streg1";
        Streg1.Size = new System.Drawing.Size(290, 24);
        Streg1.TabIndex = 17;
        // 
        // label27
        // 
        label27.AutoSize = true;
        label27.Location = new System.Drawing.Point(17, 53);
        label27.Name = "label27";
        label27.Size = new System.Drawing.Size(72, 15);
        label27.TabIndex = 16;
        label27.Text = "Stregkode 1:";
        // 
        // Bon
        // 
        Bon.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        Bon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        Bon.FormattingEnabled = true;
        Bon.Location = new System.Drawing.Point(159, 10);
        Bon.Name = "Bon";
        Bon.Size = new System.Drawing.Size(290, 24);
        Bon.TabIndex = 15;
        // 
        // label26
        // 
        label26.AutoSize = true;
        label26.Location = new System.Drawing.Point(17, 13);
        label26.Name = "label26";
        label26.Size = new System.Drawing.Size(66, 15);
        label26.TabIndex = 0;
        label26.Text = "Bonprinter:";
        // 
        // panel1
        // 
        panel1.Controls.Add(label120);
        panel1.Controls.Add(button32);
        panel1.Controls.Add(label110);
        panel1.Controls.Add(RegKonto);
        panel1.Controls.Add(label111);
        panel1.Controls.Add(CVR);
        panel1.Controls.Add(label107);
        panel1.Controls.Add(label98);
        panel1.Controls.Add(label97);
        panel1.Controls.Add(label96);
        panel1.Controls.Add(label95);
        panel1.Controls.Add(label94);
        panel1.Controls.Add(label93);
        panel1.Controls.Add(label92);
        panel1.Controls.Add(label91);
        panel1.Controls.Add(label90);
        panel1.Controls.Add(label43);
        panel1.Controls.Add(Afdelinger);
        panel1.Controls.Add(label39);
        panel1.Controls.Add(label1);
        panel1.Controls.Add(Firmanavn);
        panel1.Controls.Add(Mail);
        panel1.Controls.Add(Telefon);
        panel1.Controls.Add(ByNavn);
        panel1.Controls.Add(Postnummer);
        panel1.Controls.Add(Adresse2);
        panel1.Controls.Add(Adresse);
        panel1.Controls.Add(label7);
        panel1.Controls.Add(label2);
        panel1.Controls.Add(label6);
        panel1.Controls.Add(label3);
        panel1.Controls.Add(label5);
        panel1.Controls.Add(label4);
        panel1.Location = new System.Drawing.Point(22, 15);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(490, 38);
        panel1.TabIndex = 23;
        // 
        // label120
        // 
        label120.AutoSize = true;
        label120.Location = new System.Drawing.Point(159, 493);
        label120.Name = "label120";
        label120.Size = new System.Drawing.Size(104, 15);
        label120.TabIndex = 69;
        label120.Text = "Slet valgt afdeling:";
        // 
        // button32
        // 
        button32.Location = new System.Drawing.Point(273, 484);
        button32.Name = "button32";
        button32.Size = new System.Drawing.Size(32, 32);
        button32.TabIndex = 68;
        button32.Text = "-";
        button32.UseVisualStyleBackColor = true;
        button32.Click += button32_Click;
        // 
        // Afdelinger
        // 
        Afdelinger.Controls.Add(_Byttedage);
        Afdelinger.Controls.Add(_Afd);
        Afdelinger.Controls.Add(_Navn);
        Afdelinger.EditorText = "";
        Afdelinger.Location = new System.Drawing.Point(159, 346);
        Afdelinger.Name = "Afdelinger";
        Afdelinger.Size = new System.Drawing.Size(249, 136);
        Afdelinger.TabIndex = 18;
        Afdelinger.TabStop = true;
        // 
        // _Byttedage
        // 
        _Byttedage.ListValue = 0;
        _Byttedage.Location = new System.Drawing.Point(24, 81);
        _Byttedage.Name = "_Byttedage";
        _Byttedage.PlaceholderText = "Byttedage";
        _Byttedage.Size = new System.Drawing.Size(100, 23);
        _Byttedage.TabIndex = 28;
        _Byttedage.Tag = "intType";
        _Byttedage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        _Byttedage.Value = 0;
        // 
        // _Afd
        // 
        _Afd.ListValue = 0;
        _Afd.Location = new System.Drawing.Point(24, 52);
        _Afd.Name = "_Afd";
        _Afd.PlaceholderText = "Afdeling";
        _Afd.Size = new System.Drawing.Size(100, 23);
        _Afd.TabIndex = 27;
        _Afd.Tag = "intType";
        _Afd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        _Afd.Value = 0;
        // 
        // _Navn
        // 
        _Navn.ListValue = 0;
        _Navn.Location = new System.Drawing.Point(24, 23);
        _Navn.Name = "_Navn";
        _Navn.PlaceholderText = "Butiksnavn";
        _Navn.Size = new System.Drawing.Size(100, 23);
        _Navn.TabIndex = 24;
        _Navn.Tag = "stringType";
        _Navn.Text = "Navn";
        _Navn.Value = "Navn";
        // 
        // label110
        // 
        label110.AutoSize = true;
        label110.Location = new System.Drawing.Point(411, 244);
        label110.Name = "label110";
        label110.Size = new System.Drawing.Size(12, 15);
        label110.TabIndex = 67;
        label110.Text = "*";
        // 
        // RegKonto
        // 
        RegKonto.ListValue = 0;
        RegKonto.Location = new System.Drawing.Point(159, 241);
        RegKonto.Name = "RegKonto";
        RegKonto.Size = new System.Drawing.Size(249, 23);
        RegKonto.TabIndex = 65;
        RegKonto.Tag = "stringType";
        RegKonto.Value = "";
        // 
        // label111
        // 
        label111.AutoSize = true;
        label111.Location = new System.Drawing.Point(20, 244);
        label111.Name = "label111";
        label111.Size = new System.Drawing.Size(67, 15);
        label111.TabIndex = 66;
        label111.Text = "Bankkonto:";
        // 
        // CVR
        // 
        CVR.ListValue = 0;
        CVR.Location = new System.Drawing.Point(159, 154);
        CVR.Name = "CVR";
        CVR.Size = new System.Drawing.Size(249, 23);
        CVR.TabIndex = 64;
        CVR.Tag = "stringType";
        CVR.Value = "";
        // 
        // label107
        // 
        label107.AutoSize = true;
        label107.Location = new System.Drawing.Point(159, 317);
        label107.Name = "label107";
        label107.Size = new System.Drawing.Size(247, 15);
        label107.TabIndex = 63;
        label107.Text = "Afdeling 0 skal være der som primær afdeling";
        // 
        // label98
        // 
        label98.AutoSize = true;
        label98.Location = new System.Drawing.Point(87, 347);
        label98.Name = "label98";
        label98.Size = new System.Drawing.Size(12, 15);
        label98.TabIndex = 62;
        label98.Text = "*";
        // 
        // label97
        // 
        label97.AutoSize = true;
        label97.Location = new System.Drawing.Point(411, 215);
        label97.Name = "label97";
        label97.Size = new System.Drawing.Size(12, 15);
        label97.TabIndex = 61;
        label97.Text = "*";
        // 
        // label96
        // 
        label96.AutoSize = true;
        label96.Location = new System.Drawing.Point(311, 186);
        label96.Name = "label96";
        label96.Size = new System.Drawing.Size(12, 15);
        label96.TabIndex = 60;
        label96.Text = "*";
        // 
        // label95
        // 
        label95.AutoSize = true;
        label95.Location = new System.Drawing.Point(411, 128);
        label95.Name = "label95";
        label95.Size = new System.Drawing.Size(12, 15);
        label95.TabIndex = 59;
        label95.Text = "*";
        // 
        // label94
        // 
        label94.AutoSize = true;
        label94.Location = new System.Drawing.Point(411, 157);
        label94.Name = "label94";
        label94.Size = new System.Drawing.Size(12, 15);
        label94.TabIndex = 58;
        label94.Text = "*";
        // 
        // label93
        // 
        label93.AutoSize = true;
        label93.Location = new System.Drawing.Point(311, 99);
        label93.Name = "label93";
        label93.Size = new System.Drawing.Size(12, 15);
        label93.TabIndex = 57;
        label93.Text = "*";
        // 
        // label92
        // 
        label92.AutoSize = true;
        label92.Location = new System.Drawing.Point(411, 70);
        label92.Name = "label92";
        label92.Size = new System.Drawing.Size(12, 15);
        label92.TabIndex = 56;
        label92.Text = "*";
        // 
        // label91
        // 
        label91.AutoSize = true;
        label91.Location = new System.Drawing.Point(411, 42);
        label91.Name = "label91";
        label91.Size = new System.Drawing.Size(12, 15);
        label91.TabIndex = 55;
        label91.Text = "*";
        // 
        // label90
        // 
        label90.AutoSize = true;
        label90.Location = new System.Drawing.Point(411, 12);
        label90.Name = "label90";
        label90.Size = new System.Drawing.Size(12, 15);
        label90.TabIndex = 54;
        label90.Text = "*";
        // 
        // label43
        // 
        label43.AutoSize = true;
        label43.Location = new System.Drawing.Point(20, 346);
        label43.Name = "label43";
        label43.Size = new System.Drawing.Size(65, 15);
        label43.TabIndex = 19;
        label43.Text = "Afdelinger:";
        // 
        // label39
        // 
        label39.AutoSize = true;
        label39.Location = new System.Drawing.Point(20, 157);
        label39.Name = "label39";
        label39.Size = new System.Drawing.Size(81, 15);
        label39.TabIndex = 17;
        label39.Text = "CVR nummer:";
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(20, 12);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(66, 15);
        label1.TabIndex = 9;
        label1.Text = "Firmanavn:";
        // 
        // Firmanavn
        // 
        Firmanavn.ListValue = 0;
        Firmanavn.Location = new System.Drawing.Point(159, 9);
        Firmanavn.Name = "Firmanavn";
        Firmanavn.Size = new System.Drawing.Size(249, 23);
        Firmanavn.TabIndex = 0;
        Firmanavn.Tag = "stringType";
        Firmanavn.Value = "";
        // 
        // Mail
        // 
        Mail.ListValue = 0;
        Mail.Location = new System.Drawing.Point(159, 212);
        Mail.Name = "Mail";
        Mail.Size = new System.Drawing.Size(249, 23);
        Mail.TabIndex = 3;
        Mail.Tag = "stringType";
        Mail.Value = "";
        // 
        // Telefon
        // 
        Telefon.ListValue = 0;
        Telefon.Location = new System.Drawing.Point(159, 183);
        Telefon.Name = "Telefon";
        Telefon.Size = new System.Drawing.Size(146, 23);
        Telefon.TabIndex = 4;
        Telefon.Tag = "stringType";
        Telefon.Value = "";
        // 
        // ByNavn
        // 
        ByNavn.ListValue = 0;
        ByNavn.Location = new System.Drawing.Point(159, 125);
        ByNavn.Name = "ByNavn";
        ByNavn.Size = new System.Drawing.Size(249, 23);
        ByNavn.TabIndex = 5;
        ByNavn.Tag = "stringType";
        ByNavn.Value = "";
        // 
        // Postnummer
        // 
        Postnummer.ListValue = 0;
        Postnummer.Location = new System.Drawing.Point(159, 96);
        Postnummer.Name = "Postnummer";
        Postnummer.Size = new System.Drawing.Size(146, 23);
        Postnummer.TabIndex = 6;
        Postnummer.Tag = "stringType";
        Postnummer.Value = "";
        // 
        // Adresse2
        // 
        Adresse2.ListValue = 0;
        Adresse2.Location = new System.Drawing.Point(159, 67);
        Adresse2.Name = "Adresse2";
        Adresse2.Size = new System.Drawing.Size(249, 23);
        Adresse2.TabIndex = 7;
        Adresse2.Tag = "stringType";
        Adresse2.Value = "";
        // 
        // Adresse
        // 
        Adresse.ListValue = 0;
        Adresse.Location = new System.Drawing.Point(159, 38);
        Adresse.Name = "Adresse";
        Adresse.Size = new System.Drawing.Size(249, 23);
        Adresse.TabIndex = 8;
        Adresse.Tag = "stringType";
        Adresse.Value = "";
        // 
        // label7
        // 
        label7.AutoSize = true;
        label7.Location = new System.Drawing.Point(20, 215);
        label7.Name = "label7";
        label7.Size = new System.Drawing.Size(33, 15);
        label7.TabIndex = 15;
        label7.Text = "Mail:";
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(20, 41);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(51, 15);
        label2.TabIndex = 10;
        label2.Text = "Adresse:";
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.Location = new System.Drawing.Point(20, 186);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(95, 15);
        label6.TabIndex = 14;
        label6.Text = "Telefonnummer:";
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(20, 70);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(73, 15);
        label3.TabIndex = 11;
        label3.Text = "Adresse evt.:";
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(20, 128);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(23, 15);
        label5.TabIndex = 13;
        label5.Text = "By:";
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(20, 99);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(79, 15);
        label4.TabIndex = 12;
        label4.Text = "Postnummer:";
        // 
        // panel11
        // 
        panel11.Controls.Add(LabelMail);
        panel11.Controls.Add(FakturaModtager);
        panel11.Controls.Add(label114);
        panel11.Controls.Add(MailFaktura);
        panel11.Controls.Add(label80);
        panel11.Controls.Add(label79);
        panel11.Controls.Add(label78);
        panel11.Controls.Add(label77);
        panel11.Controls.Add(label76);
        panel11.Controls.Add(label45);
        panel11.Controls.Add(MailBon);
        panel11.Controls.Add(label44);
        panel11.Controls.Add(MailAfsender);
        panel11.Controls.Add(label38);
        panel11.Controls.Add(MailKodeord);
        panel11.Controls.Add(label35);
        panel11.Controls.Add(MailBruger);
        panel11.Controls.Add(label33);
        panel11.Controls.Add(MailPort);
        panel11.Controls.Add(label32);
        panel11.Controls.Add(MailServer);
        panel11.Location = new System.Drawing.Point(17, 230);
        panel11.Name = "panel11";
        panel11.Size = new System.Drawing.Size(490, 45);
        panel11.TabIndex = 30;
        // 
        // LabelMail
        // 
        LabelMail.AutoSize = true;
        LabelMail.Location = new System.Drawing.Point(20, 319);
        LabelMail.Name = "LabelMail";
        LabelMail.Size = new System.Drawing.Size(104, 15);
        LabelMail.TabIndex = 62;
        LabelMail.Text = "Faktura modtager:";
        // 
        // FakturaModtager
        // 
        FakturaModtager.ListValue = 0;
        FakturaModtager.Location = new System.Drawing.Point(159, 316);
        FakturaModtager.Name = "FakturaModtager";
        FakturaModtager.PlaceholderText = "mail@somebody.dk";
        FakturaModtager.Size = new System.Drawing.Size(249, 23);
        FakturaModtager.TabIndex = 61;
        FakturaModtager.Tag = "stringType";
        FakturaModtager.Value = "";
        // 
        // label114
        // 
        label114.AutoSize = true;
        label114.Location = new System.Drawing.Point(20, 348);
        label114.Name = "label114";
        label114.Size = new System.Drawing.Size(95, 15);
        label114.TabIndex = 60;
        label114.Text = "Mail ved faktura:";
        // 
        // MailFaktura
        // 
        MailFaktura.ListValue = 0;
        MailFaktura.Location = new System.Drawing.Point(159, 345);
        MailFaktura.Multiline = true;
        MailFaktura.Name = "MailFaktura";
        MailFaktura.Size = new System.Drawing.Size(249, 102);
        MailFaktura.TabIndex = 59;
        MailFaktura.Tag = "stringType";
        MailFaktura.Value = "";
        // 
        // label80
        // 
        label80.AutoSize = true;
        label80.Location = new System.Drawing.Point(414, 145);
        label80.Name = "label80";
        label80.Size = new System.Drawing.Size(12, 15);
        label80.TabIndex = 58;
        label80.Text = "*";
        // 
        // label79
        // 
        label79.AutoSize = true;
        label79.Location = new System.Drawing.Point(414, 96);
        label79.Name = "label79";
        label79.Size = new System.Drawing.Size(12, 15);
        label79.TabIndex = 57;
        label79.Text = "*";
        // 
        // label78
        // 
        label78.AutoSize = true;
        label78.Location = new System.Drawing.Point(414, 67);
        label78.Name = "label78";
        label78.Size = new System.Drawing.Size(12, 15);
        label78.TabIndex = 56;
        label78.Text = "*";
        // 
        // label77
        // 
        label77.AutoSize = true;
        label77.Location = new System.Drawing.Point(218, 39);
        label77.Name = "label77";
        label77.Size = new System.Drawing.Size(12, 15);
        label77.TabIndex = 55;
        label77.Text = "*";
        // 
        // label76
        // 
        label76.AutoSize = true;
        label76.Location = new System.Drawing.Point(414, 13);
        label76.Name = "label76";
        label76.Size = new System.Drawing.Size(12, 15);
        label76.TabIndex = 54;
        label76.Text = "*";
        // 
        // label45
        // 
        label45.AutoSize = true;
        label45.Location = new System.Drawing.Point(20, 170);
        label45.Name = "label45";
        label45.Size = new System.Drawing.Size(79, 15);
        label45.TabIndex = 26;
        label45.Text = "Mail ved bon:";
        // 
        // MailBon
        // 
        MailBon.ListValue = 0;
        MailBon.Location = new System.Drawing.Point(159, 170);
        MailBon.Multiline = true;
        MailBon.Name = "MailBon";
        MailBon.Size = new System.Drawing.Size(249, 102);
        MailBon.TabIndex = 25;
        MailBon.Tag = "stringType";
        MailBon.Value = "";
        // 
        // label44
        // 
        label44.AutoSize = true;
        label44.Location = new System.Drawing.Point(20, 144);
        label44.Name = "label44";
        label44.Size = new System.Drawing.Size(81, 15);
        label44.TabIndex = 19;
        label44.Text = "Mail afsender:";
        // 
        // MailAfsender
        // 
        MailAfsender.ListValue = 0;
        MailAfsender.Location = new System.Drawing.Point(159, 141);
        MailAfsender.Name = "MailAfsender";
        MailAfsender.PlaceholderText = "mail@somebody.dk";
        MailAfsender.Size = new System.Drawing.Size(249, 23);
        MailAfsender.TabIndex = 18;
        MailAfsender.Tag = "stringType";
        MailAfsender.Value = "";
        // 
        // label38
        // 
        label38.AutoSize = true;
        label38.Location = new System.Drawing.Point(20, 95);
        label38.Name = "label38";
        label38.Size = new System.Drawing.Size(80, 15);
        label38.TabIndex = 17;
        label38.Text = "Mail kodeord:";
        // 
        // MailKodeord
        // 
        MailKodeord.ListValue = 0;
        MailKodeord.Location = new System.Drawing.Point(159, 92);
        MailKodeord.Name = "MailKodeord";
        MailKodeord.Size = new System.Drawing.Size(249, 23);
        MailKodeord.TabIndex = 16;
        MailKodeord.Tag = "stringType";
        MailKodeord.Value = "";
        // 
        // label35
        // 
        label35.AutoSize = true;
        label35.Location = new System.Drawing.Point(20, 66);
        label35.Name = "label35";
        label35.Size = new System.Drawing.Size(71, 15);
        label35.TabIndex = 15;
        label35.Text = "Mail bruger:";
        // 
        // MailBruger
        // 
        MailBruger.ListValue = 0;
        MailBruger.Location = new System.Drawing.Point(159, 63);
        MailBruger.Name = "MailBruger";
        MailBruger.Size = new System.Drawing.Size(249, 23);
        MailBruger.TabIndex = 14;
        MailBruger.Tag = "stringType";
        MailBruger.Value = "";
        // 
        // label33
        // 
        label33.AutoSize = true;
        label33.Location = new System.Drawing.Point(20, 37);
        label33.Name = "label33";
        label33.Size = new System.Drawing.Size(58, 15);
        label33.TabIndex = 13;
        label33.Text = "Mail port:";
        // 
        // MailPort
        // 
        MailPort.ListValue = 0;
        MailPort.Location = new System.Drawing.Point(159, 34);
        MailPort.Name = "MailPort";
        MailPort.Size = new System.Drawing.Size(53, 23);
        MailPort.TabIndex = 12;
        MailPort.Tag = "intType";
        MailPort.Text = "587";
        MailPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        MailPort.Value = 587;
        // 
        // label32
        // 
        label32.AutoSize = true;
        label32.Location = new System.Drawing.Point(20, 8);
        label32.Name = "label32";
        label32.Size = new System.Drawing.Size(67, 15);
        label32.TabIndex = 11;
        label32.Text = "Mail server:";
        // 
        // MailServer
        // 
        MailServer.ListValue = 0;
        MailServer.Location = new System.Drawing.Point(159, 5);
        MailServer.Name = "MailServer";
        MailServer.Size = new System.Drawing.Size(249, 23);
        MailServer.TabIndex = 10;
        MailServer.Tag = "stringType";
        MailServer.Value = "";
        // 
        // panel12
        // 
        panel12.Controls.Add(loginID);
        panel12.Controls.Add(button26);
        panel12.Controls.Add(TestDato);
        panel12.Controls.Add(label112);
        panel12.Controls.Add(label104);
        panel12.Controls.Add(label103);
        panel12.Controls.Add(label102);
        panel12.Controls.Add(label101);
        panel12.Controls.Add(label100);
        panel12.Controls.Add(label99);
        panel12.Controls.Add(label70);
        panel12.Controls.Add(label69);
        panel12.Controls.Add(edAuto);
        panel12.Controls.Add(dAPI);
        panel12.Controls.Add(dFirmaID);
        panel12.Controls.Add(dClientSecret);
        panel12.Controls.Add(label64);
        panel12.Controls.Add(label65);
        panel12.Controls.Add(label66);
        panel12.Controls.Add(label67);
        panel12.Controls.Add(dClientID);
        panel12.Controls.Add(label68);
        panel12.Controls.Add(eDepartment);
        panel12.Controls.Add(eJournalNr);
        panel12.Controls.Add(eYear);
        panel12.Controls.Add(label63);
        panel12.Controls.Add(label62);
        panel12.Controls.Add(label61);
        panel12.Controls.Add(label60);
        panel12.Controls.Add(eToken);
        panel12.Controls.Add(label59);
        panel12.Location = new System.Drawing.Point(23, 290);
        panel12.Name = "panel12";
        panel12.Size = new System.Drawing.Size(490, 38);
        panel12.TabIndex = 31;
        // 
        // loginID
        // 
        loginID.AutoCompleteCustomSource.AddRange(new string[] { "tabelLogin", "loginID", "Username" });
        loginID.ListValue = 0;
        loginID.Location = new System.Drawing.Point(159, 402);
        loginID.Name = "loginID";
        loginID.Size = new System.Drawing.Size(128, 23);
        loginID.TabIndex = 71;
        loginID.Tag = "listType";
        loginID.Text = "tabelLogin";
        loginID.Value = 0;
        // 
        // button26
        // 
        button26.Location = new System.Drawing.Point(339, 358);
        button26.Name = "button26";
        button26.Size = new System.Drawing.Size(75, 75);
        button26.TabIndex = 70;
        button26.Text = "Test\r\nopsætning";
        button26.UseVisualStyleBackColor = true;
        button26.Click += button26_Click;
        // 
        // TestDato
        // 
        TestDato.ListValue = 0;
        TestDato.Location = new System.Drawing.Point(159, 373);
        TestDato.Name = "TestDato";
        TestDato.Size = new System.Drawing.Size(129, 23);
        TestDato.TabIndex = 69;
        TestDato.Tag = "dateType";
        TestDato.Value = new System.DateTime(1969, 1, 1, 0, 0, 0, 0);
        // 
        // label112
        // 
        label112.AutoSize = true;
        label112.Location = new System.Drawing.Point(21, 376);
        label112.Name = "label112";
        label112.Size = new System.Drawing.Size(58, 15);
        label112.TabIndex = 68;
        label112.Text = "Test dato:";
        // 
        // label104
        // 
        label104.AutoSize = true;
        label104.Location = new System.Drawing.Point(293, 270);
        label104.Name = "label104";
        label104.Size = new System.Drawing.Size(12, 15);
        label104.TabIndex = 67;
        label104.Text = "*";
        // 
        // label103
        // 
        label103.AutoSize = true;
        label103.Location = new System.Drawing.Point(416, 297);
        label103.Name = "label103";
        label103.Size = new System.Drawing.Size(12, 15);
        label103.TabIndex = 66;
        label103.Text = "*";
        // 
        // label102
        // 
        label102.AutoSize = true;
        label102.Location = new System.Drawing.Point(416, 243);
        label102.Name = "label102";
        label102.Size = new System.Drawing.Size(12, 15);
        label102.TabIndex = 65;
        label102.Text = "*";
        // 
        // label101
        // 
        label101.AutoSize = true;
        label101.Location = new System.Drawing.Point(416, 216);
        label101.Name = "label101";
        label101.Size = new System.Drawing.Size(12, 15);
        label101.TabIndex = 64;
        label101.Text = "*";
        // 
        // label100
        // 
        label100.AutoSize = true;
        label100.Location = new System.Drawing.Point(260, 63);
        label100.Name = "label100";
        label100.Size = new System.Drawing.Size(12, 15);
        label100.TabIndex = 63;
        label100.Text = "*";
        // 
        // label99
        // 
        label99.AutoSize = true;
        label99.Location = new System.Drawing.Point(418, 35);
        label99.Name = "label99";
        label99.Size = new System.Drawing.Size(12, 15);
        label99.TabIndex = 62;
        label99.Text = "*";
        // 
        // label70
        // 
        label70.AutoSize = true;
        label70.Location = new System.Drawing.Point(219, 116);
        label70.Name = "label70";
        label70.Size = new System.Drawing.Size(126, 15);
        label70.TabIndex = 42;
        label70.Text = "Blank = ingen afdeling";
        // 
        // label69
        // 
        label69.AutoSize = true;
        label69.Location = new System.Drawing.Point(22, 469);
        label69.Name = "label69";
        label69.Size = new System.Drawing.Size(132, 15);
        label69.TabIndex = 41;
        label69.Text = "Automatisk overførelse:";
        // 
        // edAuto
        // 
        edAuto.AutoSize = true;
        edAuto.Location = new System.Drawing.Point(162, 471);
        edAuto.Name = "edAuto";
        edAuto.Size = new System.Drawing.Size(15, 14);
        edAuto.TabIndex = 40;
        edAuto.UseVisualStyleBackColor = true;
        // 
        // dAPI
        // 
        dAPI.ListValue = 0;
        dAPI.Location = new System.Drawing.Point(159, 294);
        dAPI.Name = "dAPI";
        dAPI.Size = new System.Drawing.Size(251, 23);
        dAPI.TabIndex = 39;
        dAPI.Tag = "stringType";
        dAPI.Value = "";
        // 
        // dFirmaID
        // 
        dFirmaID.ListValue = 0;
        dFirmaID.Location = new System.Drawing.Point(159, 267);
        dFirmaID.Name = "dFirmaID";
        dFirmaID.Size = new System.Drawing.Size(129, 23);
        dFirmaID.TabIndex = 38;
        dFirmaID.Tag = "stringType";
        dFirmaID.Value = "";
        // 
        // dClientSecret
        // 
        dClientSecret.ListValue = 0;
        dClientSecret.Location = new System.Drawing.Point(159, 240);
        dClientSecret.Name = "dClientSecret";
        dClientSecret.Size = new System.Drawing.Size(251, 23);
        dClientSecret.TabIndex = 37;
        dClientSecret.Tag = "stringType";
        dClientSecret.Value = "";
        // 
        // label64
        // 
        label64.AutoSize = true;
        label64.Location = new System.Drawing.Point(21, 297);
        label64.Name = "label64";
        label64.Size = new System.Drawing.Size(49, 15);
        label64.TabIndex = 36;
        label64.Text = "API key:";
        // 
        // label65
        // 
        label65.AutoSize = true;
        label65.Location = new System.Drawing.Point(20, 270);
        label65.Name = "label65";
        label65.Size = new System.Drawing.Size(54, 15);
        label65.TabIndex = 35;
        label65.Text = "Firma ID:";
        // 
        // label66
        // 
        label66.AutoSize = true;
        label66.Location = new System.Drawing.Point(20, 243);
        label66.Name = "label66";
        label66.Size = new System.Drawing.Size(78, 15);
        label66.TabIndex = 34;
        label66.Text = "Client_Secret:";
        // 
        // label67
        // 
        label67.AutoSize = true;
        label67.Location = new System.Drawing.Point(20, 216);
        label67.Name = "label67";
        label67.Size = new System.Drawing.Size(56, 15);
        label67.TabIndex = 33;
        label67.Text = "Client_Id:";
        // 
        // dClientID
        // 
        dClientID.ListValue = 0;
        dClientID.Location = new System.Drawing.Point(159, 213);
        dClientID.Name = "dClientID";
        dClientID.Size = new System.Drawing.Size(251, 23);
        dClientID.TabIndex = 32;
        dClientID.Tag = "stringType";
        dClientID.Value = "";
        // 
        // label68
        // 
        label68.AutoSize = true;
        label68.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        label68.Location = new System.Drawing.Point(20, 186);
        label68.Name = "label68";
        label68.Size = new System.Drawing.Size(45, 15);
        label68.TabIndex = 31;
        label68.Text = "Dinero";
        // 
        // eDepartment
        // 
        eDepartment.ListValue = 0;
        eDepartment.Location = new System.Drawing.Point(161, 113);
        eDepartment.Name = "eDepartment";
        eDepartment.Size = new System.Drawing.Size(49, 23);
        eDepartment.TabIndex = 30;
        eDepartment.Tag = "stringType";
        eDepartment.Value = "";
        // 
        // eJournalNr
        // 
        eJournalNr.ListValue = 0;
        eJournalNr.Location = new System.Drawing.Point(161, 86);
        eJournalNr.Name = "eJournalNr";
        eJournalNr.Size = new System.Drawing.Size(93, 23);
        eJournalNr.TabIndex = 29;
        eJournalNr.Tag = "stringType";
        eJournalNr.Value = "";
        // 
        // eYear
        // 
        eYear.ListValue = 0;
        eYear.Location = new System.Drawing.Point(161, 59);
        eYear.Name = "eYear";
        eYear.Size = new System.Drawing.Size(93, 23);
        eYear.TabIndex = 28;
        eYear.Tag = "stringType";
        eYear.Value = "";
        // 
        // label63
        // 
        label63.AutoSize = true;
        label63.Location = new System.Drawing.Point(23, 116);
        label63.Name = "label63";
        label63.Size = new System.Drawing.Size(55, 15);
        label63.TabIndex = 27;
        label63.Text = "Afdeling:";
        // 
        // label62
        // 
        label62.AutoSize = true;
        label62.Location = new System.Drawing.Point(22, 89);
        label62.Name = "label62";
        label62.Size = new System.Drawing.Size(97, 15);
        label62.TabIndex = 26;
        label62.Text = "Journal nummer:";
        // 
        // label61
        // 
        label61.AutoSize = true;
        label61.Location = new System.Drawing.Point(22, 62);
        label61.Name = "label61";
        label61.Size = new System.Drawing.Size(76, 15);
        label61.TabIndex = 25;
        label61.Text = "Regnskabsår:";
        // 
        // label60
        // 
        label60.AutoSize = true;
        label60.Location = new System.Drawing.Point(22, 35);
        label60.Name = "label60";
        label60.Size = new System.Drawing.Size(81, 15);
        label60.TabIndex = 24;
        label60.Text = "Access Token:";
        // 
        // eToken
        // 
        eToken.ListValue = 0;
        eToken.Location = new System.Drawing.Point(161, 32);
        eToken.Name = "eToken";
        eToken.Size = new System.Drawing.Size(251, 23);
        eToken.TabIndex = 23;
        eToken.Tag = "stringType";
        eToken.Value = "";
        // 
        // label59
        // 
        label59.AutoSize = true;
        label59.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        label59.Location = new System.Drawing.Point(20, 7);
        label59.Name = "label59";
        label59.Size = new System.Drawing.Size(71, 15);
        label59.TabIndex = 0;
        label59.Text = "e-conomics";
        // 
        // formOptions
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(723, 527);
        Controls.Add(panel6);
        Controls.Add(panel2);
        Name = "formOptions";
        Text = "Basisoplysninger for kasse";
        FormClosing += formOptions_FormClosing;
        FormClosed += formOptions_FormClosed;
        Shown += CompanyData_Shown;
        panel3.ResumeLayout(false);
        panel3.PerformLayout();
        panel2.ResumeLayout(false);
        panel4.ResumeLayout(false);
        panel4.PerformLayout();
        Betaling.ResumeLayout(false);
        Betaling.PerformLayout();
        panel10.ResumeLayout(false);
        panel10.PerformLayout();
        panel5.ResumeLayout(false);
        panel5.PerformLayout();
        panel6.ResumeLayout(false);
        panelScroller.ResumeLayout(false);
        panel9.ResumeLayout(false);
        panel9.PerformLayout();
        panel8.ResumeLayout(false);
        panel8.PerformLayout();
        panel7.ResumeLayout(false);
        panel7.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)ShowLogo).EndInit();
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        Afdelinger.ResumeLayout(false);
        Afdelinger.PerformLayout();
        panel11.ResumeLayout(false);
        panel11.PerformLayout();
        panel12.ResumeLayout(false);
        panel12.PerformLayout();
        ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Button button35;
    private TextBoxField ImagePath;
    private System.Windows.Forms.Label label126;
    private System.Windows.Forms.Label label125;
    private System.Windows.Forms.Label label123;
    private System.Windows.Forms.Label label75;
    private System.Windows.Forms.Label label74;
    private System.Windows.Forms.Label label52;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.Label label50;
    private TextBoxField PauseDKEXE;
    private System.Windows.Forms.Label label49;
    private TextBoxField SMSPwd;
    private System.Windows.Forms.Label label48;
    private TextBoxField SMSUser;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.Button button28;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label24;
    private TextBoxField ms;
    private System.Windows.Forms.Label label12;
    private TextBoxField showID;
    private System.Windows.Forms.Label label131;
    private CheckBoxField TilgodeFjern;
    private System.Windows.Forms.Label label130;
    private System.Windows.Forms.Label label129;
    private TextBoxField TilgodeOver;
    private System.Windows.Forms.Label label73;
    private System.Windows.Forms.Label label72;
    private System.Windows.Forms.Label label71;
    private System.Windows.Forms.Label label47;
    private TextBoxField Tilgode;
    private System.Windows.Forms.Label label46;
    private TextBoxField Gavekort;
    private System.Windows.Forms.Label label36;
    private CheckBoxField closePOS;
    private System.Windows.Forms.Label label23;
    private CheckBoxField OpenPOS;
    private System.Windows.Forms.Label label8;
    private TextBoxField Bilag;
    private PanelWindow panel2;
    private System.Windows.Forms.Button button37;
    private System.Windows.Forms.Button button36;
    private System.Windows.Forms.Button button30;
    private System.Windows.Forms.Button button29;
    private System.Windows.Forms.Button button16;
    private System.Windows.Forms.Button button6;
    private System.Windows.Forms.Button button5;
    private System.Windows.Forms.Button button4;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Label label137;
    private TextBoxField Pengeskab;
    private System.Windows.Forms.Label label138;
    private System.Windows.Forms.Label label127;
    private TextBoxField Udlaegskonto;
    private System.Windows.Forms.Label label128;
    private System.Windows.Forms.Label label22;
    private TextBoxField GebyrKontoUMoms;
    private System.Windows.Forms.Label label109;
    private System.Windows.Forms.Label label121;
    private System.Windows.Forms.Button button27;
    private System.Windows.Forms.Label label115;
    private System.Windows.Forms.Label label34;
    private TextBoxField GebyrKonto;
    private System.Windows.Forms.Label label116;
    private System.Windows.Forms.Label label86;
    private System.Windows.Forms.Label label85;
    private System.Windows.Forms.Label label84;
    private System.Windows.Forms.Label label83;
    private System.Windows.Forms.Label label82;
    private System.Windows.Forms.Label label81;
    private TextBoxField Diffkonto;
    private System.Windows.Forms.Label label58;
    private TextBoxField Andenkonto;
    private System.Windows.Forms.Label label57;
    private TextBoxField Butikskonto;
    private System.Windows.Forms.Label label56;
    private TextBoxField Forudbetalingkonto;
    private System.Windows.Forms.Label label55;
    private TextBoxField Tilgodebeviskonto;
    private System.Windows.Forms.Label label54;
    private TextBoxField Gavekortkonto;
    private System.Windows.Forms.Label label53;
    private StorageViewer Betaling;
    private TextBoxField _Konto;
    private TextBoxField _Type;
    private System.Windows.Forms.Panel panel10;
    private System.Windows.Forms.Label label89;
    private System.Windows.Forms.Label label88;
    private System.Windows.Forms.Label label87;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.Label label9;
    private TextBoxField Bankkonto;
    private TextBoxField Bank;
    private TextBoxField Bankterminal3;
    private TextBoxField Bank3;
    private TextBoxField Bankkonto3;
    private TextBoxField Bankterminal2;
    private TextBoxField Bank2;
    private TextBoxField Bankkonto2;
    private TextBoxField Bankterminal1;
    private TextBoxField Bank1;
    private TextBoxField Bankkonto1;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Button button34;
    private System.Windows.Forms.Button FWidgets;
    private System.Windows.Forms.Label label124;
    private System.Windows.Forms.Label label108;
    private CheckBoxField Grid;
    private System.Windows.Forms.Button button25;
    private System.Windows.Forms.Button button24;
    private System.Windows.Forms.Button button23;
    private System.Windows.Forms.Button button22;
    private System.Windows.Forms.Button button21;
    private System.Windows.Forms.Button button20;
    private System.Windows.Forms.Button button19;
    private System.Windows.Forms.Button button18;
    private System.Windows.Forms.Button button17;
    private System.Windows.Forms.Button button15;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Button button14;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label19;
    private ComboBoxWindow comboBox1;
    private System.Windows.Forms.Button button13;
    private System.Windows.Forms.Button button12;
    private System.Windows.Forms.Button button11;
    private System.Windows.Forms.Button button10;
    private System.Windows.Forms.Button button9;
    private System.Windows.Forms.Button button8;
    private System.Windows.Forms.Button button7;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.ColorDialog colorDialog1;
    private System.Windows.Forms.Panel panel6;
    private System.Windows.Forms.Panel panelScroller;
    private System.Windows.Forms.Panel panel9;
    private System.Windows.Forms.Label label136;
    private System.Windows.Forms.Button button38;
    private System.Windows.Forms.Panel panel8;
    private TextBoxField IndBilag;
    private System.Windows.Forms.Label label139;
    private System.Windows.Forms.Label label140;
    private System.Windows.Forms.Label label134;
    private System.Windows.Forms.Label label135;
    private TextBoxField ReturOver;
    private System.Windows.Forms.Label label133;
    private CheckBoxField ReturvTilgode;
    private System.Windows.Forms.Label label132;
    private CheckBoxField ReturAltid;
    private System.Windows.Forms.Label label40;
    private CheckBoxField KlipTilgode;
    private System.Windows.Forms.Panel panel7;
    private System.Windows.Forms.Label label122;
    private System.Windows.Forms.Button button33;
    private System.Windows.Forms.Button button31;
    private System.Windows.Forms.Label label119;
    private CheckBoxField visLogo;
    private System.Windows.Forms.Label label118;
    private System.Windows.Forms.Label label117;
    private System.Windows.Forms.PictureBox ShowLogo;
    private ComboBoxWindow A4;
    private System.Windows.Forms.Label label113;
    private System.Windows.Forms.Label label106;
    private System.Windows.Forms.Label label105;
    private System.Windows.Forms.Label label31;
    private CheckBoxField printerBarCodeSize2;
    private System.Windows.Forms.Label label11;
    private CheckBoxField printerBarCodeSize1;
    private System.Windows.Forms.Label label42;
    private TextBoxField TilgodeBund;
    private System.Windows.Forms.Label label41;
    private TextBoxField BonBund;
    private ComboBoxWindow Streg2;
    private System.Windows.Forms.Label label28;
    private ComboBoxWindow Streg1;
    private System.Windows.Forms.Label label27;
    private ComboBoxWindow Bon;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label120;
    private System.Windows.Forms.Button button32;
    private StorageViewer Afdelinger;
    private TextBoxField _Byttedage;
    private TextBoxField _Afd;
    private TextBoxField _Navn;
    private System.Windows.Forms.Label label110;
    private TextBoxField RegKonto;
    private System.Windows.Forms.Label label111;
    private TextBoxField CVR;
    private System.Windows.Forms.Label label107;
    private System.Windows.Forms.Label label98;
    private System.Windows.Forms.Label label97;
    private System.Windows.Forms.Label label96;
    private System.Windows.Forms.Label label95;
    private System.Windows.Forms.Label label94;
    private System.Windows.Forms.Label label93;
    private System.Windows.Forms.Label label92;
    private System.Windows.Forms.Label label91;
    private System.Windows.Forms.Label label90;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.Label label1;
    private TextBoxField Firmanavn;
    private TextBoxField Mail;
    private TextBoxField Telefon;
    private TextBoxField ByNavn;
    private TextBoxField Postnummer;
    private TextBoxField Adresse2;
    private TextBoxField Adresse;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Panel panel11;
    private System.Windows.Forms.Label LabelMail;
    private TextBoxField FakturaModtager;
    private System.Windows.Forms.Label label114;
    private TextBoxField MailFaktura;
    private System.Windows.Forms.Label label80;
    private System.Windows.Forms.Label label79;
    private System.Windows.Forms.Label label78;
    private System.Windows.Forms.Label label77;
    private System.Windows.Forms.Label label76;
    private System.Windows.Forms.Label label45;
    private TextBoxField MailBon;
    private System.Windows.Forms.Label label44;
    private TextBoxField MailAfsender;
    private System.Windows.Forms.Label label38;
    private TextBoxField MailKodeord;
    private System.Windows.Forms.Label label35;
    private TextBoxField MailBruger;
    private System.Windows.Forms.Label label33;
    private TextBoxField MailPort;
    private System.Windows.Forms.Label label32;
    private TextBoxField MailServer;
    private System.Windows.Forms.Panel panel12;
    private TextBoxField loginID;
    private System.Windows.Forms.Button button26;
    private TextBoxField TestDato;
    private System.Windows.Forms.Label label112;
    private System.Windows.Forms.Label label104;
    private System.Windows.Forms.Label label103;
    private System.Windows.Forms.Label label102;
    private System.Windows.Forms.Label label101;
    private System.Windows.Forms.Label label100;
    private System.Windows.Forms.Label label99;
    private System.Windows.Forms.Label label70;
    private System.Windows.Forms.Label label69;
    private CheckBoxField edAuto;
    private TextBoxField dAPI;
    private TextBoxField dFirmaID;
    private TextBoxField dClientSecret;
    private System.Windows.Forms.Label label64;
    private System.Windows.Forms.Label label65;
    private System.Windows.Forms.Label label66;
    private System.Windows.Forms.Label label67;
    private TextBoxField dClientID;
    private System.Windows.Forms.Label label68;
    private TextBoxField eDepartment;
    private TextBoxField eJournalNr;
    private TextBoxField eYear;
    private System.Windows.Forms.Label label63;
    private System.Windows.Forms.Label label62;
    private System.Windows.Forms.Label label61;
    private System.Windows.Forms.Label label60;
    private TextBoxField eToken;
    private System.Windows.Forms.Label label59;
}
