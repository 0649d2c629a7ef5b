/*
 * This combo box draws its own items, so each one is painted in the control's BackColor and
 * ForeColor.
 */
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
                using (var back = new System.Drawing.SolidBrush(BackColor)) e.Graphics.FillRectangle(back, e.Bounds);

                // Index is -1 when there is no item to draw, and then only the background and the
                // focus rectangle are painted.
                if (e.Index >= 0)
                {
                    string n = (Items[e.Index] ?? "").ToString() ?? "";
                    using (var fore = new System.Drawing.SolidBrush(ForeColor)) e.Graphics.DrawString(n, Font, fore, e.Bounds);
                }

                e.DrawFocusRectangle();
            };
        }
    }
}
