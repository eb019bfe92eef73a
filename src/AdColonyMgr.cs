/// <summary>
/// Plays AdColony's rewarded video for the fail popup; the reward closes the popup and gives a card
/// through RewardPopMgr.
/// </summary>
public class AdColonyMgr
{
    private static AdColonyMgr instance;

    public static AdColonyMgr GetInstance
    {
        get
        {
            if (instance == null)
            {
                instance = new AdColonyMgr();
                AdColony.OnRewardGranted += zoneId => RewardPopMgr.adsEndChk = true;
            }
            return instance;
        }
    }

    public void ShowVideoFailAds()
    {
        AdColony.ShowRewardedVideo("YOUR_ADCOLONY_ZONE_ID");
    }
}
