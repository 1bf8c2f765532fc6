// Replacement of the Geolocation package (not served): the unit a distance is given in.
namespace Geolocation;

public enum DistanceUnit
{
    Meters
}
