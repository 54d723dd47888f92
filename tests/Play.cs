using System.Linq;
using Example;
using UnityEngine;
using Xunit;

// The engine's clock and scene are one for the whole process, as in the game.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game as the example joins it: its scenes, its commands.</summary>
static class Play
{
    /// <summary>Seconds from the drink truck's start until the lid can be opened.</summary>
    public const int DrinkIntro = 22;

    public static void Begin(int level)
    {
        Scenes.Register();
        Engine.Begin(level);
    }

    public static void Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Player.Execute(command);
        }
    }

    public static GameObject Obj(string name) => Engine.scene.First(o => o.name == name);

    public static T Get<T>(string name) => Obj(name).GetComponent<T>();

    public static float Alpha(string name) => Get<tk2dSprite>(name).color.a;

    public static bool Draggable(string name) => Get<Drag>(name) != null;

    public static bool Enabled(string button) => Get<tk2dButton>(button).enabled;

    /// <summary>Drags each item into the jug, then waits as long as what its drop starts.</summary>
    public static void Put(params string[] items)
    {
        foreach (var item in items)
        {
            var wait = item == "sugar" ? 9 : item == "creamPot" ? 5.5 : item == "milkBtl" ? 12 : 3.5;
            Do($"drag {item} rect1", $"wait {wait.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
        }
    }

    /// <summary>One drink order with the lid open: its pieces, sugar and cream as given, then milk.</summary>
    public static void Ingredients(string pieces, bool sugar, bool cream)
    {
        Put(pieces.Split(' '));
        if (sugar)
        {
            Put("sugar");
        }
        if (cream)
        {
            Put("creamPot");
        }
        Put("milkBtl");
    }

    /// <summary>The end of a drink order: close the lid, blend, pour, put the straw in.</summary>
    public static readonly string[] Serve = { "tap juggCap", "wait 2", "tap button", "wait 5.5", "tap button", "wait 2",
        "drag jugg rect2", "wait 15", "drag straw rect2", "wait 2.5" };

    /// <summary>A whole drink order, from opening the lid to the straw in the glass.</summary>
    public static void Order(string pieces, bool sugar, bool cream)
    {
        Do("tap juggCap", "wait 2");
        Ingredients(pieces, sugar, cream);
        Do(Serve);
    }
}
