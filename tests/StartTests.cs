using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class StartTests
{
    [Fact]
    public void NewPlayerSeesLoadingForTwoSecondsThenTheTankAndTheDescriptionPage()
    {
        PlayerPrefs.DeleteAll();
        EngineHost.LoadScene(MainScene.Build);
        EngineHost.Wait(1.98f);
        Assert.True(Shown("Loading"));
        Assert.False(Shown("FishBox"));

        EngineHost.Wait(0.02f);
        Assert.False(Shown("Loading"));
        Assert.Equal("100", Text("FishBox/Money"));
        Assert.Equal("LV.1", Text("FishBox/Level"));
        Assert.True(Shown("Menu/DescriptionPage/Title"));

        // A second GameSystem that wakes beside the first destroys itself and leaves the game to it.
        GameSystem first = Game;
        Object.Instantiate(first.gameObject, first.transform.parent);
        EngineHost.Wait(0.02f);
        Assert.Same(first, Game);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void ReturningPlayerGetsTheSavedGameAndAFullscreenAdInsteadOfTheDescription()
    {
        NewPlayer();
        Tap("Menu/DescriptionPage/BackButton");
        Tap("Menu/MagicBallPage/Content/Row(Clone)/Ball(Clone)/InfoButton#2");
        // The bought ball is in the tank; its first bounce on a wall pays 1 and saves the game.
        Assert.Null(EngineHost.Collide("FishBox/Tank/Balls/Ball(Clone)", "FishBox/Tank/TopWall"));

        string printed = Printed(() => Start());

        Assert.Contains("Ad shown: AD_TYPE_FULLSCREEN 1", printed);
        Assert.False(Shown("Menu/DescriptionPage"));
        Assert.Equal("1", Text("FishBox/Money"));
        Assert.Equal("LV.1", Text("FishBox/Level"));
        Assert.Equal("Ball1", Picture("FishBox/BallSlot0"));
        Assert.True(Shown("FishBox/Tank/Balls/Ball(Clone)"));
        Assert.Empty(EngineHost.Errors);
    }
}
