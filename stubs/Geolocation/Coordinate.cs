// Replacement of the Geolocation package (not served): a point on the earth in decimal degrees.
namespace Geolocation;

public struct Coordinate
{
    public double Latitude { get; set; }

    public double Longitude { get; set; }
}
