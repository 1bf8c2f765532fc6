// Replacement of the Geolocation package (not served): great-circle distance between two
// coordinates by the haversine formula on a sphere of the earth's mean radius.
namespace Geolocation;

public static class GeoCalculator
{
    private const double EarthRadiusInMeters = 6371008.8;

    public static double GetDistance(Coordinate originCoordinate, Coordinate destinationCoordinate, int decimalPlaces, DistanceUnit distanceUnit)
    {
        var lat1 = ToRadian(originCoordinate.Latitude);
        var lat2 = ToRadian(destinationCoordinate.Latitude);
        var deltaLat = lat2 - lat1;
        var deltaLong = ToRadian(destinationCoordinate.Longitude - originCoordinate.Longitude);

        var a = Math.Sin(deltaLat / 2) * Math.Sin(deltaLat / 2)
                + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(deltaLong / 2) * Math.Sin(deltaLong / 2);
        var centralAngle = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));

        var distance = distanceUnit switch
        {
            DistanceUnit.Meters => centralAngle * EarthRadiusInMeters,
            _ => throw new ArgumentOutOfRangeException(nameof(distanceUnit), distanceUnit, null)
        };

        return Math.Round(distance, decimalPlaces);
    }

    private static double ToRadian(double degrees) => degrees * Math.PI / 180.0;
}
