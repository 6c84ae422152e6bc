/*
 * A crystal whose durability and material count also grow with level. Its UpdateCrystal multiplies
 * DurabilityBase and MaterialCountBase by CrystalLevel along with money, exp and strengthen cost.
 * This overwrites the Durability and MaterialCount values that Reset sets. GetCrystalInfo also
 * shows these two extra bases in the base column.
 */
using UnityEngine;
using UnityEngine.UI;

public class Crystal21 : Crystal{
    public int DurabilityBase;//血量增長基數
    public int MaterialCountBase;

    public override void Reset() {
        Durability = 100;
        MoneyBase = 500;
        ExpBase = 500;
        MaterialIndex = new int[] { 0, 1, 2, 3 };
        MaterialCount = 5;
        LevelCondition = 0;
        DurabilityBase = 100;
        MaterialCountBase = 5;
        StrengthenMoneyBase = 5000;
        // Range 1, the smallest weight of all crystals, so it is the rarest one to be created.
        Range = 1;
    }

    /// <summary>
    /// 重設水晶
    /// </summary>
    /// <param name="CrystalData"></param>
    public override void ResetCrystal(CrystalData CrystalData) {
        thisCrystalData = CrystalData;

        // The virtual call reaches this class's UpdateCrystal, just as the base ResetCrystal
        // would.
        UpdateCrystal();
    }

    /// <summary>
    /// 等級更新
    /// </summary>
    protected override void UpdateCrystal() {
        // For example, level 3 gives durability 300, material count 15 and money 1500; at level 0
        // durability and count are both 0.
        Durability = DurabilityBase * thisCrystalData.CrystalLevel;
        MaterialCount = MaterialCountBase * thisCrystalData.CrystalLevel;
        Money = MoneyBase * thisCrystalData.CrystalLevel;
        Exp = ExpBase * thisCrystalData.CrystalLevel;
        StrengthenMoney = StrengthenMoneyBase * thisCrystalData.CrystalLevel;
    }

    public override void GetCrystalInfo(Text[] CrystalInfo, Text[] CrystalBase) {

        CrystalInfo[0].text = Durability.ToString();
        CrystalInfo[1].text = Money.ToString();
        CrystalInfo[2].text = Exp.ToString();
        CrystalInfo[3].text = GetMaterialIndexToString();
        CrystalInfo[4].text = MaterialCount.ToString();

        // Slots 0 and 4 show the growth bases, where the base class leaves them blank.
        CrystalBase[0].text = DurabilityBase.ToString();
        CrystalBase[1].text = MoneyBase.ToString();
        CrystalBase[2].text = ExpBase.ToString();
        CrystalBase[3].text = string.Empty;
        CrystalBase[4].text = MaterialCountBase.ToString();
    }
}
