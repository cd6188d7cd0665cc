using System;

namespace TELREVIO.Manager.Utils
{
    public static class MathEx
    {
        /// <summary>
        /// Degrees to radians (the name is the callers'): 180 gives π.
        /// </summary>
        public static double ConvertToRadius(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
