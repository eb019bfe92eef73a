/*
 * Tests the rewarded-ad features by driving a freshly started game with text commands and reading
 * back its printed screen and GM's item table. The double button multiplies the touch count and
 * starts a two-minute cooldown that is saved with the game. The ad buttons on the fail popup turn
 * a failed result into one card, while closing the popup only resets the count.
 */
using System.Linq;
using Xunit;

public class AdsTests
{
    [Fact]
    public void DoubleAdDoublesTheCountAndStartsACooldownThatGoesOnAfterARestart()
    {
        Game game = Game.InGame();
        // Three touches give 3 and the ad doubles that to 6; the cooldown reads 01 : 59 right
        // after.
        string doubled = game.Run("click Touch", "click Touch", "click Touch", "click DoubleAds", "screen");
        Assert.Contains("Unity Ads video shows: rewardedVideo", doubled);
        Assert.Contains("TouchCount \"6\"", doubled);
        Assert.Contains("TimeText \"01 : 59\"", doubled);
        Assert.Contains("AutoObj", doubled);
        // Two seconds later the auto object is gone and the timer has run down to 01 : 57.
        string later = game.Run("wait 2", "screen");
        Assert.DoesNotContain("AutoObj", later);
        Assert.Contains("TimeText \"01 : 57\"", later);
        game.Close();

        // Reopening the same folder loads the saved game, and the pattern accepts 01 : 50 to 01 :
        // 59, so the cooldown is restored rather than cleared, without pinning its exact second.
        Assert.Matches("TimeText \"01 : 5\\d\"", Game.InGame(game.Folder).Run("screen TimeText"));
    }

    [Fact]
    public void DoubleAdsDuringTheCooldownChangesNothing()
    {
        Game game = Game.InGame();
        game.Run("click Touch", "click DoubleAds", "wait 1");
        // During the cooldown no ad plays and the count stays at 2, one touch doubled once.
        string again = game.Run("click DoubleAds", "wait 0.2", "screen");
        Assert.DoesNotContain("Unity Ads", again);
        Assert.Contains("TouchCount \"2\"", again);
    }

    [Fact]
    public void FailAdsGiveACardAndFailCloseResetsTheCount()
    {
        Game game = Game.InGame();
        string unity = game.Run("click Finish", "wait 1", "click UnityAd", "wait 1", "screen");
        Assert.Contains("Unity Ads video shows: rewardedVideo", unity);
        Assert.Contains("RewardPop {result=1}\n  Icon [", unity);
        Assert.DoesNotContain("FailPop", unity);
        Assert.Equal(1, game.Items.Sum(item => (int)item.AMOUNT));

        string adColony = game.Run("wait 3", "click Finish", "wait 1", "click AdColonyAd", "wait 0.2", "screen");
        Assert.Contains("AdColony video shows", adColony);
        Assert.Contains("RewardPop", adColony);
        Assert.DoesNotContain("FailPop", adColony);
        // The total adds amounts over all ids, so 2 means each ad gave exactly one card.
        Assert.Equal(2, game.Items.Sum(item => (int)item.AMOUNT));

        game.Run("wait 3", "click Finish", "wait 1");
        // The count is raised to 5 first, so the check shows closing resets it from any value and
        // gives no card.
        game["GM", "touchCount"] = 5;
        string closed = game.Run("click FailClose", "wait 0.1", "screen");
        Assert.DoesNotContain("RewardPop", closed);
        Assert.Contains("TouchCount \"0\"", closed);

        // After a grade-4 card, a fail at 0 turned by the ad gives a grade-1 card.
        game.Items[36].AMOUNT = game.Items[37].AMOUNT = 10;
        // Amounts are kept by id; Make1 lowers 36 and 37 and raises 72, so excluding 72 leaves
        // only the ad's card as risen, and Single fails if more than one rose.
        int[] before = game.Items.Select(item => (int)item.AMOUNT).ToArray();
        string afterCombi = game.Run("click Combi", "click Make1", "wait 3.5", "click Back", "click Finish", "wait 1", "click UnityAd", "wait 1", "screen RewardPop");
        dynamic card = game.Items.Single(item => item.ID != 72 && item.AMOUNT > before[item.ID]);
        Assert.Equal(1, (int)card.GRADE);
        Assert.Contains("Icon [" + card.ID + "]", afterCombi);
    }
}
