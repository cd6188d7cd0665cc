using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace TELREVIO.Manager
{
	static class Program
	{
		/// <summary>
		/// The main entry point. MainForm opens a project named on the command line itself.
		/// </summary>
		[STAThread]
		static void Main()
		{
			string language = Properties.Settings.Default.Language;
			if(!string.IsNullOrEmpty(language))
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// A failure in a menu or wizard action, such as a blade that does not answer, is shown
			// and the window stays usable.
			Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
			{
				ShowError(e.Exception);
			};

			// The splash covers the building of the main window and is closed before it opens, so
			// that the main window is the first open form.
			Form splash = UICustomizationProvider.Provider.GetSplashScreen();
			if(splash != null)
			{
				splash.Show();
				Application.DoEvents();
			}
			MainForm form = new MainForm(null);
			if(splash != null)
			{
				splash.Close();
			}
			// Mono runs menu shortcuts outside its guarded message dispatch, so a failure there
			// ends Application.Run instead of reaching ThreadException: it is shown the same way
			// and the main window runs on.
			while(!form.IsDisposed)
			{
				try
				{
					Application.Run(form);
				}
				catch(Exception ex)
				{
					ShowError(ex);
				}
			}
		}

		static void ShowError(Exception ex)
		{
			MessageBox.Show(ex.Message, TELREVIO.Core.Strings.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
