/*
 * Plays the game through the Play helpers and judges each player action by what the engine shows
 * afterwards: active flags, the x position of panelWalls, sprite names, message text, the last
 * sound and the change list Press returns. Each test builds a fresh engine at a chosen story step,
 * so it rests on the story steps before it rather than on other tests. Two tests touch static
 * state shared by the process: the ad counter, read as a difference, and the UI culture, restored
 * in finally.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>One test for each thing the game lets a player do, in the order of play.</summary>
public class GameplayTests
{
    [Fact]
    public void Title_ShowsTheEnglishImages()
    {
        // Expects the English images, so it relies on the process UI culture not being Japanese.
        Engine engine = Title();

        Assert.True(engine.On("imageTitle_EN") && engine.On("imageHow_EN"));
        Assert.False(engine.On("imageTitle_JP") || engine.On("imageHow_JP"));
    }

    [Fact]
    public void HowToPlay_SlidesThePanelOutAndBack()
    {
        Engine engine = Title();

        Press(engine, "PushAsobiButton");
        Assert.Equal(-1000, engine.X());
        Assert.Equal("A", engine.LastSound());

        Press(engine, "PushReturnButton");
        Assert.Equal(0, engine.X());
    }

    [Fact]
    public void Start_PlaysAAndLoadsTheGameScene()
    {
        Engine engine = Title();

        // The whole change list is compared in order, so an extra change or a scene load before
        // the sound cut fails.
        Assert.Equal(new[] { "sound: A", "sound cut: A", "scene loaded: GameScene" }, engine.Press("PushStartButton"));
        Assert.IsType<GameManager>(engine.script);
    }

    [Fact]
    public void Labels_GetTheEnglishTextAndFontSize()
    {
        Text text = Title().Find("textHowToPlay").GetComponent<Text>();

        Assert.Equal("Get out of the room", text.text);
        Assert.Equal(30, text.fontSize);
    }

    [Fact]
    public void LookAround_TurnsThroughTheFourWallsAndHidesOverlays()
    {
        Engine engine = GameTo(0);

        // Four right presses step x by -1000 each and wrap from -3000 back to 0; Assert.Equal
        // enumerates the lazy Select, so each press happens just before its x is read.
        Assert.Equal(new float[] { -1000, -2000, -3000, 0 },
            Enumerable.Range(0, 4).Select(_ => { Press(engine, "PushButtonRight"); return engine.X(); }));
        Press(engine, "PushButtonLeft");
        Assert.Equal(-3000, engine.X());

        // The key step leaves its message up; turning must close it along with the item image
        // buttons.
        engine = GameTo(Key);
        Press(engine, "PushButtonLeft");
        Assert.False(engine.On("buttonMessage") || engine.On("buttonBlockImage") || engine.On("buttonKeyImage"));
    }

    /// <summary>
    /// Each row gives the close-up, the x that panelWalls takes while it is open, and the wall it
    /// opens from; returning goes to -(wall - 1) * 1000, so Remote on wall 3 returns to -2000.
    /// </summary>
    [Theory]
    [InlineData("Desk", 1000, 2)]
    [InlineData("Paper", 2000, 2)]
    [InlineData("Remote", 3000, 3)]
    [InlineData("Ref", 4000, 1)]
    [InlineData("HorseN", 5000, 4)]
    [InlineData("HorseS", 6000, 2)]
    [InlineData("Table", 7000, 1)]
    [InlineData("Kitchen", 8000, 1)]
    [InlineData("Picture", 9000, 2)]
    [InlineData("Takara", 10000, 2)]
    public void CloseUps_OpenAndReturnToTheirWall(string closeUp, float x, int wall)
    {
        Engine engine = GameTo(0);

        Press(engine, "PushButton" + closeUp);
        Assert.Equal(x, engine.X());
        Assert.False(engine.On("buttonLeft") || engine.On("buttonRight"));
        Assert.Equal(new[] { "buttonReturn" + wall },
            Enumerable.Range(1, 4).Select(i => "buttonReturn" + i).Where(engine.On));

        // The hint press puts up a message first, so the return press is shown to close it as
        // well.
        Press(engine, "PushButtonHint", "PushButtonReturn" + wall);
        Assert.Equal(-(wall - 1) * 1000, engine.X());
        Assert.True(engine.On("buttonLeft") && engine.On("buttonRight"));
        Assert.False(engine.On("buttonReturn" + wall) || engine.On("buttonMessage"));
    }

    [Fact]
    public void Items_IconsSelectAndDeselectAndImagesClose()
    {
        Engine engine = GameTo(Battery);
        Assert.True(engine.On("buttonDenchiIcon"));

        // The first press selects the icon and plays P; the second deselects it with no changes,
        // so RemoEnpty then sees nothing selected.
        Assert.Equal(new[] { "sound: P" }, engine.Press("PushButtonDenchiIcon"));
        Assert.Empty(engine.Press("PushButtonDenchiIcon"));
        Press(engine, "PushButtonRemoEnpty");
        Assert.Equal("Battery is not loaded", engine.Message());

        engine = GameTo(Key);
        Press(engine, "PushButtonBlockImage", "PushButtonCarryBagImage", "PushButtonKeyImage");
        Assert.False(engine.On("buttonBlockImage") || engine.On("buttonCarryBagImage") || engine.On("buttonKeyImage"));
    }

    [Fact]
    public void Drawer_8463_GivesTheBattery()
    {
        // OnePressTo stops one PushButtonNum4 short, so the fourth digit reads 2 and no battery is
        // given yet.
        Engine engine = OnePressTo(Battery);
        Assert.False(engine.On("buttonDenchiIcon"));

        Press(engine, Story[Battery - 1].Last());
        // Buttons Num1 to Num4 drive images buttonNum0 to buttonNum3, and each sprite name carries
        // its count: Num1 pressed 8 times shows buttonNumPic8.
        Assert.Equal(new[] { "buttonNumPic8", "buttonNumPic4", "buttonNumPic6", "buttonNumPic3" },
            Enumerable.Range(0, 4).Select(i => engine.Sprite("buttonNum" + i)));
        Assert.Equal("The drawer opened.\nI found a battery.", engine.Message());
        Assert.True(engine.On("imageDenchi") && engine.On("buttonDenchiIcon"));
    }

    [Fact]
    public void Remote_WithTheBatterySelectedIsGiven()
    {
        Engine engine = GameTo(Battery);

        // The battery icon must be selected when the empty remote is pressed, and it is used up by
        // that press.
        Press(engine, "PushButtonDenchiIcon", "PushButtonRemoEnpty");
        Assert.Equal("I put the Batteries.\nI got a remote control.", engine.Message());
        Assert.True(engine.On("buttonRemoIcon") && engine.On("imageRemote"));
        Assert.False(engine.On("buttonDenchiIcon"));
    }

    [Fact]
    public void AirConditioner_TurnsOnWithTheRemoteSelected()
    {
        // The story step ends by selecting the remote icon and pressing Air, so the message and
        // sound D come from that last press.
        Engine engine = GameTo(AirOn);

        Assert.Equal("I turned on the air conditioner.", engine.Message());
        Assert.Equal("D", engine.LastSound());
        Assert.False(engine.On("buttonRemoIcon"));
    }

    [Fact]
    public void Rabbit_SaysItsLinesInStoryOrder()
    {
        Engine engine = GameTo(0);
        // Presses the rabbit and returns its line, which depends on how far the story has got; a
        // thank-you line also gives that step's reward.
        string Talk()
        {
            Press(engine, "PushButtonRabbit");
            return engine.Message();
        }

        Assert.Equal("I don't feel like going out\nbecause it is hot.", Talk());
        // Story[0] only finds the battery; the remote is then made by hand without turning the air
        // on, so the middle request can be heard.
        Press(engine, Story[0]);
        Press(engine, "PushButtonDenchiIcon", "PushButtonRemoEnpty");
        Assert.Equal("Please turn on the air conditioner.", Talk());
        Press(engine, "PushButtonRemoIcon", "PushButtonAir");
        Assert.Equal("Thank you!\nI picked it up.", Talk());
        Assert.True(engine.On("buttonHorseN") && engine.On("buttonHorseS"));
        Assert.Equal("I want to drink water.", Talk());
        Press(engine, Story[Water - 1]);
        Press(engine, "PushButtonOmizuIcon");
        Assert.Equal("Thank you!!\nI got out of the table.", Talk());
        Assert.True(engine.On("buttonTable"));
        Assert.Equal("I'm hungry.", Talk());
        Press(engine, Story[Carrot - 1]);
        Press(engine, "PushButtonBananaIcon");
        Assert.Equal("Thank you!\nI will give this to you.", Talk());
        Assert.True(engine.On("buttonBlock"));
        Assert.Equal("I need a carry bag to go out.", Talk());
        Press(engine, Story[Bag - 1]);
        Press(engine, "PushButtonCarryIcon");
        Assert.Equal("You are ready to go out.\nI will enter the carry bag.", Talk());
        Assert.True(engine.On("buttonKey"));
        Assert.False(engine.On("buttonRabbit") || engine.On("buttonCarryIcon"));
    }

    [Fact]
    public void Fridge_PinkGreenLightBlueRed_GivesTheWater()
    {
        Engine engine = OnePressTo(Water);
        Assert.False(engine.On("buttonOmizuIcon"));

        Press(engine, Story[Water - 1].Last());
        // Ougi1, Ougi3 and Ougi4 drive images 0, 2 and 3 and are pressed 3, 2 and 1 times; Ougi2
        // is never pressed, so image 1 is not checked.
        Assert.Equal(new[] { "buttonOugiPic3", "buttonOugiPic2", "buttonOugiPic1" },
            new[] { 0, 2, 3 }.Select(i => engine.Sprite("buttonOugi" + i)));
        Assert.Equal("The refrigerator opened.\nI found a cup of water.", engine.Message());
        Assert.True(engine.On("imageOmizu") && engine.On("buttonOmizuIcon"));
    }

    [Fact]
    public void Oven_2102_GivesTheCarrot()
    {
        // Stops before the second Nobu4 press; Nobu1 went twice, Nobu2 once and Nobu3 never.
        Engine engine = OnePressTo(Carrot);
        Assert.False(engine.On("buttonBananaIcon"));

        Press(engine, Story[Carrot - 1].Last());
        Assert.Equal("The oven opened.\nI found a carrot.", engine.Message());
        Assert.True(engine.On("imageBanana") && engine.On("buttonBananaIcon"));
    }

    [Fact]
    public void Picture_WithTheBlockSelectedShowsTheTreasureBox()
    {
        Engine engine = GameTo(RabbitCarrot);

        // The block is picked up, its icon selected and the picture opened before PictureBlock
        // places it.
        Press(engine, "PushButtonBlock", "PushButtonBlockIcon", "PushButtonPicture", "PushButtonPictureBlock");
        Assert.Equal("I put on a block.\nA treasure box appeared.", engine.Message());
        Assert.True(engine.On("imagePicture") && engine.On("buttonTakara"));
        Assert.False(engine.On("buttonBlockIcon"));
    }

    [Fact]
    public void TreasureBox_5326_GivesTheCarryBag()
    {
        // Stops before the sixth Takara4 press, after Takara1 five times, Takara2 three times and
        // Takara3 twice.
        Engine engine = OnePressTo(Bag);
        Assert.False(engine.On("buttonCarryIcon"));

        Press(engine, Story[Bag - 1].Last());
        Assert.Equal("I found a carry bag.", engine.Message());
        Assert.True(engine.On("buttonCarryIcon") && engine.On("imageTakaraEnpty"));
        Assert.False(engine.On("buttonTakara"));
    }

    [Fact]
    public void KeyAndLock_TheSelectedKeyOpensTheLock()
    {
        Engine engine = GameTo(Key);
        Assert.Equal("I got the key.", engine.Message());

        // With the key selected, Rock opens a close-up at 11000 that returns to wall 4 and closes
        // the message.
        Press(engine, "PushButtonKeyIcon", "PushButtonRock");
        Assert.Equal(11000, engine.X());
        Assert.True(engine.On("buttonReturn4"));
        Assert.False(engine.On("buttonMessage"));
    }

    [Fact]
    public void Dial_1012_UnlocksTheDoor()
    {
        // Stops before the second Tsumami4 press, so the key icon is still on.
        Engine engine = OnePressTo(Unlocked);
        Assert.True(engine.On("buttonKeyIcon"));

        Press(engine, Story[Unlocked - 1].Last());
        Assert.Equal("There was a noise to\n open the door key.", engine.Message());
        Assert.False(engine.On("buttonKeyIcon"));
    }

    [Fact]
    public void Door_UnlockedLoadsTheClearScene()
    {
        Engine engine = GameTo(Unlocked);

        Assert.Equal(new[] { "sound: L", "scene loaded: ClearScene" }, engine.Press("PushButtonDoor"));
        Assert.Equal("ClearScene", engine.sceneName);
    }

    [Fact]
    public void Hints_FollowTheStoryWithAnAdEach()
    {
        string[] hints =
        {
            "Let's replace month with a number.", "Find a remote control and turn on the air conditioner.",
            "Let's talk to the rabbit", "English in horse figurine,\nsign in refrigerator.",
            "Let's give water to the rabbit.", "The direction of the carrot of the table.",
            "Let's give carrots to a rabbit.", "Let's put a block in a picture.",
            "Let's have a rabbit take a carry bag.", "What is related to color is in the room.",
            "What is related to the length is in the room.",
        };
        Engine engine = GameTo(0);
        // Advertisement.shown is static and grows across tests, so only the rise during this test
        // is compared: one ad per hint press while ads are ready.
        int adsBefore = Advertisement.shown;
        List<string> shown = new List<string>();

        // Nine story steps with an empty step before and after make eleven hint presses: one
        // before any step, one after each step, and a last one after the key step again, whose
        // expected hint differs from the one before.
        foreach (string[] step in Story.Take(Key).Prepend([]).Append([]))
        {
            Press(engine, step);
            Press(engine, "PushButtonHint");
            shown.Add(engine.Message());
        }
        Assert.Equal(hints, shown);
        Assert.Equal(hints.Length, Advertisement.shown - adsBefore);
    }

    [Fact]
    public void Language_JapaneseGetsEveryTextInJapanese()
    {
        CultureInfo saved = CultureInfo.CurrentUICulture;
        // CurrentUICulture decides Application.systemLanguage, so engines built from here on pick
        // Japanese; the saved culture is put back in finally because later tests expect English.
        CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
        try
        {
            Engine engine = Title();
            Assert.True(engine.On("imageTitle_JP") && engine.On("imageHow_JP"));
            Assert.False(engine.On("imageTitle_EN"));
            Assert.Equal("部屋から出よう", engine.Find("textHowToPlay").GetComponent<Text>().text);

            engine = GameTo(Battery);
            Assert.Equal("引き出しが開いた。\n電池を見つけた。", engine.Message());
            Press(engine, "PushButtonDoor");
            Assert.Equal("お出かけの準備が\nできていないよ。", engine.Message());
        }
        finally
        {
            CultureInfo.CurrentUICulture = saved;
        }
    }
}
