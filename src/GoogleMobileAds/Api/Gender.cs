/*
 * Three values; Unknown is first, so it is the default, 0.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
