namespace TELREVIO.Manager.Structure
{
    /// <summary>
    /// Settings the blade starts with.
    /// </summary>
    public class StartupSettings
    {
        public bool IdleScanEffect { get; set; }

        /// <summary>
        /// Volts; below it the idle scanning switches off. Kept by the blade in tenths.
        /// </summary>
        public float LowVoltageThreshold { get; set; }

        public Direction StartDrawingFrom { get; set; }

        /// <summary>
        /// Degrees, 0 to 359.
        /// </summary>
        public int SynchroAngle { get; set; }
    }
}
