/*
 * A borderless black form at 30% opacity, sized to globalVarsInternal.viramaform's client area and
 * placed over it in screen coordinates, so it shades that window while it is shown.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lannonia;

public class DimForm : Form
{
    public DimForm(Form ejer)
    {
        FormBorderStyle = FormBorderStyle.None;
        BackColor = Color.Black;
        Opacity = 0.3;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.Manual;
        Size = globalVarsInternal.viramaform.ClientSize;
        var location = globalVarsInternal.viramaform.PointToScreen(new Point(globalVarsInternal.viramaform.ClientRectangle.X, globalVarsInternal.viramaform.ClientRectangle.Y));
        Location = location;
    }
}
