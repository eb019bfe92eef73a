/*
 * Tests the album panel: one Card entry per row of the 114-item table, how uncollected, collected,
 * numbered and animated cards show, and how the detail popup and the back key behave.
 */
using System.Text.RegularExpressions;
using Xunit;

public class AlbumTests
{
    [Fact]
    public void AlbumShowsEveryCardAndACollectedCardsDetail()
    {
        Game game = Game.InGame();
        game.Items[3].AMOUNT = 2;
        game.Items[100].AMOUNT = 1;
        game.Items[72].AMOUNT = 1;
        string album = game.Run("click Album", "screen AlbumPanel");
        // The pattern matches a Card line at four spaces, bare or with attributes, so the cards'
        // child lines are not counted.
        Assert.Equal(114, Regex.Matches(album, "\n    Card[ \n]").Count);
        // An uncollected card shows the 999 placeholder and empty texts.
        Assert.Equal("Card\n  Img1 [999]\n  Amount \"\"\n  Num \"\"\n", game.Run("screen Card 0"));
        Assert.Contains("Img1 [3]\n  Amount \"2 piece\"\n  Num \"\"\n  Star1\n", game.Run("screen Card 3"));
        Assert.Contains("Amount \"1 piece\"\n  Num \"No.777\"\n  Star3\n", game.Run("screen Card 100"));
        // Card 72 plays an animation over three images.
        Assert.Contains("Card {ani=True}\n  Img1 [72_1]\n  Img2 [72_2]\n  Img3 [72_3]\n", game.Run("screen Card 72"));

        Assert.Equal("DetailPop\n  Icon [3]\n  Text \"Cat 3\"\n", game.Run("click Card 3", "screen DetailPop"));
        // The back key first closes only the detail popup.
        Assert.DoesNotContain("DetailPop", game.Run("back", "screen AlbumPanel"));
        Assert.Contains("not visible: AlbumPanel", game.Run("click Back", "screen AlbumPanel"));
        // With no popup open, the back key closes the album itself.
        Assert.Contains("not visible: AlbumPanel", game.Run("click Album", "back", "screen AlbumPanel"));
    }

    [Fact]
    public void AnUncollectedCardOpensNothingAndBackClosesTheAlbum()
    {
        Game game = Game.InGame();
        // A card with amount 0 opens no detail popup.
        Assert.DoesNotContain("DetailPop", game.Run("click Album", "click Card 3", "wait 0.2", "screen AlbumPanel"));
        Assert.Contains("not visible: AlbumPanel", game.Run("back", "screen AlbumPanel"));
    }
}
