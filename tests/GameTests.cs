/*
 * Tests the run from start-up to the main screen and the main screen's controls, each from a fresh
 * game and timed with wait commands. They check the logo, item loading, fade and title pages, and
 * touching up to the cap. They also check the Finish rules, where zero fails with a hint, a
 * thousand gives a grade 2 or 3 card and a secret count gives its cat. Further tests cover the
 * interstitial, the talk bubble, sound options, the back key and quit saving, and the store links
 * and banner.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class GameTests
{
    [Fact]
    public void StartShowsTheLogoLoadsTheItemsFadesAndOpensTheTitle()
    {
        Game game = new Game();
        // The logo sound is heard by 0.6 seconds, and by then the item manager holds all 114
        // items.
        Assert.Contains("CI plays ci_sound", game.Run("wait 0.6", "screen CI"));
        Assert.Equal(114, (int)game["ItemManager_Monster", "m_pInstance"].GetItemsCount());
        // The white fade starts between 3.3 and 3.6 seconds after start.
        Assert.DoesNotContain("FadeOutWhite", game.Run("wait 2.7", "screen UIRoot"));
        Assert.Contains("FadeOutWhite", game.Run("wait 0.3", "screen UIRoot"));
        // The first title page and its music are up by 5.1 seconds.
        string title = game.Run("wait 1.5", "screen");
        Assert.Contains("Bg1\n  Prolog1", title);
        Assert.Contains("SoundMgr plays title_bgm", title);
    }

    [Fact]
    public void TitlePagesFadeIntoTheGameWithItsMusic()
    {
        Game game = new Game();
        game.Run("wait 5.2", "click Prolog1", "wait 2.1");
        Assert.Contains("Bg2\n  Prolog2\nUIRoot\n  FadeInWhite", game.Run("screen"));
        game.Run("click Prolog2", "wait 2.1");
        string screen = game.Run("screen");
        Assert.Contains("TouchCount \"0\"", screen);
        Assert.Contains("SoundMgr plays ingame_bgm", screen);
    }

    [Fact]
    public void TouchCountsUpWithTheHitSoundAndShowsMaxPastTheCap()
    {
        Game game = Game.InGame();
        game.Run("click Touch", "click Touch");
        Assert.Contains("TouchCount \"2\"", game.Run("screen TouchCount"));
        Assert.Contains("EftSoundMgr hit x2", game.Run("screen EftSoundMgr"));
        // From just under the cap, two touches pass it and the count reads MAX.
        game["GM", "touchCount"] = 999999999;
        Assert.Contains("TouchCount \"MAX\"", game.Run("click Touch", "click Touch", "screen TouchCount"));
    }

    [Fact]
    public void FinishFailsWithAHintAtZeroAndGivesAGradeTwoOrThreeCardFromAThousand()
    {
        Game game = Game.InGame();
        // At count 0 Finish fails, and the hint is the nonzero COUNT of some item.
        string fail = game.Run("click Finish", "wait 0.6", "screen RewardPop");
        Assert.Contains("FailPop", fail);
        int hint = int.Parse(Regex.Match(fail, "Hint: (\\d+)").Groups[1].Value);
        Assert.Contains(game.Items, item => item.COUNT == hint && hint != 0);
        game.Run("click FailClose", "wait 0.2");

        game["GM", "touchCount"] = 1000;
        // Finish is clicked twice but only one card is given, and the count goes back to 0
        // afterwards.
        string card = game.Run("click Finish", "click Finish", "wait 1.1", "screen RewardPop");
        int id = int.Parse(Regex.Match(card, "Icon \\[(\\d+)\\]").Groups[1].Value);
        Assert.InRange((int)game.Items[id].GRADE, 2, 3);
        // A first copy is marked New, and a success shows no hint.
        Assert.Contains("  New", card);
        Assert.DoesNotContain("Hint", card);
        Assert.Equal(1, game.Items.Sum(item => (int)item.AMOUNT));
        Assert.DoesNotContain("RewardPop", game.Run("wait 2", "screen"));
        Assert.Contains("TouchCount \"0\"", game.Run("screen TouchCount"));
    }

    [Fact]
    public void FinishAtASecretCatsCountGivesThatCat()
    {
        Game game = Game.InGame();
        // Setting the count to item 100's COUNT makes Finish give that card.
        game["GM", "touchCount"] = game.Items[100].COUNT;
        Assert.Contains("Icon [100]", game.Run("click Finish", "wait 0.6", "screen RewardPop"));
        Assert.Equal(1, (int)game.Items[100].AMOUNT);
    }

    [Fact]
    public void AnInterstitialShowsBeforeEveryFifthResult()
    {
        Game game = Game.InGame();
        for (int i = 0; i < 4; i++)
            Assert.DoesNotContain("interstitial", game.Run("click Finish", "wait 0.6", "click FailClose", "wait 0.2"));
        string fifth = game.Run("click Finish", "wait 1", "screen");
        Assert.Contains("interstitial ad shows", fifth);
        Assert.Contains("FailPop", fifth);
        Assert.Contains("SoundMgr plays ingame_bgm", fifth);
    }

    [Fact]
    public void TalkBubbleShowsEveryTenSecondsForThreeSeconds()
    {
        Game game = Game.InGame();
        game.Run("wait 7.6");
        // The bubble is up 10.1 seconds after InGame returns and gone 3 seconds later.
        Assert.Matches("TalkPop[12] at", game.Run("wait 2.5", "screen"));
        Assert.DoesNotContain("TalkPop", game.Run("wait 3", "screen"));
    }

    [Fact]
    public void SoundOffStopsTheMusicAndMutesTheEffectsAndSoundOnPlaysTheGameMusic()
    {
        Game game = Game.InGame();
        Assert.Contains("OptionPop\n  SoundOn\n  SoundOff\n  OptionClose", game.Run("click Option", "screen"));
        // With sound off, the managers print no play line and the touch makes no hit.
        string off = game.Run("click SoundOff", "click OptionClose", "click Touch", "screen");
        Assert.Contains("SoundMgr\n", off);
        Assert.Contains("EftSoundMgr\n", off);
        Assert.DoesNotContain("OptionPop", off);
        Assert.Contains("SoundMgr plays ingame_bgm", game.Run("click Option", "click SoundOn", "screen SoundMgr"));
    }

    [Fact]
    public void BackClosesWhatIsOpenOrOpensTheQuitPopupAndQuitYesSavesAndCloses()
    {
        Game game = Game.InGame();
        Assert.Contains("QuitPop", game.Run("back", "screen"));
        Assert.DoesNotContain("QuitPop", game.Run("click QuitNo", "screen"));
        Assert.DoesNotContain("OptionPop", game.Run("click Option", "back", "screen"));
        Assert.DoesNotContain("CombiPanel", game.Run("click Combi", "back", "screen"));
        // QuitYes writes the save at once, but the app closes only between 0.3 and 0.6 seconds
        // later.
        Assert.DoesNotContain("the app closes", game.Run("back", "click QuitYes", "wait 0.3"));
        Assert.Contains("MemStrGDB", File.ReadAllText("PlayerPrefs.json"));
        Assert.Contains("the app closes", game.Run("wait 0.3"));
    }

    [Fact]
    public void LinksOpenTheirStorePagesAndTheBannerIsShown()
    {
        Game game = Game.InGame();
        string links = game.Run("click Link1", "click Link2", "click Link3", "screen");
        // Each of the three links opens a market details page, and the banner is the last thing
        // printed.
        Assert.Equal(3, Regex.Matches(links, "open url: market://details\\?id=").Count);
        Assert.EndsWith("Banner at the bottom\n", links);
    }
}
