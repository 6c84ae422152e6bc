/*
 * Plays the description page, the ball list, ball and crystal strengthening, crystal creation,
 * tank contacts, level-up and the summon page by tapping scene paths. It then reads the labels,
 * pictures and player fields these change. A path ending in #n picks the n-th match, and Count
 * uses this to tally clones. Tap asserts that a tap succeeded, while EngineHost.Tap is called
 * directly where a tap is expected to be refused. Start reloads the scene on the current save to
 * show what was kept.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>The description, the ball and crystal pages, the tank and the summon page, played through MainScene as the host loads it.</summary>
public class TankAndShopTests
{
    /// <summary>
    /// These are path prefixes for cloned list rows and for the balls and crystals in the tank;
    /// callers append a child name and #n.
    /// </summary>
    private const string BallRow = "Menu/MagicBallPage/Content/Row(Clone)/Ball(Clone)/";
    private const string CrystalRow = "Menu/CrystalPage/Content/Row(Clone)/Crystal(Clone)/";
    private const string TankBall = "FishBox/Tank/Balls/Ball(Clone)";
    private const string TankCrystal = "FishBox/Tank/Crystals/Crystal(Clone)";

    /// <summary>
    /// Count probes #1, #2 and so on until Find returns null. So no match gives 0, and a gap ends
    /// the count early.
    /// </summary>
    private static int Count(string path)
    {
        int count = 0;
        while (EngineHost.Find(path + "#" + (count + 1), out _) != null)
            count++;
        return count;
    }

    [Fact]
    public void DescriptionPageSendsANewPlayerToTheBallListAndOthersBackToTheTank()
    {
        // A new player who owns no ball is sent from the description page to the ball list, and a
        // message is shown.
        NewPlayer();
        Assert.Equal("遊戲說明", Text("Menu/DescriptionPage/Title"));
        Assert.Equal(3, Count("Menu/DescriptionPage/Content/Image(Clone)"));
        Tap("Menu/DescriptionPage/BackButton");
        Assert.True(Shown("Menu/MagicBallPage/Content"));
        Assert.Equal("請先購買一個魔球\n请先购买一个魔球", Text("Messages/MessageBox0/Text"));

        // A returning player opens the description from the tank, and going back closes both the
        // page and the menu top bar.
        Returning(p => { });
        Tap("FishBox/DescriptionButton");
        Assert.Equal(3, Count("Menu/DescriptionPage/Content/Image(Clone)"));
        Tap("Menu/DescriptionPage/BackButton");
        Assert.False(Shown("Menu/DescriptionPage"));
        Assert.False(Shown("Menu/TopBar"));
    }

    [Fact]
    public void BallListSellsBallsByMoneyAndLevelAndEquipsTheFirstOne()
    {
        NewPlayer();
        Tap("Menu/DescriptionPage/BackButton");
        // Twenty balls fill seven rows, and their labels show a price, a level lock or a locked
        // state. A tap on the level-locked fifth ball is refused.
        Assert.Equal(20, Count(BallRow + "InfoButton"));
        Assert.Equal(7, Count("Menu/MagicBallPage/Content/Row(Clone)"));
        Assert.Equal("$ 100", Text(BallRow + "InfoButton/Text#1"));
        Assert.Equal("LV.3解鎖", Text(BallRow + "InfoButton/Text#5"));
        Assert.Equal("未解鎖", Text(BallRow + "InfoButton/Text#7"));
        Assert.NotNull(EngineHost.Tap(BallRow + "InfoButton#5"));

        // The third ball costs the whole starting 100. Buying it equips it in the first free slot,
        // shows its picture and changes its button label.
        Tap(BallRow + "InfoButton#3");
        Assert.Equal("移除", Text(BallRow + "InfoButton/Text#3"));
        Assert.Equal("0", Text("Menu/TopBar/Money"));
        Assert.Equal("Ball2", Picture("FishBox/BallSlot0"));
        Assert.Equal("使用綠球成功", Text("Messages/MessageBox1/Text"));

        // With 0 money the first ball can't be bought: its price label stays and it is still not
        // owned.
        Tap(BallRow + "InfoButton#1");
        Assert.Equal("金錢不足", Text("Messages/MessageBox0/Text"));
        Assert.Equal("$ 100", Text(BallRow + "InfoButton/Text#1"));
        Assert.False(Game.Player.CanUseBallList[0]);
    }

    [Fact]
    public void EquippingFillsFourSlotsThenSaysFullAndUnequippingEmptiesTheSlot()
    {
        // Balls 0 to 4 are owned, and Returning already put ball 0 in slot 0. Taps 2 to 4
        // therefore fill slots 1 to 3 and put four balls in the tank.
        Returning(p => { for (int i = 0; i < 5; i++) p.CanUseBallList[i] = true; });
        Tap("FishBox/MagicBallButton");
        for (int i = 2; i <= 4; i++)
            Tap(BallRow + "InfoButton#" + i);
        Assert.Equal(new[] { 0, 1, 2, 3 }, Game.Player.UsedBallIndex);
        Assert.Equal("Ball3", Picture("FishBox/BallSlot3"));
        Assert.Equal(4, Count(TankBall));

        // The fifth ball finds no free slot, so a message shows and its button label stays the
        // same.
        Tap(BallRow + "InfoButton#5");
        Assert.Equal("埸上魔球數量已達上限", Text("Messages/MessageBox1/Text"));
        Assert.Equal("使用", Text(BallRow + "InfoButton/Text#5"));

        // Unequipping ball 0 sets slot 0 back to -1, shows the Empty picture and removes one ball
        // from the tank.
        Tap(BallRow + "InfoButton#1");
        Assert.Equal("解除紅球成功", Text("Messages/MessageBox1/Text"));
        Assert.Equal("Empty", Picture("FishBox/BallSlot0"));
        Assert.Equal(-1, Game.Player.UsedBallIndex[0]);
        Assert.Equal(3, Count(TankBall));
    }

    [Fact]
    public void StrengthenABallSpendsFiveTimesItsLevelOfItsMaterial()
    {
        // Ball 0 at level 1 costs 5 of material 1, and 12 - 5 leaves 7. After that the next level
        // costs 10, and the first stat goes from its base of 3 to 6.
        Returning(p => p.PlayerMaterial[1] = 12);
        Tap("FishBox/MagicBallButton");
        Tap(BallRow + "Image#1");
        Assert.Equal("紅球", Text("Menu/MagicBallStrengthenPage/Name"));
        Assert.Equal("X5", Text("Menu/MagicBallStrengthenPage/MaterialCount"));
        Assert.Equal("Material1", Picture("Menu/MagicBallStrengthenPage/MaterialImage"));

        Tap("Menu/MagicBallStrengthenPage/StrengthenButton");
        Assert.Equal("LV.2", Text("Menu/MagicBallStrengthenPage/Level"));
        Assert.Equal("6", Text("Menu/MagicBallStrengthenPage/Stat1/Value"));
        Assert.Equal("3", Text("Menu/MagicBallStrengthenPage/Stat1/Base"));
        Assert.Equal("7", Text("Menu/TopBar/Material1"));
        Assert.Equal("X10", Text("Menu/MagicBallStrengthenPage/MaterialCount"));

        // 7 is short of 10, so the level and the material stay as they are. The restart then shows
        // that level 2 was saved.
        Tap("Menu/MagicBallStrengthenPage/StrengthenButton");
        Assert.Equal("火元素精靈素材不足", Text("Messages/MessageBox0/Text"));
        Assert.Equal("LV.2", Text("Menu/MagicBallStrengthenPage/Level"));
        Assert.Equal(7, Game.Player.PlayerMaterial[1]);

        Start();
        Assert.Equal(2, Game.BSInstance.PlayerBallData[0].BallLevel);
    }

    [Fact]
    public void CrystalListShowsOwnedAndLockedCrystalsAndStrengtheningSpendsMoney()
    {
        // The 4th crystal shows as owned, the 5th as level-locked, and the 17th as locked with the
        // EmptyCrystal picture. A tap on the level-locked one is refused.
        Returning(p => p.PlayerMoney = 250);
        Tap("FishBox/CrystalButton");
        Assert.Equal(24, Count(CrystalRow + "Text"));
        Assert.Equal("已解鎖", Text(CrystalRow + "Text#4"));
        Assert.Equal("LV.5解鎖", Text(CrystalRow + "Text#5"));
        Assert.Equal("未解鎖", Text(CrystalRow + "Text#17"));
        Assert.Equal("EmptyCrystal", Picture(CrystalRow + "Image#17"));
        Assert.NotNull(EngineHost.Tap(CrystalRow + "Image#5"));

        // Crystal 0 at level 1 costs 100: 250 - 100 leaves 150, its first stat shows 20, and the
        // next level costs 200. So the second tap fails and changes nothing.
        Tap(CrystalRow + "Image#1");
        Assert.Equal("X100", Text("Menu/CrystalStrengthenPage/MoneyCount"));
        Tap("Menu/CrystalStrengthenPage/StrengthenButton");
        Assert.Equal("LV.2", Text("Menu/CrystalStrengthenPage/Level"));
        Assert.Equal("20", Text("Menu/CrystalStrengthenPage/Stat1/Value"));
        Assert.Equal("X200", Text("Menu/CrystalStrengthenPage/MoneyCount"));
        Assert.Equal("150", Text("Menu/TopBar/Money"));

        Tap("Menu/CrystalStrengthenPage/StrengthenButton");
        Assert.Equal("金錢不足", Text("Messages/MessageBox0/Text"));
        Assert.Equal(2, Game.CSInstance.PlayerCrystalData[0].CrystalLevel);
        Assert.Equal(150, Game.Player.PlayerMoney);
    }

    [Fact]
    public void CreatingCrystalsStopsAtTheCapWithAMessage()
    {
        // With a cap of 2, the third tap is refused with a message, and the box is gone after 0.6
        // s.
        Returning(p => p.CrystalMax = 2);
        Tap("FishBox/CreateCrystalButton");
        Assert.Equal("1 / 2", Text("FishBox/CrystalCount"));
        Tap("FishBox/CreateCrystalButton");
        Tap("FishBox/CreateCrystalButton");
        Assert.Equal("2 / 2", Text("FishBox/CrystalCount"));
        Assert.Equal(2, Count(TankCrystal));
        Assert.Equal("埸上晶塊數量已達上限", Text("Messages/MessageBox0/Text"));
        EngineHost.Wait(0.6f);
        Assert.False(Shown("Messages/MessageBox0"));
    }

    [Fact]
    public void ContactsPayAndABrokenCrystalPaysItsRewardsAndLeavesTheTank()
    {
        // Only crystal 0 is unlocked, so the crystal created is of kind 0.
        Returning(p => { p.PlayerMoney = 0; p.CanUseCrystalList = new bool[24]; p.CanUseCrystalList[0] = true; });
        Tap("FishBox/CreateCrystalButton");
        Assert.Equal("Crystal0", Picture(TankCrystal));

        // A wall contact pays 2 money and 2 experience.
        Assert.Null(EngineHost.Collide(TankBall, "FishBox/Tank/TopWall"));
        Assert.Equal("2", Text("FishBox/Money"));
        Assert.Equal(2, Game.Player.PlayerExp);

        // Each ball contact lowers the crystal's HP by one, so it is at 1 after three contacts.
        // The fourth contact breaks it: the crystal leaves the tank, frees its slot and adds 10
        // money and experience on top of the contact payments, plus one of material 1.
        for (int hit = 1; hit <= 3; hit++)
            Assert.Null(EngineHost.Collide(TankBall, TankCrystal));
        Assert.Equal(1, Game.CSInstance.PlayerUsedCrystal[0].CrystalHP);
        Assert.Null(EngineHost.Collide(TankBall, TankCrystal));

        Assert.False(Shown(TankCrystal));
        Assert.Equal("0 / 30", Text("FishBox/CrystalCount"));
        Assert.False(Game.CSInstance.PlayerUsedCrystal[0].Used);
        Assert.Equal(2 + 4 + 10, Game.Player.PlayerMoney);
        Assert.Equal(2 + 4 + 10, Game.Player.PlayerExp);
        Assert.Equal(1, Game.Player.PlayerMaterial[1]);
    }

    [Fact]
    public void ALevelUpUnlocksCrystalsAndOpensSummonAtLevelTen()
    {
        // Experience starts one short of level 9's threshold. A wall contact pays 2, which reaches
        // level 10 with 1 left over, unlocks crystal 5 and opens summon.
        Returning(p => { p.PlayerLevel = 9; p.ResetPlayerExpMax(); p.PlayerExp = p.PlayerExpMax - 1; });
        Assert.False(EngineHost.Find("FishBox/SummonButton", out _).GetComponent<Button>().interactable);

        Assert.Null(EngineHost.Collide(TankBall, "FishBox/Tank/LeftWall"));
        Assert.Equal("LV.10", Text("FishBox/Level"));
        Assert.Equal(1, Game.Player.PlayerExp);
        Assert.True(Game.Player.CanUseCrystalList[5]);
        Assert.Equal("已開放 召喚", Text("Messages/MessageBox1/Text"));
        Tap("Messages/MessageBox1/OkButton");
        Tap("FishBox/SummonButton");
        // At level 10 one summon costs 500, which is 50 times the level.
        Assert.Equal("500", Text("Menu/SummonPage/OneButton/Price"));

        // After the restart the summon message is not shown again.
        Start();
        Assert.False(Shown("Messages/MessageBox1"));
    }

    [Fact]
    public void SummonCostsFiftyTimesTheLevelAndTheAdSummonCountsDown()
    {
        Returning(p => { p.PlayerLevel = 10; p.CanSummon = true; p.PlayerMoney = 600; });
        Tap("FishBox/SummonButton");
        // At level 10, ten summons cost 5000, and the ad count starts at 10.
        Assert.Equal("5000", Text("Menu/SummonPage/TenButton/Price"));
        Assert.Equal("廣告十召喚\n(10)", Text("Menu/SummonPage/AdsButton/Text"));

        int money = Game.Player.PlayerMoney;
        // One summon adds one to SummonCount and leaves money no lower than 500 below where it
        // was.
        Tap("Menu/SummonPage/OneButton");
        Assert.Equal(1, Game.ASInstance.SummonCount);
        Assert.StartsWith("你獲得了 ", Text("Menu/SummonPage/ResultBox/Text"));
        Assert.True(Game.Player.PlayerMoney >= money - 500);
        Tap("Menu/SummonPage/ResultBox/CloseButton");

        // With money at 0, the ten-summon is refused and the count stays at 1. The ad summon then
        // runs ten, lists ten results and stores 9 in ToDayCount.
        Game.ChangePlayerMoney(-Game.Player.PlayerMoney);
        Tap("Menu/SummonPage/TenButton");
        Assert.Equal("金錢不足", Text("Messages/MessageBox0/Text"));
        Assert.Equal(1, Game.ASInstance.SummonCount);

        Tap("Menu/SummonPage/AdsButton");
        Assert.Equal(11, Game.ASInstance.SummonCount);
        Assert.Equal(10, Text("Menu/SummonPage/ResultBox/Text").Split('\n').Length - 1);
        Assert.Equal("廣告十召喚\n(9)", Text("Menu/SummonPage/AdsButton/Text"));
        Assert.Equal(9, PlayerPrefs.GetInt("ToDayCount"));
    }
}
