/*
 * Tells the main form whether an optional tool assembly is installed. The check is only whether a
 * file exists at the path nqFile supplies; nothing is loaded or verified.
 */
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using System.Windows.Threading;

using TubeAlgorithms;
using TubeBase;
using TubeControls;


using TubePDFHistory;
using AuxiliaryFunctions;
using TubeRecorder.DefectFile;
using System.Drawing.Imaging;
using TubeRecorder;
using System.Windows.Media.Effects;
using Ghostscript.NET;

namespace TubeScan
{
    #region MainWindow

    public partial class TubeScanMain : Form
    {
        private bool IsEvolutionPackageAvailable()
        {
            return File.Exists(nqFile.EvolutionToolAssemblyFilePath);
        }
    }
    #endregion
}
