// Stand-in for the Chartboost ads SDK (namespace ChartboostSDK), rewarded videos only.
// A rewarded video is always cached: hasRewardedVideo is true, cacheRewardedVideo reports it cached
// (didCacheRewardedVideo). Showing one completes it at once with its reward (didCompleteRewardedVideo).
// The reward is set on the ad network's dashboard, not in the game: here it is 5.
using System;
using UnityEngine;

namespace ChartboostSDK
{
    public sealed class CBLocation
    {
        public static readonly CBLocation MainMenu = new CBLocation("Main Menu");

        private CBLocation(string name) { Name = name; }

        public string Name { get; }

        public override string ToString() { return Name; }
    }

    public enum CBImpressionError
    {
        Internal,
        InternetUnavailable,
        NetworkFailure,
        NoAdFound
    }

    public static class Chartboost
    {
        private const int Reward = 5;

        public static event Action<CBLocation> didCacheRewardedVideo;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
#pragma warning disable CS0067 // never raised: the stand-in's videos never fail to load nor ask to confirm a click
        public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
        public static event Action didPauseClickForConfirmation;
#pragma warning restore CS0067

        /// <summary>Nothing to do: the stand-in's video is cached either way.</summary>
        public static void setAutoCacheAds(bool autoCacheAds) { }

        public static bool hasRewardedVideo(CBLocation location) { return true; }

        public static void cacheRewardedVideo(CBLocation location)
        {
            didCacheRewardedVideo?.Invoke(location);
        }

        public static void showRewardedVideo(CBLocation location)
        {
            Debug.Log("Chartboost rewarded video at " + location + " watched to the end: reward " + Reward);
            didCompleteRewardedVideo?.Invoke(location, Reward);
        }
    }
}
