/*
 * Sets up and runs every derived window in one standard way and gives it shared keyboard handling.
 * executeForm applies fixed window settings and runs shared color, button, tab-order and
 * text-field setup. It hooks STD_KeyDown, which KeyPreview lets run before the focused control,
 * and for sizable windows loads and saves the size through handleGlobalVars. It then shows the
 * form modeless or as a dialog. STD_KeyDown maps Escape and F1 to F12 to buttons found by key name
 * and uses Enter, Up and Down to move focus.
 */
using System.Windows.Forms;

namespace Lannonia
{
    public class formSTD : Form
    {

        public void STD_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The Shift state is passed to the lookup, and Escape returns early so it never
                // reaches the branches below.
                var esc = modUtils.FindButtonControl(this, "ESC", (e.Shift));
                if (esc != null)
                {
                    ((Button)esc).PerformClick();
                }
                else
                {
                    // With no ESC button, Escape closes the form, and any exception from Close is
                    // swallowed.
                    try
                    {
                        this.Close();
                    }
                    catch { }
                }

                return;
            }

            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // A placeholder Control stands in when nothing has focus, so the type checks below
                // simply fail.
                var ac = this.ActiveControl ?? new Control();
                if (modUtils.isTextBoxField(ac, false))
                {
                    var tb = (TextBoxField)ac;
                    // A multiline field keeps these keys for editing unless its whole text is
                    // selected. With 5 characters of which 5 are selected, navigation goes ahead.
                    if (tb.Multiline && tb.SelectionLength != tb.Text.Length)
                    {
                        return;
                    }

                    if (tb.ownNavigation)
                    {
                        return;
                    }
                }

                if (ac is StorageViewer)
                {
                    return;
                }

                if (modUtils.isTextBoxField(ac, false) || ac is TextBox || ac is CheckBox)
                {
                    // Up moves backward, Enter and Down forward, visiting only tab stops,
                    // including nested controls and wrapping at the ends.
                    this.SelectNextControl(ac, e.KeyCode == Keys.Up ? false : true, true, true, true);
                    ac = this.ActiveControl ?? new Control();
                    if (modUtils.isTextBoxField(ac, false))
                    {
                        ((TextBoxField)ac).SelectAll();
                    }
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
            }

            if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12)
            {
                // A key name such as "F5" is the lookup key, and the key is only suppressed when a
                // button was found.
                var fx = modUtils.FindButtonControl(this, e.KeyCode.ToString(), (e.Shift));
                if (fx != null)
                {
                    ((Button)fx).PerformClick();
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
            }

        }

        public void executeForm(FormBorderStyle use = FormBorderStyle.FixedToolWindow, Form asDialog = null)
        {

            // Both styles become tool-window variants, so a sizable request still reaches the size
            // handling below.
            if (use == FormBorderStyle.FixedSingle)
            {
                use = FormBorderStyle.FixedToolWindow;
            }

            if (use == FormBorderStyle.Sizable)
            {
                use = FormBorderStyle.SizableToolWindow;
            }

            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            FormBorderStyle = use;
            AutoScaleMode = AutoScaleMode.Dpi;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;

            if (asDialog == null)
            {
                Owner = globalVarsInternal.viramaform;
            }


            //On the internal closing event, close the opened storage view.
            this.Closing += (_, _) =>
            {
                modUtils.CloseStorageView(this);
            };
            modUtils.setFormColor(this);
            FormFunc.HandleButtons(this);
            modUtils.tabAndInitializeControls(this);
            TextBoxField.ResetAllTextBoxFields(this);
            modUtils.centerDialog(this);
            KeyDown += STD_KeyDown;

            if (use == FormBorderStyle.Sizable || use == FormBorderStyle.SizableToolWindow)
            {
                // Load errors are ignored, and centering is redone so a restored size is centered.
                try
                {
                    handleGlobalVars.loadFormSize(this);
                    modUtils.centerDialog(this);
                }
                catch { }

                this.FormClosing += (_, _) =>
                {
                    handleGlobalVars.saveFormSize(this);
                };
            }

            if (asDialog == null)
            {
                this.Show();
            }
            else
            {
                this.ShowDialog(asDialog);
            }
            // ShowDialog blocks, so for dialogs this runs only after the form closes.
            modUtils.centerDialog(this);
        }
    }
}
