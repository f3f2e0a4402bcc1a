/*
 * Links one station to a properties record and a profile by their decimal ids; the constructor
 * fills all three fields.
 */
namespace AdminAPI.CC.Add
{
    public class CCStationProfile
    {
        public decimal StationId;
        public decimal PropertiesId;
        public decimal ProfileId;

        public CCStationProfile(decimal station_id, decimal properties_id, decimal profile_id)
        {
            StationId = station_id;
            PropertiesId = properties_id;
            ProfileId = profile_id;
        }
    }
}
