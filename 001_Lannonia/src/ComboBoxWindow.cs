using System;
using System.Windows.Forms;

namespace Lannonia
{
    class ComboBoxWindow : ComboBox
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            DrawMode = DrawMode.OwnerDrawFixed;

            this.DrawItem += (s, e) =>
            {
                e.DrawBackground();
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(BackColor), e.Bounds);

                if (e.Index >= 0)
                {
                    string n = (Items[e.Index] ?? "").ToString() ?? "";
                    e.Graphics.DrawString(n, Font, new System.Drawing.SolidBrush(ForeColor), e.Bounds);
                }

                e.DrawFocusRectangle();
            };
        }
    }
}
