/*
 * Holds one latitude/longitude pair as two mutable double properties, both set by the constructor.
 */
namespace WebDesktopApp
{
    class Coordinate
    {
        public Coordinate(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
    }

    
}
