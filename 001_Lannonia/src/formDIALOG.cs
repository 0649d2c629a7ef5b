using System.Windows.Forms;

namespace Lannonia;

public class formDIALOG : Form
{
    /// <summary>
    /// Runs before child controls see the key because executeDialog sets KeyPreview. Escape always
    /// ends here, so the later branches never see it.
    /// </summary>
    public void DIALOG_KeyDown(object? sender, KeyEventArgs e)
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
                // With no ESC button, Escape closes the dialog; any exception from Close is
                // swallowed.
                try { Close(); } catch { }
            }
            return;
        }
        
        // Handle Enter, Up, Down arrow navigation
        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
        {
            // A placeholder Control fails every type test below, so a form with no active control
            // leaves the key untouched.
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
                // Up moves backwards and Enter or Down forwards, wrapping at the ends and skipping
                // controls with TabStop false.
                this.SelectNextControl(control, e.KeyCode != Keys.Up, true, true, true);
                var varControl = ActiveControl ?? new Control();
                if (modUtils.isTextBoxField(varControl))
                {
                    var textboxCtrl = (TextBoxField)varControl;
                    // Selecting the whole text lets typing replace the value of the newly focused
                    // field.
                    textboxCtrl.SelectAll();
                }
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }
        
        // Handle function keys F1 through F12
        if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12)
        {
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

    /// <summary>
    /// Fixed and sizable borders map to their dialog and tool-window forms, so sizable dialogs
    /// reach the size-saving branch through SizableToolWindow.
    /// </summary>
    public DialogResult executeDialog(Form ejer, FormBorderStyle use = FormBorderStyle.FixedDialog)
    {
        if (use == FormBorderStyle.FixedSingle)
            use = FormBorderStyle.FixedDialog;
        if (use == FormBorderStyle.Sizable)
            use = FormBorderStyle.SizableToolWindow;

        FormBorderStyle = use;
        MaximizeBox = false;
        MinimizeBox = false;

        KeyPreview = true;
        AutoScaleMode = AutoScaleMode.Font;
        StartPosition = FormStartPosition.Manual;
        ShowInTaskbar = false;

        // Registered before ShowDialog so it runs every time the dialog closes, whatever the
        // result.
        Closing += (s, e) => { modUtils.CloseStorageView(this); };

        modUtils.setFormColor(this);

        KeyDown += DIALOG_KeyDown;

        FormFunc.HandleButtons(this);

        modUtils.tabAndInitializeControls(this);

        TextBoxField.ResetAllTextBoxFields(this);

        // The overlay is owned by ejer and shown before the dialog so it sits between the owner
        // and the modal dialog.
        var dims = new DimForm(ejer);
        dims.Show(ejer);

        // The Sizable check never matches here because Sizable was already mapped to
        // SizableToolWindow.
        if (use == FormBorderStyle.Sizable || use == FormBorderStyle.SizableToolWindow)
        {
            // Load size parameters
            handleGlobalVars.loadFormSize(this);
            
            // Add form closing event handler to save size parameters
            FormClosing += (s, e) => { handleGlobalVars.saveFormSize(this); };
        }

        // Centring follows loadFormSize so a restored size is used for the position.
        modUtils.centerDialog(this);
        var response = ShowDialog(ejer);

        // ShowDialog blocks until the dialog closes; the overlay is removed only after that, then
        // the owner regains focus.
        dims.Dispose();
        ejer.Activate();
        ejer.BringToFront();

        return response;
    }
}
