// Stand-in for the AdColony ad network: only what AdColonyMgr calls. A rewarded video shows
// nothing and reports its reward at the start of the next frame.
using System;
using UnityEngine;

public static class AdColony
{
    public static event Action<string> OnRewardGranted;

    public static void ShowRewardedVideo(string zoneId)
    {
        Console.WriteLine("AdColony video shows: " + zoneId);
        Engine.Later(() => OnRewardGranted?.Invoke(zoneId));
    }
}
