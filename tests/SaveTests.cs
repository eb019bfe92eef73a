/*
 * Tests saving through PlayerPrefs.json in the game's working folder. The count, sound setting and
 * cards come back after a restart, and text in MemStr3 that is not JSON leaves the default values.
 * A binary item table that names a type outside the allowed set is refused with an exception, and
 * no amounts load. Saved reads a key from the current folder's file, and SavedGame builds a new
 * folder from given prefs for InGame to load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.Json;
using Xunit;

public class SaveTests
{
    /// <summary>
    /// Reads from the current directory, which the Game constructor set to its own folder.
    /// </summary>
    static string Saved(string key)
    {
        return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("PlayerPrefs.json"))[key];
    }

    // A working folder holding this saved game.
    static string SavedGame(Dictionary<string, string> prefs)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(folder, "PlayerPrefs.json"), JsonSerializer.Serialize(prefs));
        return folder;
    }

    [Fact]
    public void CountSoundSettingAndCardsComeBackAfterARestart()
    {
        Game game = Game.InGame();
        game.Run("click Touch", "click Touch", "click Touch", "click Option", "click SoundOff", "click OptionClose");
        game.Items[5].AMOUNT = 3;
        Assert.Contains("SavePop", game.Run("click Save", "screen"));
        // MemStr3 holds JSON with the count, first flag and sound flag in this order.
        Assert.Contains("\"save_Count\":3,\"save_First\":1,\"save_SoundOnChk\":1", Saved("MemStr3"));
        Assert.DoesNotContain("SavePop", game.Run("wait 1", "screen"));
        game.Close();

        // The same folder is reopened, so the saved prefs are loaded.
        Game again = Game.InGame(game.Folder);
        string screen = again.Run("screen");
        Assert.Contains("TouchCount \"3\"", screen);
        Assert.Contains("SoundMgr\n", screen);
        Assert.Contains("SoundMgr plays ingame_bgm", again.Run("click Option", "click SoundOn", "click OptionClose", "screen SoundMgr"));
        Assert.Contains("Img1 [5]\n  Amount \"3 piece\"", again.Run("click Album", "screen Card 5"));
    }

    [Fact]
    public void SavedTextThatIsNotJsonLeavesTheValuesAsTheyAre()
    {
        // With unreadable MemStr3 the game starts with count 0 and its music on, and no exception
        // is printed.
        string screen = Game.InGame(SavedGame(new Dictionary<string, string> { ["MemStr3"] = "not json" })).Run("screen");
        Assert.DoesNotContain("Exception", screen);
        Assert.Contains("TouchCount \"0\"", screen);
        Assert.Contains("SoundMgr plays ingame_bgm", screen);
    }

    [Serializable]
    class AnyComparer : IEqualityComparer<int>
    {
        public bool Equals(int a, int b) { return a == b; }
        public int GetHashCode(int i) { return i; }
    }

    [Fact]
    public void SaveDataNamingATypeOutsideTheAllowedSetIsRefused()
    {
        Dictionary<int, ItemInfo> table = new Dictionary<int, ItemInfo>(new AnyComparer());
        // All 114 entries have amount 5, so a table that loaded would show cards.
        for (int i = 0; i < 114; i++)
            table[i] = new ItemInfo { ID = i, AMOUNT = 5 };
        MemoryStream stream = new MemoryStream();
        new BinaryFormatter().Serialize(stream, table);
        Game game = Game.InGame(SavedGame(new Dictionary<string, string>
        {
            ["MemStr3"] = "{\"save_Count\":0,\"save_First\":1,\"save_SoundOnChk\":0,\"save_AdsCount\":0,\"save_AdsTimer\":0}",
            ["MemStrGDB"] = Convert.ToBase64String(stream.ToArray()),
        }));
        // An empty Run returns what loading printed while InGame started the game.
        Assert.Contains("SerializationException: Type not allowed in save data: SaveTests+AnyComparer", game.Run());
        // Card 5 still shows the 999 placeholder, so none of the refused table's amounts were
        // applied.
        Assert.Contains("Img1 [999]", game.Run("click Album", "screen Card 5"));
    }
}
