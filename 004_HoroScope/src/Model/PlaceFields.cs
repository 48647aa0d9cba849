/*
 * Holds one place record: code, name, latitude and longitude as degrees plus minutes, hemisphere
 * strings, and a zone offset.
 */
namespace HoroScope.Model
{
    struct PlaceFields
    {
        internal string placeCode;
        internal string placeName;
        internal double latDegree;
        internal double latMinute;
        internal double longDegree;
        internal double longMinute;
        internal string eastWest;
        internal string northSouth;
        internal double zoneHour;
        internal double zoneMinte;
        internal string posNeg;
    }
}
