/*
 * Modal on-screen keyboard: GetStringFromTextKeyboard shows it as a dialog and returns the typed
 * text on OK, or null on ESC. Forty character keys in four rows of ten, plus Space, Del, OK and
 * ESC, each act through a click handler. The character keys, Space and Del append to or trim a
 * single text box. Text is redirected to that text box, so the window caption is set through the
 * private Caption instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TubeControls
{
    /// <summary>
    /// On-screen text keyboard, the text twin of nqNumKeyboard. Text is the typed text; every
    /// keystroke raises TextChanged.
    /// </summary>
    public class nqTextKeyboard : Form
    {
        /// <summary>
        /// Every row has ten keys; row 0's length sets the form width.
        /// </summary>
        private static readonly string[] rows = { "1234567890", "QWERTYUIOP", "ASDFGHJKL-", "ZXCVBNM_.," };
        /// <summary>
        /// Side of one key cell in pixels; buttons are drawn 2 px smaller to leave gaps.
        /// </summary>
        private const int key = 50;
        private readonly TextBox txbTextDisplay = new TextBox();

        /// <summary>
        /// Returns the text entered, or null on cancel.
        /// </summary>
        public static string GetStringFromTextKeyboard(string initialText = null, string caption = null)
        {
            using (var keyboard = new nqTextKeyboard())
            {
                keyboard.Text = initialText ?? "";
                if (caption != null)
                    keyboard.Caption = caption;
                // Text is read before the using block disposes the form.
                return keyboard.ShowDialog() == DialogResult.OK ? keyboard.Text : null;
            }
        }

        public nqTextKeyboard()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            // Width 10*50+20 = 520. Height (4+2)*50+30 = 330: one row for the display, four for
            // characters and one for the bottom keys.
            ClientSize = new Size(rows[0].Length * key + 20, (rows.Length + 2) * key + 30);
            txbTextDisplay.Font = new Font("Microsoft Sans Serif", 20F);
            txbTextDisplay.SetBounds(10, 10, ClientSize.Width - 20, key);
            // Changes in the text box are raised as the form's own TextChanged.
            txbTextDisplay.TextChanged += (s, e) => OnTextChanged(e);
            Controls.Add(txbTextDisplay);
            // Row r sits at y = 20+(r+1)*50, so row 0 starts at 70, below the display at 10..60.
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    AddKey(rows[r][c].ToString(), 10 + c * key, 20 + (r + 1) * key, key, (s, e) => txbTextDisplay.Text += ((Button)s).Text);
            // y = 20+5*50 = 270, under the last character row; Space (200) plus Del, OK and ESC
            // (100 each) fill the 500 px of keys.
            int y = 20 + (rows.Length + 1) * key;
            AddKey("Space", 10, y, 4 * key, (s, e) => txbTextDisplay.Text += " ");
            // Del on empty text does nothing.
            AddKey("Del", 10 + 4 * key, y, 2 * key, (s, e) => { if (txbTextDisplay.Text.Length > 0) txbTextDisplay.Text = txbTextDisplay.Text.Substring(0, txbTextDisplay.Text.Length - 1); });
            // As AcceptButton and CancelButton, OK and ESC also answer the Enter and Esc keys.
            AcceptButton = AddKey("OK", 10 + 6 * key, y, 2 * key, (s, e) => DialogResult = DialogResult.OK);
            CancelButton = AddKey("ESC", 10 + 8 * key, y, 2 * key, (s, e) => DialogResult = DialogResult.Cancel);
            ActiveControl = txbTextDisplay;
        }

        /// <summary>
        /// The typed text (the window caption is Caption)
        /// </summary>
        public override string Text
        {
            // Reads and writes go to the text box, and fall back to the form caption only when
            // there is no text box.
            get { return txbTextDisplay == null ? base.Text : txbTextDisplay.Text; }
            set { if (txbTextDisplay == null) base.Text = value; else txbTextDisplay.Text = value; }
        }

        private string Caption
        {
            // Set-only; writes the caption through base.Text, bypassing the overridden Text.
            set { base.Text = value; }
        }

        private Button AddKey(string text, int x, int y, int width, EventHandler click)
        {
            var button = new Button { Text = text, Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold), Bounds = new Rectangle(x, y, width - 2, key - 2) };
            button.Click += click;
            Controls.Add(button);
            return button;
        }
    }
}
