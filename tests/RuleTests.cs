/*
 * Checks refusals and edge rules rather than the main path: targets used too early give nothing,
 * unfound icons and finished close-ups change nothing, lock counters wrap, a hint shows with no ad
 * ready, and a zero English font size leaves a label alone. Each case builds its own engine; the
 * ad test puts the static ready flag back in finally.
 */
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests
{
    [Fact]
    public void LockedAndUnready_AnswerWithoutGivingAnything()
    {
        Engine engine = GameTo(0);
        Press(engine, "PushButtonDoor");
        Assert.Equal("I'm not ready to go.", engine.Message());
        Assert.Equal("H", engine.LastSound());

        engine = GameTo(Battery);
        Press(engine, "PushButtonRemoEnpty");
        Assert.Equal("Battery is not loaded", engine.Message());
        // Holding the remote is not enough: Air needs the remote icon selected.
        Press(engine, "PushButtonDenchiIcon", "PushButtonRemoEnpty", "PushButtonAir");
        Assert.Equal("If there is a remote control.", engine.Message());

        engine = GameTo(Water);
        // The water is held but not selected, so talking keeps the table hidden.
        Press(engine, "PushButtonRabbit");
        Assert.False(engine.On("buttonTable"));

        engine = GameTo(RabbitCarrot);
        Press(engine, "PushButtonBlock", "PushButtonPictureBlock");
        Assert.Equal("One block is about to enter.", engine.Message());
        Assert.False(engine.On("buttonTakara"));

        engine = GameTo(Key);
        Press(engine, "PushButtonRock");
        Assert.Equal("It is locked.", engine.Message());
        Assert.NotEqual(11000, engine.X());
    }

    [Fact]
    public void Icons_DoNothingBeforeTheirItemIsFound()
    {
        Engine engine = GameTo(0);

        // Press flattens the changes of all seven presses, so empty means none of them changed
        // anything.
        Assert.Empty(Press(engine, "PushButtonDenchiIcon", "PushButtonRemoIcon", "PushButtonOmizuIcon",
            "PushButtonBananaIcon", "PushButtonBlockIcon", "PushButtonCarryIcon", "PushButtonKeyIcon"));
    }

    [Fact]
    public void CloseUps_StayShutOnceTheirItemIsFound()
    {
        Engine engine = GameTo(Bag);

        Assert.Empty(Press(engine, "PushButtonDesk", "PushButtonPaper", "PushButtonRemote", "PushButtonRef",
            "PushButtonHorseN", "PushButtonHorseS", "PushButtonTable", "PushButtonKitchen", "PushButtonTakara"));
    }

    [Fact]
    public void LockCounters_WrapAround()
    {
        Engine engine = GameTo(0);

        // Counts are whole cycles: Num and Takara have ten states, Ougi and Nobu four, Tsumami
        // three, so each first display is back at Pic0.
        Press(engine, Presses(("Num1", 10), ("Takara1", 10), ("Ougi1", 4), ("Nobu1", 4), ("Tsumami1", 3)));
        Assert.Equal("buttonNumPic0", engine.Sprite("buttonNum0"));
        Assert.Equal("buttonTakaPic0", engine.Sprite("buttonTaka0"));
        Assert.Equal("buttonOugiPic0", engine.Sprite("buttonOugi0"));
        Assert.Equal("buttonNobuPic0", engine.Sprite("buttonNobu0"));
        Assert.Equal("buttonTsumamiPic0", engine.Sprite("buttonTsumami0"));
    }

    [Fact]
    public void Hint_WithNoAdReadyStillShowsTheHint()
    {
        Engine engine = GameTo(0);
        int adsBefore = Advertisement.shown;
        // Set before the press so no ad is shown; the flag is static, hence the finally.
        Advertisement.ready = false;
        try
        {
            Press(engine, "PushButtonHint");
        }
        finally
        {
            Advertisement.ready = true;
        }

        Assert.Equal("Let's replace month with a number.", engine.Message());
        Assert.Equal(adsBefore, Advertisement.shown);
    }

    [Fact]
    public void Label_WithNoEnglishFontSizeKeepsItsOwn()
    {
        Engine engine = Title();
        TextLocalizer localizer = engine.Find("textHowToPlay").GetComponent<TextLocalizer>();
        Text text = localizer.GetComponent<Text>();
        text.fontSize = 40;
        // With englishFontSize at 0, Engine.Start on the localizer keeps the 40 set just before.
        localizer.englishFontSize = 0;

        Engine.Start(localizer);
        Assert.Equal(40, text.fontSize);
    }
}
