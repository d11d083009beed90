// Stand-in for the Chartboost plug-in (ChartboostSDK): the calls that the level's pause screen
// makes. There is no ad network here: nothing is ever cached, and nothing is shown.
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        readonly string name;

        CBLocation(string name) { this.name = name; }

        public override string ToString() => name;
    }

    public static class Chartboost
    {
        /// <summary>No network: nothing is cached.</summary>
        public static void cacheInterstitial(CBLocation location) { }

        public static void showInterstitial(CBLocation location) =>
            Debug.Log("Chartboost: no interstitial shown at " + location + ": " + CBImpressionError.NoAdFound);
    }
}
