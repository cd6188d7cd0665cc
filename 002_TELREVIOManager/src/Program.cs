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
				MessageBox.Show(e.Exception.Message, TELREVIO.Core.Strings.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
			Application.Run(form);
		}
	}
}
