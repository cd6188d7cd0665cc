/*
 * Supplies UI customization: on first access Provider loads the assembly named "nmbmgrui",
 * instantiates the first type implementing IUICustomizationProvider and caches it. Any failure is
 * swallowed and DefaultCustomizationProvider is used, which returns a fixed title, the update URL
 * from settings and null for every form, image and icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace TELREVIO.Manager
{
  public class UICustomizationProvider
  {
    static IUICustomizationProvider provider;

    public static IUICustomizationProvider Provider
    {
      get
      {
        if (provider == null)
        {
          try
          {
            Assembly asm = AppDomain.CurrentDomain.Load("nmbmgrui");
            Type[] types = asm.GetTypes();
            foreach (Type t in types)
              if (t.GetInterface(typeof(IUICustomizationProvider).FullName) != null)
              {
                // Needs a public parameterless constructor; otherwise the exception is caught and
                // the default is used.
                provider = (IUICustomizationProvider)Activator.CreateInstance(t);
                break;
              }
          }
          catch { }
          // Also reached when the assembly loads but no type matches.
          if (provider == null) provider = new DefaultCustomizationProvider();
        }
        return provider;
      }
    }
  }

  public class DefaultCustomizationProvider : IUICustomizationProvider
  {
    public string GetApplicationTitle()
    {
      return "TELREVIO";
    }

    public Form GetSplashScreen()
    {
      return null;
    }

    public Form GetAboutScreen()
    {
      return null;
    }

    public Image GetMiddleImage()
    {
      return null;
    }

    public Icon GetIcon()
    {
      return null;
    }

    public string GetCheckUpdateURL()
    {
      return Properties.Settings.Default.UpdateURL;
    }
  }
}
