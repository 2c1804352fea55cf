// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad service is here. Once initialised every
// placement is ready; Show prints the placement and hands the callback the outcome the host chose.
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
        static bool initialized;

        /// <summary>The host's setting: how the player leaves every ad.</summary>
        public static ShowResult outcome = ShowResult.Finished;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Console.WriteLine("Unity Ads: initialized " + gameId + (testMode ? " in test mode" : ""));
        }

        public static bool IsReady(string placementId) => initialized;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("Unity Ads: " + placementId + " shown, " + outcome);
            showOptions?.resultCallback?.Invoke(outcome);
        }
    }
}
