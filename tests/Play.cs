/*
 * Builds engines at chosen points of the story and reads their state back by object name, for both
 * test classes. Story holds each step's button presses in order, and the step constants count how
 * many entries GameTo plays. Test parallelization is off for the assembly because tests change and
 * read static state: the ad flag and counter and the UI culture.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the example's engine, pressing buttons by handler name.</summary>
public static class Play
{
    /// <summary>The story, a step an entry, each step pressing what it takes to finish it.</summary>
    public static readonly string[][] Story =
    {
        Presses(("Desk", 1), ("Num1", 8), ("Num2", 4), ("Num3", 6), ("Num4", 3)),
        Presses(("DenchiIcon", 1), ("Remote", 1), ("RemoEnpty", 1), ("RemoIcon", 1), ("Air", 1)),
        Presses(("Rabbit", 1)),
        Presses(("Ref", 1), ("Ougi1", 3), ("Ougi3", 2), ("Ougi4", 1)),
        Presses(("OmizuIcon", 1), ("Rabbit", 1)),
        Presses(("Kitchen", 1), ("Nobu1", 2), ("Nobu2", 1), ("Nobu4", 2)),
        Presses(("BananaIcon", 1), ("Rabbit", 1)),
        Presses(("Block", 1), ("BlockIcon", 1), ("Picture", 1), ("PictureBlock", 1), ("Takara", 1),
            ("Takara1", 5), ("Takara2", 3), ("Takara3", 2), ("Takara4", 6)),
        Presses(("CarryIcon", 1), ("Rabbit", 1), ("Key", 1)),
        Presses(("KeyIcon", 1), ("Rock", 1), ("Tsumami1", 1), ("Tsumami3", 1), ("Tsumami4", 2)),
    };

    /// <summary>
    /// Each constant is a number of completed steps, so GameTo(Key) plays the first nine entries
    /// and Story[Key - 1] is the key step itself.
    /// </summary>
    public const int Battery = 1, AirOn = 2, RabbitAir = 3, Water = 4, RabbitWater = 5, Carrot = 6,
        RabbitCarrot = 7, Bag = 8, Key = 9, Unlocked = 10;

    public static string[] Presses(params (string button, int times)[] presses)
    {
        // Expands each pair into repeated handler names in order: ("Num1", 8) gives eight
        // PushButtonNum1 entries.
        return presses.SelectMany(p => Enumerable.Repeat("PushButton" + p.button, p.times)).ToArray();
    }

    public static Engine Title()
    {
        Engine engine = new Engine();
        engine.LoadScene("TitleScene");
        return engine;
    }

    /// <summary>The game scene with the first <paramref name="steps"/> steps of the story done.</summary>
    public static Engine GameTo(int steps)
    {
        Engine engine = new Engine();
        engine.LoadScene("GameScene");
        // Steps are flattened and pressed in order; zero steps leaves the scene freshly loaded.
        Press(engine, Story.Take(steps).SelectMany(step => step).ToArray());
        return engine;
    }

    /// <summary>The game scene one press short of finishing step <paramref name="step"/>.</summary>
    public static Engine OnePressTo(int step)
    {
        // Needs a step of at least 1; OnePressTo(Battery) plays the desk and the digits, stopping
        // one PushButtonNum4 short.
        Engine engine = GameTo(step - 1);
        Press(engine, Story[step - 1].SkipLast(1).ToArray());
        return engine;
    }

    public static List<string> Press(Engine engine, params string[] handlers)
    {
        // ToList runs every press at once, even when the caller ignores the returned changes.
        return handlers.SelectMany(handler => engine.Press(handler)).ToList();
    }

    public static string Message(this Engine engine)
    {
        return engine.Find("buttonMessageText").GetComponent<Text>().text;
    }

    public static bool On(this Engine engine, string name)
    {
        // Reads the object's own active flag only.
        return engine.Find(name).activeSelf;
    }

    public static float X(this Engine engine)
    {
        return engine.Find("panelWalls").transform.localPosition.x;
    }

    public static string Sprite(this Engine engine, string name)
    {
        return engine.Find(name).GetComponent<Image>().sprite.name;
    }

    public static string LastSound(this Engine engine)
    {
        // Null when no clip has played yet.
        return engine.audio.played.LastOrDefault()?.name;
    }
}
