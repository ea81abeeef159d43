/*
 * Edits the cylinder settings held in GD.SystemSettings.CylinderSettings and lets the user pick
 * one. The list box is rebuilt from that collection in its order, so a list index is also a
 * collection index. Selecting an entry copies its name, length and offset into the text boxes.
 * Tapping a box opens an on-screen keyboard. In add mode, an edit is written straight into the
 * selected setting object. Otherwise the values stay in this window until Add creates a new
 * setting. OK is enabled once a name and a length are shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TubeBase;

namespace TubeControls
{
	public class nqSelectDrumWindow : Form
	{
		private System.ComponentModel.IContainer components = null;
		private nqCustomListBox touchScrollListBox_Cylinders;
		private Button button_Cancel;
		private Button button_OK;
		private TextBox textBox_Drum;
		private Label label_Drum;
		private TextBox textBox_UserEnteredLength;
		private Label label_UserEnteredLength;
		private Label label_unit1;
		private Button button_Add;
		private Button button_Delete;
		private Label label_LengthOffset;
		private TextBox textBox_LengthOffset;
		private Label label_uni2;
		private Label label_Real;
		private TextBox textBox_RealLength;
		private Label label_uni3;
        /// <summary>
        /// Picks between the two edit paths used by CheckAddButtonEnabled, the text box click
        /// handlers and button_Add_Click.
        /// </summary>
        protected bool AddWindowMode = true;

        /// <summary>
        /// Set whenever the list selection changes. It is null when nothing is selected, and
        /// callers can read it after OK.
        /// </summary>
        public nqCylinderSetting SelectedCylinder;
        public int SelectedCylinderIndex;

        //readonly
        private readonly string Format = "0.000";

        /// <summary>
        /// These two fields are the working values shown in the length and offset boxes. Outside
        /// add mode they are summed for the real length display.
        /// </summary>
        private double userEnteredLength_mm;
        private double lengthOffset_mm;

        public nqSelectDrumWindow()
        {
            InitializeComponent();
            label_Drum.Text = UserMessages.DRUM;
            // SelectedCylinder is still null at this point, so in add mode the text boxes start
            // disabled and silver until an entry is picked.
            CheckAddButtonEnabled();
        }

        private void nqSelectDrumWindow_Load(object sender, EventArgs e)
        {
            Refresh_touchScrollListBox_Cylinders();
            ConfigureControls();
        }

        private void ConfigureControls()
        {
            button_Delete.Enabled = touchScrollListBox_Cylinders.SelectedIndex >= 0;
            // Checks only that the boxes are non-empty. Their content is not validated here.
            button_OK.Enabled = (textBox_Drum.Text != "" && textBox_UserEnteredLength.Text != "");
        }

        private void Refresh_touchScrollListBox_Cylinders()
        {
            touchScrollListBox_Cylinders.Items.Clear();
            touchScrollListBox_Cylinders.Items.AddRange(GD.SystemSettings.CylinderSettings.ToArray());
        }

        private void touchScrollListBox_Cylinders_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SelectedCylinderIndex = this.touchScrollListBox_Cylinders.SelectedIndex;
            if (SelectedCylinderIndex >= 0)
            {
                // Uses the list index on the settings collection, which is valid because
                // Refresh_touchScrollListBox_Cylinders adds every setting in collection order.
                this.SelectedCylinder = GD.SystemSettings.CylinderSettings.ElementAt(SelectedCylinderIndex);
                textBox_Drum.Text = this.SelectedCylinder.Name;

                this.userEnteredLength_mm = this.SelectedCylinder.UserEnteredLength_mm;
                this.textBox_UserEnteredLength.Text = this.userEnteredLength_mm.ToString(Format);

                this.lengthOffset_mm = this.SelectedCylinder.LengthOffset_mm;
                this.textBox_LengthOffset.Text = this.lengthOffset_mm.ToString(Format);

                this.textBox_RealLength.Text = this.SelectedCylinder.RealLength_mm.ToString(Format);

                // Enables and recolours the edit boxes now that a setting is selected.
                CheckAddButtonEnabled();
            }
            else
            {
                this.SelectedCylinder = null;
                textBox_Drum.Text = string.Empty;

                this.userEnteredLength_mm = 0;
                this.lengthOffset_mm = 0;
                this.textBox_UserEnteredLength.Text = string.Empty;
                this.textBox_LengthOffset.Text = string.Empty;
                this.textBox_RealLength.Text = string.Empty;
            }

            ConfigureControls();
        }

        private bool IsNameInUse(string aName)
        {
            // Compares names ignoring case under the current culture, so "Drum1" and "drum1" count
            // as the same name.
            bool exist = GD.SystemSettings.CylinderSettings.ToArray().Select(cylinder =>
            {
                return cylinder;
            }).Any(p => p.Name.Equals(aName, StringComparison.CurrentCultureIgnoreCase));

            return exist;
        }

        private void CheckAddButtonEnabled()
        {
            if (AddWindowMode)
            {
                button_Add.Enabled = true;

                // With no selection, all four boxes are disabled and shown silver, so no edit can
                // happen.
                if (this.SelectedCylinder == null)
                {
                    textBox_Drum.Enabled = textBox_UserEnteredLength.Enabled = textBox_LengthOffset.Enabled = textBox_RealLength.Enabled = false;
                    textBox_Drum.BackColor = textBox_UserEnteredLength.BackColor = textBox_LengthOffset.BackColor = textBox_RealLength.BackColor = Color.Silver;
                }
                else
                {
                    textBox_Drum.Enabled = true;
                    textBox_UserEnteredLength.Enabled = textBox_LengthOffset.Enabled = true;
                    textBox_Drum.BackColor = this.BackColor;
                    textBox_UserEnteredLength.BackColor = textBox_LengthOffset.BackColor = textBox_RealLength.BackColor = this.BackColor;                    
                }
            }
            else
            {
                // Outside add mode, Add is enabled only when the name, length and offset boxes are
                // filled and the name is not already in the collection.
                string name = this.textBox_Drum.Text;
                string userEntered = this.textBox_UserEnteredLength.Text;
                string offset = this.textBox_LengthOffset.Text;

                if (String.IsNullOrWhiteSpace(name) || String.IsNullOrWhiteSpace(userEntered) || String.IsNullOrWhiteSpace(offset))
                {
                    button_Add.Enabled = false;                  
                }
                else
                {
                    bool nameExists = IsNameInUse(name);
                    if (nameExists)
                    {
                        button_Add.Enabled = false;                        
                        return;
                    }

                    button_Add.Enabled = true;
                }
            }
        }

        private void textBox_Drum_Click(object sender, EventArgs e)
        {
            string s = null;

            // In add mode the keyboard opens only while a setting is selected. Outside add mode it
            // always opens.
            if (!AddWindowMode || (AddWindowMode && this.SelectedCylinder != null))
            {
                s = nqTextKeyboard.GetStringFromTextKeyboard(this.textBox_Drum.Text);
            }

            if (s != null)
            {
                // The selected setting is itself in the collection. Confirming its current name,
                // in any letter case, therefore also shows the message and leaves the name
                // unchanged.
                bool nameExists = IsNameInUse(s);
                if (nameExists)
                {
                    nqMessageBox.Show("A cylinder with this name already exists.", nqMessageBox.nqMessageBoxButtons.OK);

                    button_Add.Enabled = false;
                }
                else
                {
                    this.textBox_Drum.Text = s;

                    CheckAddButtonEnabled();

                    if (AddWindowMode && this.SelectedCylinder != null)
                    {                 
                        // Renames the shared setting object in place. Refresh repaints the list so
                        // the entry shows the new name.
                        this.SelectedCylinder.Name = s;
                        this.touchScrollListBox_Cylinders.Refresh();
                    }
                }
            }

            ConfigureControls();
        }

        private void textBox_UserEnteredLength_Click(object sender, EventArgs e)
        {
            double? d = null;          

            if (!AddWindowMode || (AddWindowMode && this.SelectedCylinder != null))
            {
                d = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
            }

            if (d.HasValue)
            {
                // The entry is passed through LimitValue with bounds of 0 and
                // GD.TCProduction.TraversingCameraMaxDistanceBetweenImages_mm before it is stored
                // and shown.
                this.userEnteredLength_mm = AuxiliaryFunctions.Math.LimitValue(d.Value, 0, GD.TCProduction.TraversingCameraMaxDistanceBetweenImages_mm);

                this.textBox_UserEnteredLength.Text = this.userEnteredLength_mm.ToString(Format);

                CheckAddButtonEnabled();

                if (AddWindowMode && this.SelectedCylinder != null)
                {
                    this.SelectedCylinder.UserEnteredLength_mm = this.userEnteredLength_mm;
                    // The real length is read back from the setting after the update, so the
                    // display follows whatever nqCylinderSetting computes.
                    this.textBox_RealLength.Text = this.SelectedCylinder.RealLength_mm.ToString(Format);
                }
                else
                {
                    // Without a setting to edit, the real length shown is the sum of the two
                    // fields. For example, 120.5 plus 0.25 shows "120.750".
                    this.textBox_RealLength.Text = (this.userEnteredLength_mm + this.lengthOffset_mm).ToString(this.Format);
                }
            }

            ConfigureControls();
        }

        private void textBox_LengthOffset_Click(object sender, EventArgs e)
        {
            double? d = null;

            if (!AddWindowMode || (AddWindowMode && this.SelectedCylinder != null))
            {
                d = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
            }

            if (d.HasValue)
            {
                // The offset is bounded the same way as the user-entered length.
                this.lengthOffset_mm = AuxiliaryFunctions.Math.LimitValue(d.Value, 0, GD.TCProduction.TraversingCameraMaxDistanceBetweenImages_mm);

                this.textBox_LengthOffset.Text = this.lengthOffset_mm.ToString(Format);

                CheckAddButtonEnabled();

                if (AddWindowMode && this.SelectedCylinder != null)
                {
                    this.SelectedCylinder.LengthOffset_mm = this.lengthOffset_mm;
                    this.textBox_RealLength.Text = this.SelectedCylinder.RealLength_mm.ToString(Format);
                }
                else
                {
                    this.textBox_RealLength.Text = (this.userEnteredLength_mm + this.lengthOffset_mm).ToString(Format);
                }
            }

            ConfigureControls();
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            // A setting added through nqAddDrumWindow starts with a zero offset.
            double d = 0;

            if (AddWindowMode)
            {
				nqAddDrumWindow addDrumWindow = new nqAddDrumWindow();
				// A separate dialog collects the name and length. Any result other than OK adds
				// nothing.
				DialogResult dr = addDrumWindow.ShowDialog();

				if (dr != DialogResult.OK)
					return;

                nqCylinderSetting cs = new nqCylinderSetting() { Name = addDrumWindow.UserEnteredName, UserEnteredLength_mm = addDrumWindow.UserEnteredLength_mm, LengthOffset_mm = d };

                GD.SystemSettings.CylinderSettings.Add(cs);

                Refresh_touchScrollListBox_Cylinders();

                // Selecting the last entry picks the new setting, since Add appends it. When the
                // index changes, the selection handler loads its values into the boxes.
                this.touchScrollListBox_Cylinders.SelectedIndex = this.touchScrollListBox_Cylinders.Items.Count - 1;				
            }
            else
            {
                nqCylinderSetting cs = new nqCylinderSetting() { Name = this.textBox_Drum.Text, UserEnteredLength_mm = this.userEnteredLength_mm, LengthOffset_mm = this.lengthOffset_mm };

                GD.SystemSettings.CylinderSettings.Add(cs);

                Refresh_touchScrollListBox_Cylinders();

                this.touchScrollListBox_Cylinders.SelectedIndex = this.touchScrollListBox_Cylinders.Items.Count - 1;

                // Disabled until the next CheckAddButtonEnabled call, which typically comes from
                // the next edit.
                button_Add.Enabled = false;
            }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (this.touchScrollListBox_Cylinders.SelectedIndex >= 0)
            {
                // Works because list and collection indexes match, as noted for the selection
                // handler.
                GD.SystemSettings.CylinderSettings.RemoveAt(this.touchScrollListBox_Cylinders.SelectedIndex);
            }

            Refresh_touchScrollListBox_Cylinders();

            // Called directly with null arguments so the fields and SelectedCylinder match
            // whatever selection the rebuilt list reports.
            this.touchScrollListBox_Cylinders_SelectedIndexChanged(null, null);

            CheckAddButtonEnabled();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // button_OK has no DialogResult set in the designer, unlike button_Cancel, so the
            // result is set here before closing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Apart from layout, this wires the click handlers. The real length box is also wired to
        /// textBox_UserEnteredLength_Click, so tapping it edits the user-entered length.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nqSelectDrumWindow));
            this.textBox_Drum = new TextBox();
            this.label_Drum = new Label();
            this.textBox_UserEnteredLength = new TextBox();
            this.label_UserEnteredLength = new Label();
            this.label_unit1 = new Label();
            this.button_Cancel = new Button();
            this.button_Delete = new Button();
            this.button_Add = new Button();
            this.button_OK = new Button();
            this.label_LengthOffset = new Label();
            this.textBox_LengthOffset = new TextBox();
            this.label_uni2 = new Label();
            this.label_Real = new Label();
            this.textBox_RealLength = new TextBox();
            this.label_uni3 = new Label();
            this.touchScrollListBox_Cylinders = new nqCustomListBox();
            this.SuspendLayout();
            // 
            // textBox_Drum
            // 
            resources.ApplyResources(this.textBox_Drum, "textBox_Drum");
            this.textBox_Drum.BackColor = Color.White;
            this.textBox_Drum.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_Drum.Cursor = Cursors.Hand;
            this.textBox_Drum.Name = "textBox_Drum";
            this.textBox_Drum.ReadOnly = true;
            this.textBox_Drum.Click += new EventHandler(this.textBox_Drum_Click);
            // 
            // label_Drum
            // 
            resources.ApplyResources(this.label_Drum, "label_Drum");
            this.label_Drum.BackColor = Color.Transparent;
            this.label_Drum.ForeColor = Color.FromArgb(36, 109, 183);
            this.label_Drum.Name = "label_Drum";
            // 
            // textBox_UserEnteredLength
            // 
            resources.ApplyResources(this.textBox_UserEnteredLength, "textBox_UserEnteredLength");
            this.textBox_UserEnteredLength.BackColor = Color.White;
            this.textBox_UserEnteredLength.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_UserEnteredLength.Cursor = Cursors.Hand;
            this.textBox_UserEnteredLength.Name = "textBox_UserEnteredLength";
            this.textBox_UserEnteredLength.ReadOnly = true;
            this.textBox_UserEnteredLength.Click += new EventHandler(this.textBox_UserEnteredLength_Click);
            // 
            // label_UserEnteredLength
            // 
            resources.ApplyResources(this.label_UserEnteredLength, "label_UserEnteredLength");
            this.label_UserEnteredLength.BackColor = Color.Transparent;
            this.label_UserEnteredLength.ForeColor = Color.FromArgb(36, 109, 183);
            this.label_UserEnteredLength.Name = "label_UserEnteredLength";
            // 
            // label_unit1
            // 
            resources.ApplyResources(this.label_unit1, "label_unit1");
            this.label_unit1.ForeColor = Color.FromArgb(90, 90, 90);
            this.label_unit1.Name = "label_unit1";
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackColor = Color.Transparent;
            this.button_Cancel.Cursor = Cursors.Hand;
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.FlatAppearance.BorderSize = 0;
            this.button_Cancel.Image = Properties.Resources.butCancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            // 
            // button_Delete
            // 
            resources.ApplyResources(this.button_Delete, "button_Delete");
            this.button_Delete.BackColor = Color.Transparent;
            this.button_Delete.Cursor = Cursors.Hand;
            this.button_Delete.FlatAppearance.BorderSize = 0;
            this.button_Delete.Image = Properties.Resources.butDelCylinder;
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.UseVisualStyleBackColor = false;
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            // 
            // button_Add
            // 
            resources.ApplyResources(this.button_Add, "button_Add");
            this.button_Add.BackColor = Color.Transparent;
            this.button_Add.Cursor = Cursors.Hand;
            this.button_Add.FlatAppearance.BorderSize = 0;
            this.button_Add.Image = Properties.Resources.butAddCylinder;
            this.button_Add.Name = "button_Add";
            this.button_Add.UseVisualStyleBackColor = false;
            this.button_Add.Click += new EventHandler(this.button_Add_Click);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackColor = Color.Transparent;
            this.button_OK.Cursor = Cursors.Hand;
            this.button_OK.FlatAppearance.BorderSize = 0;
            this.button_OK.Image = Properties.Resources.button_ok;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // label_LengthOffset
            // 
            resources.ApplyResources(this.label_LengthOffset, "label_LengthOffset");
            this.label_LengthOffset.BackColor = Color.Transparent;
            this.label_LengthOffset.ForeColor = Color.FromArgb(36, 109, 183);
            this.label_LengthOffset.Name = "label_LengthOffset";
            // 
            // textBox_LengthOffset
            // 
            resources.ApplyResources(this.textBox_LengthOffset, "textBox_LengthOffset");
            this.textBox_LengthOffset.BackColor = Color.White;
            this.textBox_LengthOffset.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_LengthOffset.Cursor = Cursors.Hand;
            this.textBox_LengthOffset.Name = "textBox_LengthOffset";
            this.textBox_LengthOffset.ReadOnly = true;
            this.textBox_LengthOffset.Click += new EventHandler(this.textBox_LengthOffset_Click);
            // 
            // label_uni2
            // 
            resources.ApplyResources(this.label_uni2, "label_uni2");
            this.label_uni2.ForeColor = Color.FromArgb(90, 90, 90);
            this.label_uni2.Name = "label_uni2";
            // 
            // label_Real
            // 
            resources.ApplyResources(this.label_Real, "label_Real");
            this.label_Real.BackColor = Color.Transparent;
            this.label_Real.ForeColor = Color.FromArgb(36, 109, 183);
            this.label_Real.Name = "label_Real";
            // 
            // textBox_RealLength
            // 
            resources.ApplyResources(this.textBox_RealLength, "textBox_RealLength");
            this.textBox_RealLength.BackColor = Color.White;
            this.textBox_RealLength.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_RealLength.Cursor = Cursors.Hand;
            this.textBox_RealLength.Name = "textBox_RealLength";
            this.textBox_RealLength.ReadOnly = true;
            this.textBox_RealLength.Click += new EventHandler(this.textBox_UserEnteredLength_Click);
            // 
            // label_uni3
            // 
            resources.ApplyResources(this.label_uni3, "label_uni3");
            this.label_uni3.ForeColor = Color.FromArgb(90, 90, 90);
            this.label_uni3.Name = "label_uni3";
            // 
            // touchScrollListBox_Cylinders
            // 
            resources.ApplyResources(this.touchScrollListBox_Cylinders, "touchScrollListBox_Cylinders");
            this.touchScrollListBox_Cylinders.BorderStyle = BorderStyle.FixedSingle;
            this.touchScrollListBox_Cylinders.FormattingEnabled = true;
            this.touchScrollListBox_Cylinders.HorizontalExtent = 0;
            this.touchScrollListBox_Cylinders.IntegralHeight = true;
            this.touchScrollListBox_Cylinders.ItemHeight = 13;
            this.touchScrollListBox_Cylinders.Name = "touchScrollListBox_Cylinders";
            this.touchScrollListBox_Cylinders.SelectedIndex = -1;
            this.touchScrollListBox_Cylinders.SelectedItem = null;
            this.touchScrollListBox_Cylinders.TopIndex = 0;
            this.touchScrollListBox_Cylinders.SelectedIndexChanged += new EventHandler(this.touchScrollListBox_Cylinders_SelectedIndexChanged);
            // 
            // nqSelectDrumWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.button_Cancel;
            this.ControlBox = false;
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.label_uni3);
            this.Controls.Add(this.label_uni2);
            this.Controls.Add(this.label_unit1);
            this.Controls.Add(this.textBox_RealLength);
            this.Controls.Add(this.textBox_LengthOffset);
            this.Controls.Add(this.textBox_UserEnteredLength);
            this.Controls.Add(this.label_Real);
            this.Controls.Add(this.label_LengthOffset);
            this.Controls.Add(this.label_UserEnteredLength);
            this.Controls.Add(this.textBox_Drum);
            this.Controls.Add(this.label_Drum);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.touchScrollListBox_Cylinders);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "nqSelectDrumWindow";
            this.Load += new EventHandler(this.nqSelectDrumWindow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
