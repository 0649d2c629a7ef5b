using PdfiumViewer;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ElbeTor
{
    public class Form1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null!;
        private System.Windows.Forms.Button button1 = null!;
        private System.Windows.Forms.Panel panel1 = null!;
        private System.Windows.Forms.Panel panel2 = null!;
        private System.Windows.Forms.Panel panel3 = null!;
        private PanelPage panel4 = null!;
        private System.Windows.Forms.Button button2 = null!;
        private LayoutWords LayoutPDF = new LayoutWords();
        private PDFText PDFPage = new PDFText();
        private int Page = 1;

        private System.Windows.Forms.Button button4 = null!;
        private System.Windows.Forms.Button button3 = null!;
        private System.Windows.Forms.Button button6 = null!;
        private System.Windows.Forms.Button button5 = null!;
        private System.Windows.Forms.Panel panel5 = null!;
        private System.Windows.Forms.Timer resizeEndTimer = new System.Windows.Forms.Timer();

        public Form1()
        {
            InitializeComponent();
        }
        private void LoadFile(string filename)
        {
            try
            {
                panel4.Visible = false;
                PDFPage = new PDFText();
                PDFPage.Analyser(filename);
                Page = 1;
                if (PDFPage.Broad)
                {
                    panel4.WidthMM = 297;
                    panel4.HeightMM = 210;
                }
                else
                {
                    panel4.WidthMM = 210;
                    panel4.HeightMM = 297;
                }
                panel4.SetSize();
                LayoutPDF.Render(PDFPage.Words, panel4, Page, PDFPage.FontGuess);
                panel4.Visible = true;
            }
            catch { MessageBox.Show("Kunne ikke behandle pdf"); }
        }
        private void button1_Click(object? sender, System.EventArgs e)
        {
            using OpenFileDialog fileDialog = new OpenFileDialog();
            // Set the title and filter
            fileDialog.Title = "Vælg en fil";
            fileDialog.Filter = "PDF-filer (*.pdf)|*.pdf";
            fileDialog.FilterIndex = 1;

            // Only allow a single file to be selected
            fileDialog.Multiselect = false;

            // Show the dialog and get the result
            DialogResult result = fileDialog.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                LoadFile(fileDialog.FileName);
            }
        }
        private void button2_Click(object? sender, System.EventArgs e)
        {
            var t = panel4.HeightMM;
            panel4.HeightMM = panel4.WidthMM;
            panel4.WidthMM = t;
            panel4.SetSize();
            LayoutPDF.Render(PDFPage.Words, panel4, Page, PDFPage.FontGuess);
        }

        private void button3_Click(object? sender, System.EventArgs e)
        {
            if (Page > 1)
            {
                Page--;
                LayoutPDF.Render(PDFPage.Words, panel4, Page, PDFPage.FontGuess);
            }
        }
        private void button4_Click(object? sender, System.EventArgs e)
        {
            if (Page < PDFPage.Pages)
            {
                Page++;
                LayoutPDF.Render(PDFPage.Words, panel4, Page, PDFPage.FontGuess);
            }
        }

        private void button5_Click(object? sender, EventArgs e)
        {
            float s = panel4.Font.Size - 1;
            if (s < 1) s = 1;
            panel4.Font = new Font(panel4.Font.FontFamily, s, panel4.Font.Style);
            LayoutPDF.Render(PDFPage.Words, panel4, Page, PDFPage.FontGuess);
        }

        private void button6_Click(object? sender, EventArgs e)
        {
            float s = panel4.Font.Size + 1;
            if (s < 1) s = 1;
            panel4.Font = new Font(panel4.Font.FontFamily, s, panel4.Font.Style);
            LayoutPDF.Render(PDFPage.Words, panel4, Page, PDFPage.FontGuess);
        }

        private void Form1_Shown(object? sender, EventArgs e)
        {
            var args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                string pdfpath = args[1];
                if (pdfpath != "")
                {
                    if (File.Exists(pdfpath))
                    {
                        string extractFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath) ?? "", "extract.txt");
                        if (File.Exists(extractFile))
                        {
                            File.Delete(extractFile);
                        }

                        PDFPage = new PDFText();
                        // A PDF that cannot be read leaves no extract.txt, and the program closes.
                        try { PDFPage.Analyser(pdfpath); } catch { Close(); return; }
                        StringBuilder sb = new StringBuilder();
                        foreach (var item in PDFPage.Strings)
                        {
                            sb.AppendLine(item);
                        }
                        File.WriteAllText(extractFile, sb.ToString());
                        Close();
                        return;
                    }
                }
            }

            panel4.AllowDrop = true;

            resizeEndTimer.Interval = 300; // Delay in ms
            resizeEndTimer.Tick += (w, x) =>
            {
                resizeEndTimer.Stop();
                LayoutPDF.Render(PDFPage.Words, panel4, Page, PDFPage.FontGuess);
            };

            this.Resize += (y, z) =>
            {
                resizeEndTimer.Stop();
                resizeEndTimer.Start(); // Restart timer
            };
        }

        private void panel4_DragDrop(object? sender, DragEventArgs e)
        {
            if (e.Data == null) return;
            if (e.Data.GetData(DataFormats.FileDrop) is string[] files && files.Length > 0)
            {
                string filePath = files[0];
                if (File.Exists(filePath) && Path.GetExtension(filePath).ToLower() == ".pdf")
                {
                    LoadFile(filePath);
                }
            }
        }

        private void panel4_DragEnter(object? sender, DragEventArgs e)
        {
            if (e.Data == null) return;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            button1 = new Button();
            panel1 = new Panel();
            button6 = new Button();
            button5 = new Button();
            button2 = new Button();
            panel2 = new Panel();
            panel3 = new Panel();
            button4 = new Button();
            button3 = new Button();
            panel4 = new PanelPage();
            panel5 = new Panel();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            panel5.SuspendLayout();
            SuspendLayout();
            // 
            // button1
            // 
            button1.Location = new Point(12, 12);
            button1.Name = "button1";
            button1.Size = new Size(71, 75);
            button1.TabIndex = 0;
            button1.Text = "Hent";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;

            // 
            // panel1
            // 
            panel1.Controls.Add(button6);
            panel1.Controls.Add(button5);
            panel1.Controls.Add(button2);
            panel1.Controls.Add(button1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(349, 100);
            panel1.TabIndex = 1;
            // 
            // button6
            // 
            button6.Location = new Point(251, 12);
            button6.Name = "button6";
            button6.Size = new Size(75, 75);
            button6.TabIndex = 3;
            button6.Text = "Font\r\nop";
            button6.UseVisualStyleBackColor = true;
            button6.Click += button6_Click;
            // 
            // button5
            // 
            button5.Location = new Point(170, 12);
            button5.Name = "button5";
            button5.Size = new Size(75, 75);
            button5.TabIndex = 2;
            button5.Text = "Font\r\nned";
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            // 
            // button2
            // 
            button2.Location = new Point(89, 12);
            button2.Name = "button2";
            button2.Size = new Size(75, 75);
            button2.TabIndex = 1;
            button2.Text = "Drej\r\nA4";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // panel2
            // 
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(349, 677);
            panel2.TabIndex = 2;
            // 
            // panel3
            // 
            panel3.Controls.Add(button4);
            panel3.Controls.Add(button3);
            panel3.Controls.Add(panel4);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(349, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(766, 677);
            panel3.TabIndex = 3;
            // 
            // button4
            // 
            button4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button4.FlatStyle = FlatStyle.Flat;
            button4.Location = new Point(688, 12);
            button4.Name = "button4";
            button4.Size = new Size(75, 23);
            button4.TabIndex = 2;
            button4.Text = ">>>";
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            // 
            // button3
            // 
            button3.FlatStyle = FlatStyle.Flat;
            button3.Location = new Point(6, 12);
            button3.Name = "button3";
            button3.Size = new Size(75, 23);
            button3.TabIndex = 1;
            button3.Text = "<<<";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // panel4
            // 
            panel4.Location = new Point(84, 71);
            panel4.Name = "panel4";
            panel4.Size = new Size(200, 100);
            panel4.TabIndex = 0;
            panel4.DragDrop += panel4_DragDrop;
            panel4.DragEnter += panel4_DragEnter;
            // 
            // panel5
            // 
            panel5.Controls.Add(panel1);
            panel5.Controls.Add(panel2);
            panel5.Dock = DockStyle.Left;
            panel5.Location = new Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new Size(349, 677);
            panel5.TabIndex = 4;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1115, 677);
            Controls.Add(panel3);
            Controls.Add(panel5);
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Lannonia PDF Faktura";
            Shown += Form1_Shown;
            panel1.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel5.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
