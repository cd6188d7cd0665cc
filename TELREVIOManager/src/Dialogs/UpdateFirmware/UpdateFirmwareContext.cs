using System.IO;
using System.Windows.Forms;
using TELREVIO.Entities;

namespace TELREVIO.Manager.Dialogs.UpdateFirmware
{
    /// <summary>
    /// The choices the pages of the firmware update wizard share.
    /// </summary>
    public class UpdateFirmwareContext
    {
        public UpdateType UpdateType { get; set; }

        /// <summary>
        /// The platform the blade reports; zero while unknown.
        /// </summary>
        public int PlatformID { get; set; }

        /// <summary>
        /// The catalog platform of PlatformID; null while unknown.
        /// </summary>
        public Platform Platform { get; set; }

        public FirmwareType FirmwareType { get; set; }

        public string CustomFirmwarePath { get; set; }

        /// <summary>
        /// The file to write: the platform's original firmware beside the exe, or the custom file.
        /// </summary>
        public string FirmwarePath
        {
            get
            {
                if (FirmwareType == FirmwareType.Custom)
                {
                    return CustomFirmwarePath;
                }
                return Path.Combine(Application.StartupPath, Platform.Firmware + ".fwd");
            }
        }
    }
}
