/*
 * Form of setting check boxes. On Load it shows the dynamic roll map and snapshot recording boxes
 * only if tsProductionLicense enables those features, and it sets the snapshot box from
 * GD.SystemSettings. Ticking that box writes the value back, and butRetMain closes the form.
 */
using System;
using System.Windows.Forms;
using AuxiliaryFunctions;
using TubeBase;

namespace TubeControls
{
    public partial class nqDefectCountWindow : Form
    {
        public nqDefectCountWindow()
        {
            InitializeComponent();
        }

        private void butRetMain_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void nqDefectCountWindow_Load(object sender, EventArgs e)
        {
            nqCheckBox_UseDynamicRollMap.Visible = tsProductionLicense.LicenseFeatureDynamicRollMap;
            nqCheckBox_UseSnapshotRecording.Visible = tsProductionLicense.LicenseFeatureSnapshotRecording;
            VisualHelper.SetCheckProgrammatically(nqCheckBox_UseSnapshotRecording, new EventHandler(nqCheckBox_UseSnapshotRecording_CheckedChanged), GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotRecordingActivated);
        }

        private void nqCheckBox_UseSnapshotRecording_CheckedChanged(object sender, EventArgs e)
        {
            // This box has an empty GlobalBinding, so this handler is its only link to the
            // setting.
            GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotRecordingActivated = nqCheckBox_UseSnapshotRecording.Checked;
        }
    }
}
