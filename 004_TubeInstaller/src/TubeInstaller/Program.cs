/*
 * Runs the installer: the static constructor hooks an assembly-resolve handler, then Main sets up
 * Windows Forms, calls nqSingleInstance.EnsureSingleInstance and runs the TubeInstallerMain form
 * until it closes. Any exception thrown by these steps or by the form's message loop is caught and
 * shown in a message box instead of ending the process unhandled.
 */
using System;
using System.Windows.Forms;
using TubeBase;

using TubeInstaller.Properties;

namespace TubeInstaller
{
   /// <summary>
    /// The installer program!
    /// </summary>
    static class Program
    {
        private static nqAssemblyResolver assemblyResolver;

        static Program()
        {
            //Add the assembly resolve dynamically
            assemblyResolver = new nqAssemblyResolver();
            // Registered in the type initializer, which runs before Main starts, so the handler is
            // already in place when Main first touches the other types it uses.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(assemblyResolver.CurrentDomainAssemblyResolve);
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                nqSingleInstance.EnsureSingleInstance();
                Application.Run(new TubeInstallerMain());
            }
            catch (Exception e)
            {
                // e.ToString gives the exception type, message, inner exceptions and stack trace,
                // so the box can be long.
                nqMessageBox.Show("TubeScan Installer terminated by an error!\r\n" + e.ToString(), nqMessageBox.nqMessageBoxButtons.nbOK);
            }
        }
    }
}
