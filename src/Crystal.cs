/*
 * Base class for crystal types. Each subclass's Reset fills in fixed stats and per-level bases.
 * ResetCrystal then binds saved CrystalData and derives Money, Exp and StrengthenMoney by
 * multiplying each base by CrystalLevel. CrystalLevelUp raises the level, recomputes the values
 * and saves through the static GSInstance, which must be assigned before these methods run.
 * GetCrystalInfo writes current values and bases into two Text arrays for display.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class Crystal:MonoBehaviour {
    public static GameSystem GSInstance;//遊戲管理器
    public CrystalData thisCrystalData;//RPG水晶資料

    public int Durability;//血量
    /// <summary>
    /// Each entry is an index passed to GetBallAttributes when the drop list is shown.
    /// </summary>
    public int[] MaterialIndex;//素材掉落分類，最雜則是4顆球球

    public int LevelCondition;//解鎖等級
    public int Range;//範圍(隨機產生晶塊時的權重)

    public int MaterialCount;//素材掉落數量
    public int Money;//水晶擊破得錢
    public int Exp;

    public int StrengthenMoney;//強化金錢
    public int MoneyBase;//金錢基數
    public int ExpBase;

    public int StrengthenMoneyBase;//強化金錢基數
    public abstract void Reset();//重設

    /// <summary>
    /// 等級提升
    /// </summary>
    public void CrystalLevelUp() {
        thisCrystalData.CrystalLevel++;
        // Recomputes after the increment so that the derived values match the new level before
        // saving.
        UpdateCrystal();

        GSInstance.CSInstance.SaveCrystalData(thisCrystalData.CrystalIndex);
    }

    public string GetCrystalName() {
        return GSInstance.SSInstance.GetCrystalName(thisCrystalData.CrystalIndex);
    }

    /// <summary>
    /// 回傳水晶圖片
    /// </summary>
    /// <returns></returns>
    public Sprite GetCrystalImage() {
        return GSInstance.RSInstance.CrystalImageList[thisCrystalData.CrystalIndex];
    }

    /// <summary>
    /// 重設水晶
    /// </summary>
    /// <param name="CrystalData"></param>
    public virtual void ResetCrystal(CrystalData CrystalData) {
        thisCrystalData = CrystalData;
        UpdateCrystal();
    }

    /// <summary>
    /// 等級更新
    /// </summary>
    protected virtual void UpdateCrystal() {
        // For example, MoneyBase 30 at level 3 gives Money 90; level 0 gives 0 for all three
        // values.
        Money = MoneyBase * thisCrystalData.CrystalLevel;
        Exp = ExpBase * thisCrystalData.CrystalLevel;
        StrengthenMoney = StrengthenMoneyBase * thisCrystalData.CrystalLevel;
    }

    /// <summary>
    /// Both arrays need at least five elements. CrystalBase slots 0, 3 and 4 are blank because
    /// durability, material types and count have no per-level base here.
    /// </summary>
    public virtual void GetCrystalInfo(Text[] CrystalInfo,Text[] CrystalBase) {
        CrystalInfo[0].text = Durability.ToString();
        CrystalInfo[1].text = Money.ToString();
        CrystalInfo[2].text = Exp.ToString();
        CrystalInfo[3].text = GetMaterialIndexToString();
        CrystalInfo[4].text = MaterialCount.ToString();

        CrystalBase[0].text = string.Empty;
        CrystalBase[1].text = MoneyBase.ToString();
        CrystalBase[2].text = ExpBase.ToString();
        CrystalBase[3].text = string.Empty;
        CrystalBase[4].text = string.Empty;
    }
    public string GetMaterialIndexToString() {
        // Starts with a space and adds one after each name, so two indices give " A B ".
        string result = " ";
        foreach (var item in MaterialIndex) {
            result += GSInstance.SSInstance.GetBallAttributes(item) + " ";
        }
        return result;
    }
}
