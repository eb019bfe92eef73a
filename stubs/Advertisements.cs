// Stand-in for Unity Ads (UnityEngine.Advertisements): a video is always ready, shows nothing, and
// reports that it was watched to the end at the start of the next frame.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady(string placementId) { return true; }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Unity Ads video shows: " + placementId);
            Engine.Later(() => options.resultCallback(ShowResult.Finished));
        }
    }
}
