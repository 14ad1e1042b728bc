/*
 * Two zone kinds for Facebook Audience Network: FLOOR_1 and WITHOUT_FLOOR.
 */
namespace Common.Managers
{
    public enum FacebookAudienceNetworkZoneType
    {
        FLOOR_1,
        WITHOUT_FLOOR
    }
}
