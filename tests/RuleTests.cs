/*
 * Checks the level-up, crystal-creation, summon-bucket, ball-slot and crystal-count rules by
 * calling the game systems directly. Each test starts from a new or edited save. Random.InitState
 * fixes the random sequence wherever a test depends on draws.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules that the tank, shop and summon rest on.</summary>
public class RuleTests
{
    [Fact]
    public void ExpThresholdFollowsTheLevelAndOneLargeGainSpansSeveralLevels()
    {
        NewPlayer();
        // A new player at level 1 needs 50 experience, and 49 stays below it.
        Assert.Equal(50, Game.Player.PlayerExpMax);
        Game.ChangePlayerExp(49);
        Assert.Equal(1, Game.Player.PlayerLevel);

        // Level 1 needs 50, level 2 needs 110, level 3 needs 190: 50 + 110 + 5 ends at level 3.
        Game.ChangePlayerExp(116);
        // The leftover 5 stays as experience, the threshold becomes level 3's 190, and the tank
        // label shows the new level.
        Assert.Equal(3, Game.Player.PlayerLevel);
        Assert.Equal(5, Game.Player.PlayerExp);
        Assert.Equal(190, Game.Player.PlayerExpMax);
        Assert.Equal("LV.3", Text("FishBox/Level"));
    }

    [Fact]
    public void CreatedCrystalsAreOfUnlockedKindsByWeightAndTheLastKindKeepsItsWholeWeight()
    {
        // Crystal 0 weighs 20 and crystal 21 weighs 1; 21, the last unlocked kind, must still come up.
        Returning(p => { p.CrystalMax = 50; p.CanUseCrystalList = new bool[24]; p.CanUseCrystalList[0] = true; p.CanUseCrystalList[21] = true; });
        // The fixed seed makes the 50 draws repeatable. With weights 20 and 1, more than 40 of
        // them are crystal 0, and the label shows the cap reached.
        Random.InitState(3);
        for (int i = 0; i < 50; i++)
            Game.FBSInstance.CreateCrystal_Click();
        int[] kinds = Game.CSInstance.PlayerUsedCrystal.Select(c => c.CrystalIndex).ToArray();
        Assert.Equal(new[] { 0, 21 }, kinds.Distinct().OrderBy(k => k));
        Assert.True(kinds.Count(k => k == 0) > 40);
        Assert.Equal("50 / 50", Text("FishBox/CrystalCount"));
    }

    [Fact]
    public void SummonBucketsGiveTheirKindAndFallBackWhenNothingIsLeftToGive()
    {
        NewPlayer();
        SummonPage summon = Game.SP;
        // Bucket 3 gives money, which its "$" prefix shows. Bucket 4 raises the crystal cap from
        // 30 to 31 and grows PlayerUsedCrystal to match.
        Assert.StartsWith("$", summon.switchItem(3));
        Assert.Equal("女神祝福 晶塊放置上限+1", summon.switchItem(4));
        Assert.Equal(31, Game.Player.CrystalMax);
        Assert.Equal(31, Game.CSInstance.PlayerUsedCrystal.Length);
        // With only the last weight set and a total of 1, RandomGetItem can only pick bucket 4.
        summon.ItemRange = new[] { 0, 0, 0, 0, 1 };
        summon.ItemRangeMax = 1;
        Assert.Equal("女神祝福 晶塊放置上限+1", summon.RandomGetItem());

        foreach (int ball in summon.BallIndexList)
            Game.SetCanUseBall(ball, true);
        foreach (int crystal in summon.CrystalIndexList)
            Game.SetCanUseCrystal(crystal, true);
        // Once every ball and crystal in the summon lists is owned, buckets 2 and 1 give material
        // instead, so the material sum rises.
        int materials = Game.Player.PlayerMaterial.Sum();
        Assert.Contains("元素精靈X", summon.switchItem(2));
        Assert.Contains("元素精靈X", summon.switchItem(1));
        Assert.True(Game.Player.PlayerMaterial.Sum() > materials);

        // Locking one listed crystal again leaves bucket 4 something to give. With seed 1 and at
        // most 20 draws, the gift unlocks crystal 16 and the cap stays at 50.
        Game.SetCanUseCrystal(summon.CrystalIndexList[0], false);
        Game.ChangeCrystalMax(50);
        Assert.Equal(50, Game.Player.CrystalMax);
        Random.InitState(1);
        string gift = "";
        for (int i = 0; i < 20 && !gift.StartsWith("彩虹"); i++)
            gift = summon.switchItem(4);
        Assert.Equal("彩虹魔晶", gift);
        Assert.True(Game.Player.CanUseCrystalList[16]);
        Assert.Equal(50, Game.Player.CrystalMax);
    }

    [Fact]
    public void BallSlotsTakeTheLowestFreeOneAndOnlySlottedBallsStayInUse()
    {
        // Slot 1 is the lowest slot holding -1, ball 5 sits in slot 2, and ball 7 is in no slot,
        // which gives -1.
        Returning(p => { p.UsedBallIndex = new[] { 0, -1, 5, -1 }; });
        FishBoxSystem tank = Game.FBSInstance;
        Assert.Equal(1, tank.GetEmptyBallBoxIndex());
        Assert.Equal(2, tank.BallIndexGetBallBoxIndex(5));
        Assert.Equal(-1, tank.BallIndexGetBallBoxIndex(7));

        // CheckBallAllRight clears Used for ball 7, which is in no slot, and keeps it for slotted
        // ball 5.
        Game.BSInstance.PlayerBallData[7].Used = true;
        Game.BSInstance.CheckBallAllRight();
        Assert.False(Game.BSInstance.PlayerBallData[7].Used);
        Assert.True(Game.BSInstance.PlayerBallData[5].Used);

        // With no -1 left, no empty slot is found and LoadBallIsFull sets BallIsFull.
        Game.Player.UsedBallIndex = new[] { 0, 1, 5, 2 };
        Assert.Equal(-1, tank.GetEmptyBallBoxIndex());
        Game.BSInstance.LoadBallIsFull();
        Assert.True(Game.BSInstance.BallIsFull);
    }

    [Fact]
    public void TheCrystalCountFollowsTheSavedSlotFlags()
    {
        NewPlayer();
        // Two crystals are placed, then the saved count is set to 7. After the restart the count
        // is rebuilt as 2 from the saved slot flags, not taken from the stored 7.
        Game.FBSInstance.CreateCrystal_Click();
        Game.FBSInstance.CreateCrystal_Click();
        Game.Player.UsedCrystaCount = 7;
        Game.Save();

        Start();
        Assert.Equal("2 / 30", Text("FishBox/CrystalCount"));
        Assert.Equal(2, Game.Player.UsedCrystaCount);
    }
}
