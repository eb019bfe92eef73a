/*
 * Tests the dog item that shows about forty seconds into the game with an icon and a signed
 * amount. Dropping it on the cell adds or takes away that amount from the touch count, shows a
 * bonus text and plays an eat or cry animation. Left alone, the item goes after about five
 * seconds. Setting GM statics by reflection after it appears fixes its kind and amount.
 */
using Xunit;

public class DogItemTests
{
    [Fact]
    public void TheItemComesAfterFortySecondsAndDroppedOnTheCellAddsItsAmount()
    {
        Game game = Game.InGame();
        Assert.Contains("not visible: DogItem", game.Run("wait 39.5", "screen DogItem"));
        Assert.Matches("^DogItem at .*\n  Icon \\[item_[1-5]\\]\n  Amount \"(- )?\\d+\"\n$", game.Run("wait 1", "screen DogItem"));
        // Kind 1 with amount 50 is an adding item, so a count of 3 becomes 53.
        game["GM", "dogItemSetNum"] = 1;
        game["GM", "dogItemAmount"] = 50;
        game["GM", "touchCount"] = 3;
        // While pressed, the item stays through the five-second wait and is still there to drop.
        string used = game.Run("press DogItem", "wait 5", "drop DogItem Cell", "screen");
        Assert.Contains("TouchCount \"53\"", used);
        Assert.Contains("BonusTouch \"+ 50\"", used);
        Assert.Contains("Cell {eat=True, idle=False, cry=False}", used);
        Assert.DoesNotContain("DogItem", used);
        string later = game.Run("wait 1", "screen");
        Assert.Contains("Cell {eat=False, idle=True, cry=False}", later);
        Assert.DoesNotContain("BonusTouch", later);
        // The next item comes about forty seconds after the drop and is gone 5.5 seconds later.
        Assert.Contains("DogItem", game.Run("wait 39.5", "screen DogItem"));
        Assert.Contains("not visible: DogItem", game.Run("wait 5.5", "screen DogItem"));
    }

    [Fact]
    public void ATakeAwayItemLargerThanTheCountLeavesZero()
    {
        Game game = Game.InGame();
        game.Run("wait 40.5");
        // Kind 4 takes away, so 10 minus 50 stops at 0 and the cell cries.
        game["GM", "dogItemSetNum"] = 4;
        game["GM", "dogItemAmount"] = 50;
        game["GM", "touchCount"] = 10;
        string used = game.Run("screen DogItem", "press DogItem", "drop DogItem Cell", "screen");
        Assert.Contains("Amount \"- 50\"", used);
        Assert.Contains("TouchCount \"0\"", used);
        Assert.Contains("BonusTouch \"- 50\"", used);
        Assert.Contains("Cell {eat=False, idle=False, cry=True}", used);
    }

    [Fact]
    public void AnItemLeftAloneGoesAfterFiveSeconds()
    {
        Game game = Game.InGame();
        // Still shown at 44.6 seconds, gone by 45.0.
        Assert.Contains("DogItem", game.Run("wait 40.2", "wait 4.4", "screen"));
        Assert.DoesNotContain("DogItem", game.Run("wait 0.4", "screen"));
    }
}
