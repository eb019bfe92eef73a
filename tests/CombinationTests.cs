/*
 * Tests the combination panel, whose ten slots each need two ingredient cards. A slot's Make
 * button shows only while both ingredients hold at least ten, and making takes ten of each and
 * gives a grade-four card, shown in a reward popup.
 */
using Xunit;

public class CombinationTests
{
    // Each slot's two ingredients, for CombiSet_1 to CombiSet_10.
    static readonly int[,] Ingredients = { { 36, 37 }, { 45, 52 }, { 46, 48 }, { 2, 4 }, { 14, 21 }, { 60, 70 }, { 61, 0 }, { 8, 27 }, { 22, 10 }, { 85, 88 } };

    [Fact]
    public void MakeTakesTenOfEachAndGivesTheGradeFourCard()
    {
        Game game = Game.InGame();
        game.Items[36].AMOUNT = 10;
        game.Items[37].AMOUNT = 12;
        // Amounts are shown against 10, and 12 of 10 still allows making.
        Assert.Contains("Combi1\n    Amount1 \"10 / 10 piece\"\n    Amount2 \"12 / 10 piece\"\n    Make1\n", game.Run("click Combi", "wait 0.2", "screen CombiPanel"));
        Assert.Contains("RewardPop {result=1}\n  Icon [72_1]", game.Run("click Make1", "wait 0.7", "screen RewardPop"));
        // Making takes exactly 10 of each, so 10 and 12 become 0 and 2, and the Make button is
        // gone.
        Assert.Equal("Combi1 {ani=True}\n  Amount1 \"0 / 10 piece\"\n  Icon1\n  Amount2 \"2 / 10 piece\"\n", game.Run("screen Combi1"));
        Assert.Equal(1, (int)game.Items[72].AMOUNT);
        // The reward popup closes by itself within about three seconds.
        Assert.Contains("not visible: RewardPop", game.Run("wait 2.5", "screen RewardPop"));
        Assert.Contains("not visible: CombiPanel", game.Run("click Back", "screen CombiPanel"));
    }

    [Fact]
    public void EverySlotShowsMakeOnlyWhileBothAmountsAreAtLeastTen()
    {
        Game game = Game.InGame();
        for (int i = 0; i < 10; i++)
            game.Items[Ingredients[i, 0]].AMOUNT = game.Items[Ingredients[i, 1]].AMOUNT = 10;
        string all = game.Run("click Combi", "wait 0.2", "screen CombiPanel");
        for (int i = 0; i < 10; i++)
        {
            Assert.Contains("Make" + (i + 1) + "\n", all);
            // i % 2 alternates which ingredient drops to 9, so slot 1 loses 36 and slot 2 loses
            // 52, showing either side alone hides Make.
            game.Items[Ingredients[i, i % 2]].AMOUNT = 9;
        }
        // The panel is read again without reopening, so it updates while open.
        Assert.DoesNotContain("Make", game.Run("wait 0.2", "screen CombiPanel"));
    }
}
