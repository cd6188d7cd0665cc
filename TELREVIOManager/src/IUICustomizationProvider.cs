/*
 * Contract that supplies the application title, splash and about forms, a middle image, an icon
 * and an update-check URL.
 */
using System.Windows.Forms;
using System.Drawing;

namespace TELREVIO.Manager
{
	public interface IUICustomizationProvider
	{
		string GetApplicationTitle();
		Form GetSplashScreen();
		Form GetAboutScreen();
		Image GetMiddleImage();
		Icon GetIcon();
		string GetCheckUpdateURL();
	}
}
