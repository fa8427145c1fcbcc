/*
 * Placement passed to CreateBannerView: Top (0) or Bottom (1).
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top, Bottom
    }

}
