/*
 * Hosts a ByteViewer that fills the control in hex-dump mode and exposes its contents through a
 * single byte-array property.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel.Design;


namespace TubeControls
{
    public partial class nqHexViewer : UserControl
    {
        #region Members

        private ByteViewer byteViewer = new ByteViewer();

        #endregion
        #region Constructor
        public nqHexViewer()
        {
            InitializeComponent();

            byteViewer.Dock = DockStyle.Fill;
            byteViewer.SetDisplayMode(DisplayMode.Hexdump);
            this.Controls.Add(byteViewer);
        }
        #endregion
        #region Public Properties

        public byte[] Bytes
        {
            // Null never passes through in either direction: a viewer holding no bytes reads as an
            // empty array, and assigning null shows an empty array.
            get { return byteViewer.GetBytes() == null ? new byte[0] : byteViewer.GetBytes(); }
            set { if (value == null) value = new byte[0]; byteViewer.SetBytes(value); }
        }

        #endregion
    }
}
