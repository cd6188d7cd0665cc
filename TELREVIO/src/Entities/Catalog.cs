using System;

namespace TELREVIO.Entities
{
    /// <summary>
    /// The known blades and platforms.
    /// </summary>
    public static class Catalog
    {
        #region Fields

        private static readonly Device[] devices = new Device[]
        {
            new Device
            {
                PartNumber = "TR-16A", Name = "TELREVIO 16", Rows = 16, Columns = 512, Pictures = 32,
                PlatformID = 1, RotorPropeller = 60f, FullPropeller = 300f
            },
            new Device
            {
                PartNumber = "TR-32B", Name = "TELREVIO 32", Rows = 32, Columns = 512, Pictures = 16,
                PlatformID = 2, RotorPropeller = 50f, FullPropeller = 400f
            }
        };

        private static readonly Platform[] platforms = new Platform[]
        {
            new Platform { ID = 1, Firmware = "FW01.20" },
            new Platform { ID = 2, Firmware = "FW02.05" }
        };

        #endregion

        #region Properties

        public static Device[] Devices
        {
            get { return devices; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the blade with the given part number, or null when it is unknown.
        /// </summary>
        public static Device GetDevice(string partNumber)
        {
            foreach (Device device in devices)
            {
                if (device.PartNumber == partNumber)
                {
                    return device;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the platform with the given ID, or null when it is unknown.
        /// </summary>
        public static Platform GetPlatform(int id)
        {
            foreach (Platform platform in platforms)
            {
                if (platform.ID == id)
                {
                    return platform;
                }
            }
            return null;
        }

        #endregion
    }
}
