/*
 * Lets the user pick an operator from GD.SystemSettings.RecentOperators or add one typed on
 * nqTextKeyboard. A typed name only enters the list box. RecentOperators changes only on OK, where
 * the picked name is moved or added to the front. Cancel leaves it untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TubeBase;

namespace TubeControls
{
    /// <summary>
    /// Picks the operator of a report from the recent operators, or a new one typed on the text
    /// keyboard. OK moves the operator to the front of GD.SystemSettings.RecentOperators.
    /// </summary>
    public class nqSelectOperatorWindow : Form
    {
        private readonly ListBox listBox_Operators = new ListBox();
        private readonly Button button_New = new Button();
        private readonly Button button_OK = new Button();
        private readonly Button button_Cancel = new Button();

        public nqSelectOperatorWindow()
        {
            Text = "Operator";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ClientSize = new Size(324, 292);
            listBox_Operators.Font = new Font("Microsoft Sans Serif", 14F);
            listBox_Operators.SetBounds(12, 12, 300, 200);
            listBox_Operators.Items.AddRange(GD.SystemSettings.RecentOperators.ToArray());
            // The handler is wired before the first selection, so selecting index 0 already
            // enables OK.
            listBox_Operators.SelectedIndexChanged += (s, e) => button_OK.Enabled = listBox_Operators.SelectedIndex >= 0;
            if (listBox_Operators.Items.Count > 0)
                listBox_Operators.SelectedIndex = 0;
            button_New.Text = "New";
            button_New.SetBounds(12, 220, 60, 60);
            button_New.Click += button_New_Click;
            button_Cancel.Text = "Cancel";
            button_Cancel.SetBounds(184, 220, 60, 60);
            button_Cancel.DialogResult = DialogResult.Cancel;
            button_OK.Text = "OK";
            button_OK.SetBounds(252, 220, 60, 60);
            // This line covers an empty list, where no selection event fires and OK must start
            // disabled.
            button_OK.Enabled = listBox_Operators.SelectedIndex >= 0;
            button_OK.Click += button_OK_Click;
            CancelButton = button_Cancel;
            Controls.AddRange(new Control[] { listBox_Operators, button_New, button_Cancel, button_OK });
        }

        private void button_New_Click(object sender, EventArgs e)
        {
            string name = nqTextKeyboard.GetStringFromTextKeyboard(null, "Operator");
            // Blank or null input, for example when the keyboard is closed without entry, adds
            // nothing.
            if (!string.IsNullOrWhiteSpace(name))
            {
                listBox_Operators.Items.Insert(0, name);
                listBox_Operators.SelectedIndex = 0;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            string name = (string)listBox_Operators.SelectedItem;
            // Remove drops an existing entry first, so a repeated name moves to the front instead
            // of appearing twice.
            GD.SystemSettings.RecentOperators.Remove(name);
            GD.SystemSettings.RecentOperators.Insert(0, name);
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
