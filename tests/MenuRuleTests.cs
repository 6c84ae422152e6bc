/*
 * Plays the achievement, daily ad-summon, language and rewarded-video rules, then checks saved
 * player state and the texts the scene shows. Each test starts with Returning, which builds a
 * fresh save, lets the lambda edit it and reloads it. Later steps in a test rely on the state that
 * earlier calls in the same test changed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>The rules that the achievement, summon, settings and ads rest on.</summary>
public class MenuRuleTests
{
    [Fact]
    public void OnlyTheLowestLockedTierIsCheckedAndEachGoalIsRecordedOnceWithItsRewardKind()
    {
        // Level 50 is past the first three level tiers. Even so, each CheckPlayerLevel call below
        // grants one tier only: the first call unlocks music 1 but not yet ball 10.
        Returning(p => { p.PlayerLevel = 50; p.PlayerMoney = 0; });
        AchievementSystem achievements = Game.ASInstance;
        achievements.CheckPlayerLevel();
        // Only index 0 turns on, so one call checks just the lowest tier that is still locked.
        Assert.Equal(new[] { true, false, false, false }, achievements.AchievementList[0..4]);
        Assert.True(Game.Player.MusicList[1]);
        Assert.False(Game.Player.CanUseBallList[10]);

        achievements.CheckPlayerLevel();
        Assert.True(achievements.AchievementList[1]);
        Assert.True(Game.Player.CanUseBallList[10]);
        achievements.CheckPlayerLevel();
        Assert.True(Game.Player.CanUseCrystalList[21]);
        // The third tier puts its name and reward into the info box. Closing the box here lets the
        // next step show that no new box appears.
        Assert.Equal("達成成就 : 魔球專家\n獲得 : 神之石", Text("AchievementInfoBox/Info"));
        Tap("AchievementInfoBox/CloseButton");

        // A fourth call leaves index 3 locked and shows no box, so level 50 stops short of that
        // tier. A zero money change likewise leaves money achievement 16 locked.
        achievements.CheckPlayerLevel();
        Assert.False(achievements.AchievementList[3]);
        Assert.False(Shown("AchievementInfoBox"));
        Game.ChangePlayerMoney(0);
        Assert.False(achievements.AchievementList[16]);

        // Balls 0 and 10 are owned; two more make the four of the first ball-count tier.
        Game.SetCanUseBall(1, true);
        Assert.False(achievements.AchievementList[12]);
        Game.SetCanUseBall(2, true);
        // SetCanUseBall runs the ball-count check by itself, and this tier grants background 6 and
        // reports it in the info box.
        Assert.True(achievements.AchievementList[12]);
        Assert.True(Game.Player.BackgroundList[6]);
        Assert.Equal("達成成就 : 魔球初心者\n獲得 : 新背景", Text("AchievementInfoBox/Info"));
    }

    [Fact]
    public void TheDailyAdSummonCountStartsAtTenOnANewDayAndIsKeptWithinTheDay()
    {
        // When the summon page opens, it reads the ToDay and ToDayCount prefs to decide the count
        // shown on the ads button.
        Returning(p => { p.PlayerLevel = 10; p.CanSummon = true; });
        int today = int.Parse(System.DateTime.Now.ToString("yyyyMMdd"));
        PlayerPrefs.SetInt("ToDay", today);
        PlayerPrefs.SetInt("ToDayCount", 0);
        Tap("FishBox/SummonButton");
        // With today's date stored, the count of 0 is kept as it is, and a tap on the ads button
        // returns non-null instead of running.
        Assert.Equal("廣告十召喚\n(0)", Text("Menu/SummonPage/AdsButton/Text"));
        Assert.NotNull(EngineHost.Tap("Menu/SummonPage/AdsButton"));
        Tap("Menu/TopBar/BackButton");

        // Storing yesterday's date with a leftover 3 makes the page start a new day: the count
        // resets to 10 and today's date is written back.
        PlayerPrefs.SetInt("ToDay", today - 1);
        PlayerPrefs.SetInt("ToDayCount", 3);
        Tap("FishBox/SummonButton");
        Assert.Equal("廣告十召喚\n(10)", Text("Menu/SummonPage/AdsButton/Text"));
        Assert.Equal(today, PlayerPrefs.GetInt("ToDay"));
        Assert.Equal(10, PlayerPrefs.GetInt("ToDayCount"));
    }

    [Fact]
    public void TheLanguageSwitchReachesTheTankAndEveryPageOpenedAfterIt()
    {
        Returning(p => { });
        // SetLanguage(1) relabels the tank buttons at once. It also holds for pages opened later,
        // as the ball list and the description page show, and it is stored on Player.
        Game.SetLanguage(1);
        string[] labels = { "MagicBall", "Crystal", "Summon", "Layout", "Achievement" };
        string[] simplified = { "魔球", "晶块", "召唤", "布置", "成就" };
        for (int i = 0; i < labels.Length; i++)
            Assert.Equal(simplified[i], Text("FishBox/" + labels[i] + "Button/Text"));
        Tap("FishBox/MagicBallButton");
        Assert.Equal("LV.3解锁", Text("Menu/MagicBallPage/Content/Row(Clone)/Ball(Clone)/InfoButton/Text#5"));
        Tap("Menu/TopBar/BackButton");
        Tap("FishBox/DescriptionButton");
        Assert.Equal("游戏说明", Text("Menu/DescriptionPage/Title"));
        Assert.Equal(1, Game.Player.Language);
    }

    [Fact]
    public void AFinishedRewardedVideoPaysWhoeverAskedForItAndOtherResultsPayNothing()
    {
        Returning(p => { p.PlayerLevel = 20; p.PlayerMoney = 0; });
        // AdsIndex selects which request the callback pays; here index 1 pays money. Result code 3
        // pays nothing.
        Game.AdsIndex = 1;
        Game.AdsExternalCall("code=3&msg=closed");
        Assert.Equal(0, Game.Player.PlayerMoney);
        Game.AdsExternalCall("code=" + (int)anysdk.AdsResultCode.AdsRewardedVideoResultCodeVideoPlayFinished + "&msg=done");
        // Only a range is asserted for the amount paid at level 20.
        Assert.InRange(Game.Player.PlayerMoney, 2305, 4610);

        Game.SP.Reset();
        // After Reset, request 2 runs ten summons and takes one from the daily count, leaving 9.
        Game.AdsShowRewardedVideo(2);
        Assert.Equal(10, Game.ASInstance.SummonCount);
        Assert.Equal(9, Game.SP.ToDayCount);

        // Request 3 adds no summons and reports no error.
        Game.AdsShowRewardedVideo(3);
        Assert.Equal(10, Game.ASInstance.SummonCount);
        Assert.Empty(EngineHost.Errors);
    }
}
