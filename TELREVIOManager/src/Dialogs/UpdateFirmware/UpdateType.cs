/*
 * Distinguishes two update modes, Normal and Rescue; Normal, valued zero, is the default.
 */
namespace TELREVIO.Manager.Dialogs.UpdateFirmware
{
    public enum UpdateType
    {
		Normal,
		Rescue
    }
}
