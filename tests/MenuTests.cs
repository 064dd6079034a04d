/*
 * Each test loads MainMenu, taps buttons by object name, and waits half a second for each screen
 * change. It then checks which objects show and which saved keys remain.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void StartBringsTheCharacters()
    {
        Load("MainMenu");
        Tap("ButtonStart");
        Wait(0.5f);
        Assert.True(Shows("Character[Man]") && Shows("Character[Female]") && Shows("Character[Blockyman]") && Shows("ButtonBack"));
        Assert.False(Shows("ButtonStart") || Shows("ButtonShop") || Shows("TunnelMapSelection"));
    }

    [Fact]
    public void ACharacterBringsTheMapsWithItsKeyAlone()
    {
        // The Female and Blockyman keys are saved before the tap, and choosing Man leaves only the
        // Man key.
        Load("MainMenu", "Female", "Blockyman");
        Tap("ButtonStart");
        Wait(0.5f);
        Tap("Character[Man]");
        Wait(0.5f);
        Assert.True(PlayerPrefs.HasKey("Man"));
        Assert.False(PlayerPrefs.HasKey("Female") || PlayerPrefs.HasKey("Blockyman"));
        Assert.True(Shows("MapSelectTitle") && Shows("TunnelMapSelection") && Shows("StadiumMapSelection"));
        Assert.False(Shows("Character[Man]"));
    }

    [Fact]
    public void BackStepsBackEachTime()
    {
        Load("MainMenu");
        Tap("ButtonStart");
        Wait(0.5f);
        Tap("Character[Blockyman]");
        Wait(0.5f);
        // Back steps one screen at a time: from the maps to the characters, then to the main
        // buttons.
        Tap("ButtonBack");
        Wait(0.5f);
        Assert.True(Shows("Character[Blockyman]"));
        Assert.False(Shows("TunnelMapSelection"));
        Tap("ButtonBack");
        Wait(0.5f);
        Assert.True(Shows("ButtonStart") && Shows("ButtonExit"));
        Assert.False(Shows("Character[Blockyman]") || Shows("ButtonBack"));
    }

    [Theory]
    [InlineData("TunnelMapSelection", "Tunnel")]
    [InlineData("ParkMapSelection", "Park")]
    [InlineData("OfficeMapSelection", "Office")]
    [InlineData("StadiumMapSelection", "Stadium")]
    public void AMapLoadsItsLevel(string map, string level)
    {
        Load("MainMenu");
        Tap("ButtonStart");
        Wait(0.5f);
        Tap("Character[Female]");
        Wait(0.5f);
        Tap(map);
        // The level is switched on the tap itself, and the player and controls show within 0.1
        // seconds.
        Assert.Equal(level, Host.level);
        Wait(0.1f);
        Assert.True(Shows("Female(Clone)") && Shows("LShootButtons"));
    }

    [Fact]
    public void HighScoresMirrorIntoViewAndOut()
    {
        Load("MainMenu");
        var hidden = Position("Highscores");
        Tap("ButtonHS");
        Wait(0.2f);
        // After the tap, the scores stay put for 0.2 seconds and then mirror, so (0.5, -0.5, 1)
        // becomes (0.5, 0.5, -1).
        Assert.Equal(hidden, Position("Highscores"));
        Wait(0.2f);
        Assert.Equal(new Vector3(hidden.x, -hidden.y, -hidden.z), Position("Highscores"));
        Tap("ButtonHS");
        Wait(0.5f);
        Assert.Equal(hidden, Position("Highscores"));
    }

    [Fact]
    public void TutorialSetsItsFlagAfterItsClick()
    {
        Load("MainMenu");
        Tap("ButtonTutorial");
        // The flag is set after a delay, not on the tap.
        Assert.False(ButtonTutorial.tut);
        Wait(0.3f);
        Assert.True(ButtonTutorial.tut);
    }

    [Fact]
    public void ExitEndsTheRunAfterItsClick()
    {
        Load("MainMenu");
        Tap("ButtonExit");
        Wait(0.2f);
        // The quit comes between 0.2 and 0.4 seconds after the tap.
        Assert.False(Host.quit);
        Wait(0.2f);
        Assert.True(Host.quit);
    }
}
