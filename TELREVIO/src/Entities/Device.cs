using System;

namespace TELREVIO.Entities
{
    /// <summary>
    /// One blade model of the catalog.
    /// </summary>
    public class Device
    {
        #region Properties

        /// <summary>
        /// Part number, the key of the catalog.
        /// </summary>
        public string PartNumber { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Rings of diodes, counted outward from the hub.
        /// </summary>
        public int Rows { get; set; }

        /// <summary>
        /// Angular steps of one turn.
        /// </summary>
        public int Columns { get; set; }

        /// <summary>
        /// Picture slots in the blade's memory.
        /// </summary>
        public int Pictures { get; set; }

        public int PlatformID { get; set; }

        /// <summary>
        /// Hub size; its ratio to FullPropeller sizes the hub in the drawings.
        /// </summary>
        public float RotorPropeller { get; set; }

        /// <summary>
        /// Full blade size.
        /// </summary>
        public float FullPropeller { get; set; }

        #endregion
    }
}
