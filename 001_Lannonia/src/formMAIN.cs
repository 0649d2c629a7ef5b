/*
 * Sets up a form to run inside globalVarsInternal.viramapanel instead of as its own window, and
 * sends its keyboard input through one handler. executeMain applies borderless, non-top-level
 * settings and turns on KeyPreview, so MAIN_KeyDown sees keys before the focused control does. It
 * then runs the shared modUtils, FormFunc and TextBoxField setup before adding the form to the
 * panel. MAIN_KeyDown maps Escape and F1–F12 to buttons found by modUtils.FindButtonControl, and
 * moves focus on Enter, Up and Down.
 */
using System.Windows.Forms;

namespace Lannonia;

public class formMAIN : Form
{
    public void MAIN_KeyDown(object? sender, KeyEventArgs e)
    {
        // Directly handle ESC since KeyPreview is true
        if (e.KeyCode == Keys.Escape)
        {
            e.SuppressKeyPress = true;
            e.Handled = true;
            var escControl = modUtils.FindButtonControl(this, "ESC", e.Shift);
            if (escControl is not null)
            {
                var escBtn = (Button)escControl;
                escBtn.PerformClick();
            }
            else
            {
                try
                {
                    // When there is no ESC button, Escape closes the form unless it is named
                    // formMainmenu, so that form stays open.
                    if (Name != "formMainmenu")
                    {
                        Close();
                    }
                }
                catch { }
            }
            return;
        }
        
        // Handle Enter, Up, Down arrow navigation
        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
        {
            var control = ActiveControl ?? new Control();
            
            // Allow textbox controls to handle their own navigation
            if (modUtils.isTextBoxField(control))
            {
                var textBoxCtrl = (TextBoxField)control;
                if (textBoxCtrl.Multiline)
                    return; // Let multiline textbox handle Enter naturally
                if (textBoxCtrl.ownNavigation)
                    return; // Control handles its own navigation
            }
            
            // For regular Enter or arrow keys, move focus to next/previous control
            // This applies to all control types including TextBoxField, TextBox, and CheckBox
            if (modUtils.isTextBoxField(control) || control is TextBox || control is CheckBox)
            {
                // Up moves backward, while Enter and Down move forward. The flags limit the move
                // to tab stops, search nested containers and wrap around at either end.
                this.SelectNextControl(control, e.KeyCode != Keys.Up, true, true, true);
                var varControl = ActiveControl ?? new Control();
                if (modUtils.isTextBoxField(varControl))
                {
                    var textboxCtrl = (TextBoxField)varControl;
                    textboxCtrl.SelectAll();
                }
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }
        
        // Handle function keys F1 through F12
        if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12)
        {
            // The key name, such as "F5", together with the Shift state is used to look up a
            // matching button. Keys with no match are left unhandled.
            var btnControl = modUtils.FindButtonControl(this, e.KeyCode.ToString(), e.Shift);
            if (btnControl is not null)
            {
                var btn = (Button)btnControl;
                btn.PerformClick();
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }
    }

    public void executeMain()
    {
        ControlBox = false;
        FormBorderStyle = FormBorderStyle.None;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.Manual;
        KeyPreview = true;

        KeyDown += MAIN_KeyDown;

        // TopLevel must be false before the form can be added to the panel's Controls collection.
        TopLevel = false;
        ShowInTaskbar = false;
        AutoScaleMode = AutoScaleMode.Font;

        modUtils.setFormColor(this);

        FormFunc.HandleButtons(this);

        modUtils.tabAndInitializeControls(this);

        TextBoxField.ResetAllTextBoxFields(this);

        globalVarsInternal.viramapanel.Controls.Add(this);
        // The panel is resized to the form before centering, so centerDialog works on the form's
        // dimensions.
        globalVarsInternal.viramapanel.Width = Width;
        globalVarsInternal.viramapanel.Height = Height;

        modUtils.centerDialog(globalVarsInternal.viramapanel);
        Show();
        globalVarsInternal.viramapanel.Visible = true;
    }
}
