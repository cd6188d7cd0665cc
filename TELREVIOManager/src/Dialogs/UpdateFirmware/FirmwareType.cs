/*
 * Distinguishes two firmware kinds, Default and Custom; Default, valued zero, is the enum's
 * default.
 */
namespace TELREVIO.Manager.Dialogs.UpdateFirmware
{
    public enum FirmwareType
    {
        Default,
        Custom
    }
}
