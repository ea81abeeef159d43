/*
 * Builds a fixed, topmost dialog with a 14-point font, a label that wraps at 800 pixels, and a
 * bottom panel holding either OK or Yes and No. Show creates the dialog, runs it modally, disposes
 * it and returns the DialogResult of the button pressed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TubeBase
{
    /// <summary>
    /// A large-print message box for the touch screen; Show returns the button pressed.
    /// </summary>
    public class nqMessageBox : Form
    {
        /// <summary>
        /// OK, Ok and nbOK are one value. Every value other than YesNo shows a single OK button.
        /// </summary>
        public enum nqMessageBoxButtons { OK, Ok = OK, nbOK = OK, YesNo }

        private nqMessageBox(string text, nqMessageBoxButtons buttons)
        {
            Text = "TubeScan";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            MinimizeBox = MaximizeBox = ControlBox = false;
            Font = new Font("Microsoft Sans Serif", 14f);
            var label = new Label { Text = text, AutoSize = true, MaximumSize = new Size(800, 0), Location = new Point(20, 20) };
            Controls.Add(label);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 70, Padding = new Padding(10) };
            // RightToLeft flow puts the first button added at the right edge, so No sits at the
            // right and Yes to its left.
            foreach (DialogResult result in buttons == nqMessageBoxButtons.YesNo ? new[] { DialogResult.No, DialogResult.Yes } : new[] { DialogResult.OK })
                panel.Controls.Add(new Button { Text = result.ToString(), DialogResult = result, Size = new Size(120, 50) });
            Controls.Add(panel);
            // The last button added, Yes or OK, becomes the Enter key's button.
            AcceptButton = (IButtonControl)panel.Controls[panel.Controls.Count - 1];
            // The width is at least 400, or the label width plus 40. The extra 110 in height
            // covers the label's offset and the 70-pixel button panel. A label of 800 x 60 gives a
            // client area of 840 x 170.
            ClientSize = new Size(System.Math.Max(400, label.PreferredSize.Width + 40), label.PreferredSize.Height + 110);
        }

        public static DialogResult Show(string text, nqMessageBoxButtons buttons = nqMessageBoxButtons.OK)
        {
            using (var box = new nqMessageBox(text, buttons))
                return box.ShowDialog();
        }
    }
}
