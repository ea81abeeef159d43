using System;

namespace TubeCalibration
{
	public partial class App : System.Windows.Application
	{
		/// <summary>
		/// The single-instance check runs before the main window is created and shown, so a second
		/// instance opens no window. Without a StartupUri, this window is the only one.
		/// </summary>
		private void Application_Startup( object sender, System.Windows.StartupEventArgs e )
		{
			// Check for other instances already running.
			// If so, exit this instance immediately.
			TubeBase.nqSingleInstance.EnsureSingleInstance() ;
			try
			{
   				MainWindow window = new MainWindow() ;
   				window.Show() ;
			}
			catch ( Exception ex )
			{
					// Shows the full exception text, including stack trace, for construction
					// failures.
					System.Windows.MessageBox.Show( "An unhandled exception occured.\r\n" + ex.ToString() ) ;
					Shutdown() ;
			}
		}
	}
}
