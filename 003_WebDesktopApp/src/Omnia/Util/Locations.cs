using System;

namespace Omnia.Util
{
    /// <summary>
    /// Distances between map positions given in WGS84 degrees (lat, lon).
    /// </summary>
    public static class Locations
    {
        private const double EarthRadiusMeters = 6371000;

        /// <summary>
        /// Great-circle (haversine) distance in meters between two points.
        /// </summary>
        public static double GetDistance(double lat1, double lon1, double lat2, double lon2)
        {
            double dLat = (lat2 - lat1) * Math.PI / 180;
            double dLon = (lon2 - lon1) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(lat1 * Math.PI / 180) * Math.Cos(lat2 * Math.PI / 180) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return EarthRadiusMeters * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}
