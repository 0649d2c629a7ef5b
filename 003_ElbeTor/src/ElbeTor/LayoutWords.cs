namespace ElbeTor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    class LayoutWords
    {
        private float fitted;

        public void Render(List<Consts.Word> Words, PanelPage Page, int PageNum, decimal FontGuess)
        {
            #region update screen coordinates for the new size

            // Disposing first drops the labels from the previous render, with their handles and
            // fonts, so a page change or resize does not stack them.
            while (Page.Controls.Count > 0)
            {
                Control old = Page.Controls[0];
                old.Dispose();
                old.Font.Dispose();
            }
            foreach (Consts.Word w in Words)
            {
                if (PageNum == w.Page)
                {

                    // Xmm and Ymm divided by the page size give fractions, so words scale with any
                    // panel size.
                    decimal x = w.Xmm / Page.WidthMM;
                    x = Page.ClientSize.Width * x;


                    decimal y = w.Ymm / Page.HeightMM;
                    y = Page.ClientSize.Height * y;

                    w.PanelX = (int)Math.Round(x);
                    // PDF Y grows upward from the bottom and panel Y grows downward, so the value
                    // is flipped against the client height.
                    w.PanelY = Page.ClientSize.Height - (int)Math.Round(y);

                }


            }
            #endregion


            // FontGuess is a line spacing in points; it is turned into millimetres and then into
            // panel pixels in the same way as Y.
            decimal fontGuess = Consts.PointToMM(FontGuess);
            // To get the height then use the same formula as above for X
            fontGuess = (fontGuess / Page.HeightMM) * Page.ClientSize.Height;
            // Empirical factor "1.6" below
            fontGuess /= 1.6m;
            // Resize the font, keeping the steps "Font op" and "Font ned" made on the size fitted last.
            float extra = fitted > 0 ? Page.Font.Size - fitted : 0;
            fitted = (float)fontGuess;
            Page.Font = new Font(Page.Font.FontFamily, Math.Max(1, fitted + extra), Page.Font.Style);



            #region show the strings 
            foreach (Consts.Word w in Words)
            {
                if (PageNum == w.Page)
                {

                    Label L = new Label();
                    L.Font = new Font(Page.Font, FontStyle.Regular);
                    L.Left = w.PanelX;
                    L.Top = w.PanelY;
                    L.Text = w.value;
                    L.AutoSize=true;

                    L.MouseEnter += (s, e) => {
                        // A new font is made on each hover, derived from the current one, so only
                        // the style changes and the size stays the same; the old one is disposed.
                        Font old = L.Font;
                        L.Font=new Font(old, FontStyle.Bold);
                        old.Dispose();

                    };
                    L.MouseLeave += (s, e) =>
                    {
                        Font old = L.Font;
                        L.Font = new Font(old, FontStyle.Regular);
                        old.Dispose();

                    };


                    Page.Controls.Add(L);
                }
            }

            #endregion


        }


    }
}
