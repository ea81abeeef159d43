using System;

namespace TubeCalibration
{
	public partial class App : System.Windows.Application
	{
		/// <summary>
		/// Startup fires before the StartupUri window is created, so the single-instance check runs
		/// before any window opens.
		/// </summary>
		private void Application_Startup( object sender, System.Windows.StartupEventArgs e )
		{
			// Check for other instances already running.
			// If so, exit this instance immediately.
			TubeBase.nqSingleInstance.EnsureSingleInstance() ;
			try
			{
   				MainWindow window = new MainWindow() ;
			}
			catch ( Exception ex )
			{
					// Shows the full exception text, including stack trace, for construction
					// failures.
					System.Windows.MessageBox.Show( "An unhandled exception occured.\r\n" + ex.ToString() ) ;
			}
		}
	}
}
