using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The app started as on the phone: the player and the game loaded anew, so that no static state
// carries over, in a working folder of its own or in the given one, to continue its saved game.
class Game : AssemblyLoadContext
{
    readonly StringWriter output = new StringWriter();
    readonly dynamic player;
    public readonly string Folder;

    public Game(string folder = null) : base(true)
    {
        Folder = folder ?? Directory.CreateTempSubdirectory().FullName;
        Directory.SetCurrentDirectory(Folder);
        Console.SetOut(output);
        player = Activator.CreateInstance(LoadFromAssemblyName(new AssemblyName("Player")).GetType("Player"));
    }

    protected override Assembly Load(AssemblyName name)
    {
        string path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
        return name.Name is "Player" or "Assembly-CSharp" or "Stubs" ? LoadFromAssemblyPath(path) : null;
    }

    // Through the logo and both title pages to the game screen; what it printed comes with the
    // next Run.
    public static Game InGame(string folder = null)
    {
        Game game = new Game(folder);
        foreach (string command in new[] { "wait 5.2", "click Prolog1", "wait 2.1", "click Prolog2", "wait 2.1" })
            game.player.Command(command);
        return game;
    }

    // What the player printed for these commands.
    public string Run(params string[] commands)
    {
        foreach (string command in commands)
            player.Command(command);
        string printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    // The end of input: the app closes.
    public void Close()
    {
        player.Close();
    }

    // A static field of the game's scripts.
    public dynamic this[string type, string field]
    {
        get { return Field(type, field).GetValue(null); }
        set { Field(type, field).SetValue(null, value); }
    }

    // GM's item table, in id order.
    public dynamic[] Items
    {
        get
        {
            System.Collections.Generic.IEnumerable<object> items = this["GM", "item_DB"].Values;
            return items.ToArray<dynamic>();
        }
    }

    FieldInfo Field(string type, string field)
    {
        Assembly scripts = Assemblies.First(a => a.GetName().Name == "Assembly-CSharp");
        return scripts.GetType(type).GetField(field, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
    }
}
