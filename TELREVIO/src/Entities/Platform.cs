using System;

namespace TELREVIO.Entities
{
    /// <summary>
    /// A hardware platform shared by blades that run the same firmware.
    /// </summary>
    public class Platform
    {
        #region Properties

        public int ID { get; set; }

        /// <summary>
        /// Version name of the platform's original firmware.
        /// </summary>
        public string Firmware { get; set; }

        #endregion
    }
}
