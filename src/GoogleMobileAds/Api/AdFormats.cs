/*
 * Declares enums for banner screen position and a gender value.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom
    };

    public enum Gender
    {
        Unknown,
        Male,
        Female
    };
}
