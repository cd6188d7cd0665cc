using System;

namespace TELREVIO.Manager.Utils
{
    public static class MathEx
    {
        /// <summary>
        /// Degrees to radians: 180 gives π.
        /// </summary>
        public static double ConvertToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
