/*
 * Declares the screen edge for placing an ad and a gender value.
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
        Unknown = 0,
        Male = 1,
        Female = 2,
    };
}
