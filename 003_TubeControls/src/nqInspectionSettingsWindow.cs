/*
 * Shows the coarse and fine inspection profiles in six group boxes, each built by
 * CreateInspectionGroup from a profile collection, a key getter, a select callback and binding
 * paths. Each group registers a reload action in reloadGroups. Every time the window becomes
 * visible, the groups are shown or hidden by the production flags and all reload actions run.
 * Picking a profile writes the key and the setting object into GD.Settings and refreshes that
 * group's bound text boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TubeBase;

namespace TubeControls
{
    /// <summary>
    /// The inspection profiles and their values, as on the inspection tabs of nqSettingsWindow:
    /// defect size, light and colour tolerance, coarse (LR) and fine (HR) each while that
    /// inspection runs. Picking a profile makes it the current setting; the values are bound to
    /// it. OK only hides the window, so the main window can show the same instance again.
    /// </summary>
    public class nqInspectionSettingsWindow : nqForm
    {
        /// <summary>
        /// One action per group, added by CreateInspectionGroup during InitializeComponent. Each
        /// action refills and reselects the group's combo box and refreshes its text boxes.
        /// </summary>
        private readonly List<Action> reloadGroups = new List<Action>();

        public nqInspectionSettingsWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Answers false for every call, so any check nqForm bases on this sees the window as not
        /// closable.
        /// </summary>
        protected override bool CanClose()
        {
            return false;
        }

        private void nqInspectionSettingsWindow_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hiding; only showing needs the reload.
            if (!Visible)
                return;

            // The settings window may have picked other profiles meanwhile.
            foreach (Control groupBox in new Control[] { groupBox_LRDefect, groupBox_LRLight, groupBox_LRColor })
                groupBox.Visible = GD.Production.RunCoarseInspection;
            // Visibility is set before the reload runs. A hidden group box takes no room in the
            // FlowLayoutPanel, so the visible groups close up.
            foreach (Control groupBox in new Control[] { groupBox_HRDefect, groupBox_HRLight, groupBox_HRColor })
                groupBox.Visible = GD.Production.RunFineInspection;
            // Reload actions run in the order the groups were created: coarse defect, light and
            // colour first, then fine.
            foreach (Action reloadGroup in reloadGroups)
                reloadGroup();
        }

        /// <summary>
        /// A group of a profile combo box and one bound text box per value of the profile
        /// ("DefectInspectionSetting.GridX" and so on, below GD.Settings).
        /// </summary>
        private GroupBox CreateInspectionGroup<T>(ComponentResourceManager resources, string name, Func<nqSettingsCollection<T>> profiles, Func<string> selectedKey, Action<string, T> select, params string[] bindings) where T : nqKeyedSetting, new()
        {
            // The getters are lambdas, so every reload and selection reads the current GD
            // collections and key names rather than the values seen at construction.
            var groupBox = new GroupBox();
            var comboBox = new nqComboBox();
            var textBoxes = new List<nqNumericTextBox>();
            groupBox.SuspendLayout();
            groupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            groupBox.ForeColor = System.Drawing.Color.FromArgb(6, 109, 183);
            groupBox.Margin = new Padding(0, 0, 20, 20);
            groupBox.Name = name;
            groupBox.Size = new System.Drawing.Size(210, 215);
            groupBox.TabStop = false;
            resources.ApplyResources(groupBox, name);
            comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox.Localizable = true;
            comboBox.Location = new System.Drawing.Point(10, 30);
            comboBox.Name = name + "_Profile";
            comboBox.Size = new System.Drawing.Size(190, 28);
            comboBox.SystemEvents = TubeBase.SystemEvents.OneOrMoreOrNone_OnTextChanged;
            groupBox.Controls.Add(comboBox);
            for (int i = 0; i < bindings.Length; i++)
            {
                var label = new Label();
                var textBox = new nqNumericTextBox();
                label.AutoSize = true;
                label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
                label.ForeColor = System.Drawing.Color.Black;
                // Row i puts its label at y = 80 + 32i and its text box 5 pixels higher. With four
                // bindings the last box ends at 171 + 26 = 197, inside the group's height of 215.
                label.Location = new System.Drawing.Point(10, 80 + 32 * i);
                label.Name = "label_" + bindings[i].Replace('.', '_');
                resources.ApplyResources(label, label.Name);
                textBox.BackColor = System.Drawing.Color.White;
                textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                textBox.Cursor = System.Windows.Forms.Cursors.Hand;
                textBox.Location = new System.Drawing.Point(130, 75 + 32 * i);
                textBox.Name = "textbox_" + bindings[i].Replace('.', '_');
                textBox.ReadOnly = true;
                textBox.Size = new System.Drawing.Size(70, 26);
                textBox.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
                textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                // The property name is the binding text after the first dot, so
                // "DefectInspectionSetting.GridX" looks up GridX on T. A name that T lacks makes
                // GetProperty return null, which throws here while the window is being built. Only
                // properties of type double get the three-decimal float format.
                if (typeof(T).GetProperty(bindings[i].Substring(bindings[i].IndexOf('.') + 1)).PropertyType == typeof(double))
                {
                    textBox.ValueType = nqValueType.FloatPoint;
                    textBox.FloatingPointFormat = "0.000";
                }
                textBox.GlobalBinding = bindings[i];
                groupBox.Controls.Add(label);
                groupBox.Controls.Add(textBox);
                textBoxes.Add(textBox);
            }
            // Choosing a profile replaces the whole setting object, so the bound text boxes are
            // refreshed to show its values.
            comboBox.SelectedIndexChanged += (sender, e) =>
            {
                // This handler runs only outside BeginSetup and EndSetup, so it reacts to a pick
                // by the user and not to the reload. The selected text serves as the key into the
                // profile collection.
                select(comboBox.SelectedKey, profiles()[comboBox.SelectedKey]);
                textBoxes.ForEach(textBox => textBox.RefreshBinding());
            };
            reloadGroups.Add(() =>
            {
                // The setup bracket stops the refill and reselection from calling select, which
                // would replace the setting object and raise system events.
                comboBox.BeginSetup();
                comboBox.Items.Clear();
                comboBox.Items.AddRange(profiles().GetLocalizedKeyNames());
                // SelectedKey matches without regard to case. A key with no matching entry leaves
                // nothing selected, with index -1.
                comboBox.SelectedKey = selectedKey().ToUpper();
                comboBox.EndSetup();
                // The refresh runs after EndSetup because the settings window may have swapped the
                // setting object while this window was hidden.
                textBoxes.ForEach(textBox => textBox.RefreshBinding());
            });
            groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
            return groupBox;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel flowLayoutPanel_Groups;
        private GroupBox groupBox_LRDefect;
        private GroupBox groupBox_LRLight;
        private GroupBox groupBox_LRColor;
        private GroupBox groupBox_HRDefect;
        private GroupBox groupBox_HRLight;
        private GroupBox groupBox_HRColor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The groups are created before layout is suspended. The order in which they are added to
        /// the flow panel sets the order they appear on screen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nqInspectionSettingsWindow));
            this.flowLayoutPanel_Groups = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox_LRDefect = CreateInspectionGroup(resources, "groupBox_LRDefect", () => GD.LRDefectSettings, () => GD.Settings.DefectInspectionSettingKeyName,
                (key, setting) => { GD.Settings.DefectInspectionSettingKeyName = key; GD.Settings.DefectInspectionSetting = setting; },
                "DefectInspectionSetting.GridX", "DefectInspectionSetting.GridY", "DefectInspectionSetting.SearchRadius", "DefectInspectionSetting.DefectsInRadius");
            this.groupBox_LRLight = CreateInspectionGroup(resources, "groupBox_LRLight", () => GD.LRLightSettings, () => GD.Settings.LightInspectionSettingKeyName,
                (key, setting) => { GD.Settings.LightInspectionSettingKeyName = key; GD.Settings.LightInspectionSetting = setting; },
                "LightInspectionSetting.LightToleranceRed", "LightInspectionSetting.LightToleranceGreen", "LightInspectionSetting.LightToleranceBlue");
            this.groupBox_LRColor = CreateInspectionGroup(resources, "groupBox_LRColor", () => GD.LRColorSettings, () => GD.Settings.ColorInspectionSettingKeyName,
                (key, setting) => { GD.Settings.ColorInspectionSettingKeyName = key; GD.Settings.ColorInspectionSetting = setting; },
                "ColorInspectionSetting.ColorToleranceRed", "ColorInspectionSetting.ColorToleranceGreen", "ColorInspectionSetting.ColorToleranceBlue");
            this.groupBox_HRDefect = CreateInspectionGroup(resources, "groupBox_HRDefect", () => GD.HRDefectSettings, () => GD.Settings.HRDefectInspectionSettingKeyName,
                (key, setting) => { GD.Settings.HRDefectInspectionSettingKeyName = key; GD.Settings.HRDefectInspectionSetting = setting; },
                "HRDefectInspectionSetting.MinWidth", "HRDefectInspectionSetting.MinHeight", "HRDefectInspectionSetting.SplashLength", "HRDefectInspectionSetting.MinDensityInPercent");
            this.groupBox_HRLight = CreateInspectionGroup(resources, "groupBox_HRLight", () => GD.HRLightSettings, () => GD.Settings.HRLightInspectionSettingKeyName,
                (key, setting) => { GD.Settings.HRLightInspectionSettingKeyName = key; GD.Settings.HRLightInspectionSetting = setting; },
                "HRLightInspectionSetting.LightToleranceRed", "HRLightInspectionSetting.LightToleranceGreen", "HRLightInspectionSetting.LightToleranceBlue");
            this.groupBox_HRColor = CreateInspectionGroup(resources, "groupBox_HRColor", () => GD.HRColorSettings, () => GD.Settings.HRColorInspectionSettingKeyName,
                (key, setting) => { GD.Settings.HRColorInspectionSettingKeyName = key; GD.Settings.HRColorInspectionSetting = setting; },
                "HRColorInspectionSetting.ColorToleranceRed", "HRColorInspectionSetting.ColorToleranceGreen", "HRColorInspectionSetting.ColorToleranceBlue");
            this.flowLayoutPanel_Groups.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel_Groups
            // 
            resources.ApplyResources(this.flowLayoutPanel_Groups, "flowLayoutPanel_Groups");
            this.flowLayoutPanel_Groups.Controls.Add(this.groupBox_LRDefect);
            this.flowLayoutPanel_Groups.Controls.Add(this.groupBox_LRLight);
            this.flowLayoutPanel_Groups.Controls.Add(this.groupBox_LRColor);
            this.flowLayoutPanel_Groups.Controls.Add(this.groupBox_HRDefect);
            this.flowLayoutPanel_Groups.Controls.Add(this.groupBox_HRLight);
            this.flowLayoutPanel_Groups.Controls.Add(this.groupBox_HRColor);
            this.flowLayoutPanel_Groups.Name = "flowLayoutPanel_Groups";
            // 
            // nqInspectionSettingsWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanel_Groups);
            this.Name = "nqInspectionSettingsWindow";
            this.VisibleChanged += new System.EventHandler(this.nqInspectionSettingsWindow_VisibleChanged);
            this.flowLayoutPanel_Groups.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
