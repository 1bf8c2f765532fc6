/*
 * Uses the Geolocation library's GeoCalculator to measure the distance between two
 * latitude/longitude points, and scales a distance by a fixed divisor.
 */
using Geolocation;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public class MapHelper
{
	public static double GetGeoDistanceInMeters(double lat1, double long1, double lat2, double long2)
	{
		// Zero decimal places rounds the result to whole meters.
		var result = GetGeoDistance(lat1, long1, lat2, long2, 0, DistanceUnit.Meters);
		return result;
	}

	public static double GetGeoDistance(double lat1, double long1, double lat2, double long2, int decimalPlaces, DistanceUnit unit)
	{
		var coord1 = new Coordinate { Latitude = lat1, Longitude = long1 };
		var coord2 = new Coordinate { Latitude = lat2, Longitude = long2 };


		var result = GeoCalculator.GetDistance(coord1, coord2, decimalPlaces, unit);
		return result;
	}

	public static double ApproxDistanceToLatLong(double distance)
	{
		// For example, 222,000 gives 2.0.
		return distance / 111_000.0;
	}
}
