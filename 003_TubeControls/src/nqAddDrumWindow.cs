/*
 * A dialog that collects a drum name and a length in millimetres through on-screen keyboards, and
 * enables OK only when both values are valid. Clicking either read-only text box opens a keyboard.
 * The result is stored in a private field, which the caller reads through a read-only property
 * once the dialog has closed with OK. Each accepted entry reruns CheckOkButtonEnabled. It requires
 * a non-blank name, a length above zero and a name no cylinder in SystemSettings already uses.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Timers;
using System.Threading.Tasks;  // for Task Factory

using TubeBase;
using AuxiliaryFunctions;
using static TubeBase.GD;


namespace TubeControls
{
    public partial class nqAddDrumWindow : Form
    {
        private string userEnteredName;
        public string UserEnteredName
        {
            get { return userEnteredName; }
        }

        /// <summary>
        /// -1 marks "not entered yet"; CheckOkButtonEnabled treats any value of 0 or less as
        /// missing.
        /// </summary>
        private double userEnteredLength_mm = -1;
        public double UserEnteredLength_mm
        {
            get { return userEnteredLength_mm; }
        }

        #region Constructor, load

        public nqAddDrumWindow()
        {
            InitializeComponent();

            label_Drum.Text = UserMessages.DRUM;

            button_Add.Enabled = false;
        }

        /// <summary>
        /// Neither value has been entered when the dialog opens, so OK starts disabled.
        /// </summary>
        private void nqAddDrumWindow_Load(object sender, EventArgs e)
        {
            button_OK.Enabled = false;
        }
        #endregion

        #region Methods
        private void ConfigureControls()
        {
            button_OK.Enabled = (textBox_Drum.Text != "") && (textBox_UserEnteredLength.Text != "");
        }


        /// <summary>
        /// Every cylinder's Name is compared ignoring case under the current culture, so "Drum1"
        /// and "drum1" count as the same name.
        /// </summary>
        private bool IsNameInUse(string aName)
        {
            bool result = SystemSettings.CylinderSettings.ToArray().Select(cylinder => cylinder).Any(p => p.Name.Equals(aName, StringComparison.CurrentCultureIgnoreCase));  // case insensitive
            return result;
        }

        private void CheckOkButtonEnabled()
        {
            if (string.IsNullOrWhiteSpace(userEnteredName) ||  userEnteredLength_mm <= 0)
            {
                button_OK.Enabled = false;
            }
            else if (IsNameInUse(userEnteredName))
            {
                button_OK.Enabled = false;
            }
            else
            {
                button_OK.Enabled = true;
            }
        }
        #endregion


        #region Events
        private void textBox_Drum_Click(object sender, EventArgs e)
        {
            string newString = nqTextKeyboard.GetStringFromTextKeyboard(textBox_Drum.Text);
            // Null means the keyboard was dismissed, and the current name is left as it is.
            if (newString == null) return;
            // A duplicate is rejected before it is stored, so userEnteredName and the text box
            // keep their previous values.
            if (IsNameInUse(newString))
            {
                nqMessageBox.Show("A cylinder with this name already exists.");
                button_Add.Enabled = false;
            }
            else
            {
                userEnteredName = newString;
                textBox_Drum.Text = userEnteredName;
                CheckOkButtonEnabled();
            }
        }


        private void textBox_UserEnteredLength_Click(object sender, EventArgs e)
        {
            double? newDouble = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
            if (newDouble == null) return;
            // The entry passes through LimitValue with 0 and the traversing camera's maximum
            // distance as limits; if that returns 0 or less, OK stays disabled.
            userEnteredLength_mm = AuxiliaryFunctions.Math.LimitValue((double)newDouble, 0, GD.TCProduction.TraversingCameraMaxDistanceBetweenImages_mm);
            textBox_UserEnteredLength.Text = userEnteredLength_mm.ToString();
            CheckOkButtonEnabled();
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The OK result tells the caller that UserEnteredName and UserEnteredLength_mm hold
            // accepted values.
            this.DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}
