// Stand-in for Unity Ads (namespace UnityEngine.Advertisements), which plays the game's rewarded
// videos. There is no ad network here: once initialized an ad is ready, Show shows nothing and
// reports the ad as watched to the end (Finished). Only a test's own call,
// Advertisement.EndNextAs(Skipped or Failed), makes the next ad end otherwise.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static string gameId;
        static ShowResult next = ShowResult.Finished;

        public static void Initialize(string gameId, bool testMode) { Advertisement.gameId = gameId; }

        public static bool IsReady() { return gameId != null; }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = IsReady() ? next : ShowResult.Failed;
            next = ShowResult.Finished;
            if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(result);
        }

        /// <summary>A test's own call: the next ad ends as given (skipped or failed).</summary>
        public static void EndNextAs(ShowResult result) { next = result; }
    }
}

// Game_Control.CheckBonusCraft.cs names the Android part of Unity Ads where UNITY_ANDROID is set; it uses no type of it.
namespace UnityEngine.Advertisements.Android { }
