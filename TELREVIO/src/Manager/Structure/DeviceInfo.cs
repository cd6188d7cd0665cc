namespace TELREVIO.Manager.Structure
{
    /// <summary>
    /// What the running firmware tells about the blade.
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// Volts.
        /// </summary>
        public float BatteryVoltage { get; set; }

        public SerialNumber SerialNumber { get; set; }

        public Direction RotateDirection { get; set; }

        public int PlatformID { get; set; }

        public string FirmwareVersion { get; set; }
    }
}
