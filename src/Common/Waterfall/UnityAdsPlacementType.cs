/*
 * Four Unity Ads placement kinds: three floors and one without.
 */
namespace Common.Waterfall
{
    public enum UnityAdsPlacementType
    {
        FLOOR_1,
        FLOOR_2,
        FLOOR_3,
        WITHOUT_FLOOR
    }
}
