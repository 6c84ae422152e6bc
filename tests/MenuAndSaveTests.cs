/*
 * Plays the game through xUnit facts that each begin with Returning, given a lambda that sets
 * player fields, or with NewPlayer. The tests then drive the scene by object path with taps,
 * drags, collisions and waits. They read results back from shown text and pictures, from live
 * state under Game, from PlayerPrefs and from printed output. Several tests call Start a second
 * time and check that money, layout, volumes, language, balls and achievements come back
 * unchanged. In a path, a suffix such as #17 picks the seventeenth object of that name, counting
 * from 1, as the achievement and background checks show.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>Extra money, layout, achievements, settings, credits, the back button, saving, ads and message boxes, played through MainScene as the host loads it.</summary>
public class MenuAndSaveTests
{
    /// <summary>
    /// Path of the cloned ball in the tank; collisions use it bare, and the suffix #2 picks the
    /// second such clone.
    /// </summary>
    private const string TankBall = "FishBox/Tank/Balls/Ball(Clone)";

    [Fact]
    public void ExtraMoneyAtLevelTwentyPaysByLevelAfterTheRewardedVideo()
    {
        // Money starts at 0, so the later range check covers the whole payout, and cancelling the
        // box must leave it at 0.
        Returning(p => { p.PlayerLevel = 20; p.CanSummon = true; p.PlayerMoney = 0; });
        Assert.Equal("已開放 額外金錢", Text("Messages/MessageBox1/Text"));
        Tap("FishBox/ExtraMoneyButton");
        Assert.Equal("是否觀看一段廣告以獲得額外金錢", Text("Messages/MessageBox2/Text"));
        Tap("Messages/MessageBox2/CancelButton");
        Assert.False(Shown("Messages/MessageBox2"));
        Assert.Equal(0, Game.Player.PlayerMoney);

        Tap("FishBox/ExtraMoneyButton");
        // Printed returns what the tap wrote to the console; both the rewarded-video line and the
        // money are checked only after this confirm.
        string printed = Printed(() => Tap("Messages/MessageBox2/ConfirmButton"));
        Assert.Contains("Ad shown: AD_TYPE_REWARDED_VIDEO 1", printed);
        Assert.InRange(Game.Player.PlayerMoney, 2305, 4610);
    }

    [Fact]
    public void LayoutSetsAnUnlockedBackgroundAndTrackAndLocksTheOthers()
    {
        Returning(p => { p.BackgroundList[3] = true; p.MusicList[2] = true; });
        Tap("FishBox/LayoutButton");
        const string backgrounds = "Menu/LayoutPage/Backgrounds/Background(Clone)/Button";
        // Button #2 is drawn as EmptyBackground, while #4, which is index 3 and unlocked in setup,
        // is the one whose tap sets Background3 on the tank.
        Assert.Equal("EmptyBackground", Picture(backgrounds + "#2"));
        // EngineHost.Tap is called directly wherever the test expects a non-null result, as for
        // this button, instead of going through the Tap helper.
        Assert.NotNull(EngineHost.Tap(backgrounds + "#2"));
        Tap(backgrounds + "#4");
        Assert.Equal("Background3", Picture("FishBox/Background"));
        Assert.Equal("使用背景3成功", Text("Messages/MessageBox0/Text"));

        // Track #3 is MusicList index 2, unlocked in setup, so tapping it plays the clip Music2,
        // while #2 must give a non-null result.
        Assert.NotNull(EngineHost.Tap("Menu/LayoutPage/Music/Track(Clone)/Button#2"));
        Tap("Menu/LayoutPage/Music/Track(Clone)/Button#3");
        Assert.Equal("Music2", Game.RSInstance.MusicAudioSource.clip.name);

        // After a second Start, the chosen background and track must come back from what was
        // saved.
        Start();
        Assert.Equal("Background3", Picture("FishBox/Background"));
        Assert.Equal("Music2", Game.RSInstance.MusicAudioSource.clip.name);
    }

    [Fact]
    public void ReachingAGoalRecordsTheAchievementShowsItAndGrantsItsReward()
    {
        Returning(p => p.PlayerMoney = 999);
        Tap("FishBox/AchievementButton");
        const string list = "Menu/AchievementPage/Content/Row(Clone)/Achievement(Clone)/";
        Assert.Equal("靠球發財", Text(list + "Name#17"));
        Assert.Equal("EmptyAchievement", Picture(list + "Button#17"));
        Assert.NotNull(EngineHost.Tap(list + "Button#17"));
        Tap("Menu/TopBar/BackButton");

        // With money set to 999 in setup, this collision is the step after which goal index 16
        // (row #17) is recorded, ball 6 is unlocked and the info box names the reward.
        Assert.Null(EngineHost.Collide(TankBall, "FishBox/Tank/TopWall"));
        Assert.True(Game.ASInstance.AchievementList[16]);
        Assert.True(Game.Player.CanUseBallList[6]);
        Assert.Equal("達成成就 : 靠球發財\n獲得 : 黃金球", Text("AchievementInfoBox/Info"));
        Tap("AchievementInfoBox/CloseButton");

        Tap("FishBox/AchievementButton");
        Tap(list + "Button#17");
        Assert.Equal("靠球發財", Text("AchievementInfoBox/Name"));
        Assert.Equal("Achievement4", Picture("AchievementInfoBox/Image"));
        // The record is also saved as the int 1 under the key AchievementList16.
        Assert.Equal(1, PlayerPrefs.GetInt("AchievementList16"));
    }

    [Fact]
    public void SettingsSaveTheVolumesAndSwitchTheLanguage()
    {
        Returning(p => { });
        Tap("FishBox/SettingButton");
        // Music volume starts at 0.5; Drag gives null when it goes through, after which music
        // reads 0.8 and every ball and other sound source reads 0.2.
        Assert.Equal(0.5f, EngineHost.Find("Menu/SettingPage/MusicBar", out _).GetComponent<Scrollbar>().value);
        Assert.Null(EngineHost.Drag("Menu/SettingPage/MusicBar", 0.8f));
        Assert.Null(EngineHost.Drag("Menu/SettingPage/SoundBar", 0.2f));
        Assert.Equal(0.8f, Game.RSInstance.MusicAudioSource.volume);
        Assert.All(Game.RSInstance.BallAudioSourceList.Concat(Game.RSInstance.OtherAudioSourceList), s => Assert.Equal(0.2f, s.volume));

        // The Traditional Chinese button must give a non-null result; switching to Simplified then
        // changes labels on both the settings page and the tank.
        Assert.NotNull(EngineHost.Tap("Menu/SettingPage/TraditionalChineseButton"));
        Tap("Menu/SettingPage/SimplifiedChineseButton");
        Assert.Equal("音乐音量", Text("Menu/SettingPage/MusicLabel"));
        Assert.Equal("晶块", Text("FishBox/CrystalButton/Text"));

        // After a second Start, both volumes and the Simplified Chinese labels must come back from
        // the save.
        Start();
        Assert.Equal(0.8f, Game.RSInstance.MusicAudioSource.volume);
        Assert.Equal(0.2f, Game.RSInstance.OtherAudioSourceList[0].volume);
        Assert.Equal("召唤", Text("FishBox/SummonButton/Text"));
    }

    [Fact]
    public void TenTapsOnACreditsMemberUnlockTheirCrystalOnceAndTheLinkOpens()
    {
        Returning(p => { });
        Tap("FishBox/CreditsButton");
        // Nine taps leave crystal 23 locked; the tenth unlocks it and shows one message, an
        // eleventh shows none, and crystal 22 stays locked.
        for (int i = 0; i < 9; i++)
            Tap("Menu/CreditsPage/Member2Button");
        Assert.False(Game.Player.CanUseCrystalList[23]);
        Tap("Menu/CreditsPage/Member2Button");
        Assert.True(Game.Player.CanUseCrystalList[23]);
        Assert.Equal("你獲得了 林子晴晶石", Text("Messages/MessageBox0/Text"));
        Tap("Messages/MessageBox0/CloseButton");
        Tap("Menu/CreditsPage/Member2Button");
        Assert.False(Shown("Messages/MessageBox0"));
        Assert.False(Game.Player.CanUseCrystalList[22]);

        Assert.Equal("Open URL: https://studio.example/developer/00000", Printed(() => Tap("Menu/CreditsPage/LinkButton")).Trim());
    }

    [Fact]
    public void TheBackButtonReturnsToTheParentPageOrTheTank()
    {
        // For a new player, after leaving the description page and its message box, the top back
        // button must land on the magic ball page, which asks for a ball to be bought first.
        NewPlayer();
        Tap("Menu/DescriptionPage/BackButton");
        Tap("Messages/MessageBox0/CloseButton");
        Tap("Menu/TopBar/BackButton");
        Assert.True(Shown("Menu/MagicBallPage"));
        Assert.Equal("請先購買一個魔球\n请先购买一个魔球", Text("Messages/MessageBox0/Text"));

        // Back from the page opened by a ball image returns to the magic ball page, while after
        // InfoButton#1 a single back tap hides the top bar altogether.
        Tap("Menu/MagicBallPage/Content/Row(Clone)/Ball(Clone)/Image#1");
        Tap("Menu/TopBar/BackButton");
        Assert.True(Shown("Menu/MagicBallPage"));
        Assert.False(Shown("Menu/MagicBallStrengthenPage"));
        Tap("Menu/MagicBallPage/Content/Row(Clone)/Ball(Clone)/InfoButton#1");
        Tap("Menu/TopBar/BackButton");
        Assert.False(Shown("Menu/TopBar"));

        Tap("FishBox/CrystalButton");
        Tap("Menu/CrystalPage/Content/Row(Clone)/Crystal(Clone)/Image#1");
        Tap("Menu/TopBar/BackButton");
        Assert.True(Shown("Menu/CrystalPage"));
        Tap("Menu/TopBar/BackButton");
        // Each of these pages is opened from the tank, so a single back tap must close it.
        foreach (string page in new[] { "Layout", "Achievement", "Setting", "Credits", "Description" })
        {
            Tap("FishBox/" + page + "Button");
            Tap("Menu/TopBar/BackButton");
            Assert.False(Shown("Menu/" + page + "Page"));
        }
        Assert.False(Shown("Menu/TopBar"));
    }

    [Fact]
    public void QuittingAndStartingAgainBringsTheGameBack()
    {
        // Setup unlocks ball 1 and sets level, money and material before choosing that ball,
        // making a crystal and summoning by ad.
        Returning(p => { p.PlayerLevel = 10; p.CanSummon = true; p.PlayerMoney = 10000; p.PlayerMaterial = new[] { 1, 2, 3, 4 }; p.CanUseBallList[1] = true; });
        Tap("FishBox/MagicBallButton");
        Tap("Menu/MagicBallPage/Content/Row(Clone)/Ball(Clone)/InfoButton#2");
        Tap("FishBox/CreateCrystalButton");
        Tap("FishBox/SummonButton");
        Tap("Menu/SummonPage/AdsButton");
        Assert.Null(EngineHost.Collide(TankBall, "FishBox/Tank/TopWall"));
        Players before = Game.Player;
        bool[] achievements = (bool[])Game.ASInstance.AchievementList.Clone();

        Start();
        Assert.Equal(before.PlayerMoney, Game.Player.PlayerMoney);
        Assert.Equal(Game.Player.PlayerMoney.ToString(), Text("FishBox/Money"));
        Assert.Equal("LV.10", Text("FishBox/Level"));
        Assert.Equal(before.PlayerMaterial, Game.Player.PlayerMaterial);
        // Ball index 1, chosen with InfoButton#2, sits in the second entry, and its clone is the
        // second tank ball after the restart.
        Assert.Equal(new[] { 0, 1, -1, -1 }, Game.Player.UsedBallIndex);
        Assert.Equal("Ball1", Picture("FishBox/BallSlot1"));
        Assert.True(Shown(TankBall + "#2"));
        Assert.Equal(before.CrystalMax, Game.Player.CrystalMax);
        Assert.True(Shown("FishBox/Tank/Crystals/Crystal(Clone)"));
        Assert.Equal(achievements, Game.ASInstance.AchievementList);
        // The ad summon counted 10 summons, and after the restart the ad button's label reads (9).
        Assert.Equal(10, Game.ASInstance.SummonCount);
        Tap("FishBox/SummonButton");
        Assert.Equal("廣告十召喚\n(9)", Text("Menu/SummonPage/AdsButton/Text"));
    }

    [Fact]
    public void PageButtonsShowAFullscreenAdOnceInAdsRangeTimes()
    {
        Returning(p => { });
        // A fixed seed makes the ad count repeatable; going by one ad per AdsRange openings, 10 of
        // 100 would be expected, and the bounds 3 to 25 leave room around that.
        UnityEngine.Random.InitState(5);
        int ads = 0;
        for (int i = 0; i < 100; i++)
        {
            ads += Printed(() => Tap("FishBox/LayoutButton")).Contains("Ad shown: AD_TYPE_FULLSCREEN 2") ? 1 : 0;
            Tap("Menu/TopBar/BackButton");
        }
        Assert.Equal(10, Game.FBSInstance.AdsRange);
        Assert.InRange(ads, 3, 25);
        // The description button must print no ad line on this tap.
        Assert.DoesNotContain("Ad shown", Printed(() => Tap("FishBox/DescriptionButton")));
    }

    [Fact]
    public void MessageBoxZeroClosesAfterItsWaitAndTheConfirmBoxRunsItsCallbacks()
    {
        NewPlayer();
        int confirmed = 0, cancelled = 0;
        // A 0.5-second wait keeps the box shown at 0.4 seconds and hides it by 0.6; a wait of 0
        // keeps it up until its close button is tapped, even after 5 seconds.
        Game.MSInstance.ShowMessageBox0("hello", 0.5f);
        EngineHost.Wait(0.4f);
        Assert.Equal("hello", Text("Messages/MessageBox0/Text"));
        EngineHost.Wait(0.2f);
        Assert.False(Shown("Messages/MessageBox0"));

        Game.MSInstance.ShowMessageBox0("stay", 0f);
        EngineHost.Wait(5);
        Tap("Messages/MessageBox0/CloseButton");
        Assert.False(Shown("Messages/MessageBox0"));

        // Confirm and cancel each run only their own callback, once each, and the box is hidden
        // after the cancel.
        Game.MSInstance.ShowMessageBox2("sure?", "yes", "no", () => confirmed++, () => cancelled++);
        Assert.Equal("yes", Text("Messages/MessageBox2/ConfirmButton/Text"));
        Tap("Messages/MessageBox2/ConfirmButton");
        Game.MSInstance.ShowMessageBox2("sure?", "yes", "no", () => confirmed++, () => cancelled++);
        Tap("Messages/MessageBox2/CancelButton");
        Assert.Equal((1, 1), (confirmed, cancelled));
        Assert.False(Shown("Messages/MessageBox2"));
    }
}
