/*
 * Holds one crystal on the play field with its live HP record. BeATK subtracts the attack and
 * saves the record while HP stays above zero. At zero or below it calls Death, which plays a
 * sound, disables the collider, lets FBS grant rewards and then removes this item.
 */
using UnityEngine;
using UnityEngine.UI;

public class CrystalPlayItem : MonoBehaviour {
    public GameSystem GSInstance;//遊戲管理系統
    public FishBoxSystem FBS;
    public UsedCrystalData thisCrystal;//RPG水晶使用資料 血量
    public Image CrtstalImage;//水晶圖片
    public PolygonCollider2D PC2D;

    public void Death() {
        GSInstance.PlayOtherSound(7);
        PC2D.enabled = false;//防止重複計算破壞
        FBS.CrystalDeath(thisCrystal); //計算獲得獎勵 而且銷毀

        FBS.RemoveCrystal(this);
    }

    public void Reset(FishBoxSystem FBS, UsedCrystalData crystal) {
        this.FBS = FBS;
        GSInstance = FBS.GSInstance;

        thisCrystal = crystal;
        CrtstalImage.sprite = GSInstance.RSInstance.CrystalImageList[crystal.CrystalIndex];
        PC2D.enabled = true;
    }

    public void BeATK(int ATK) {
        thisCrystal.CrystalHP -= ATK;
        // For example, HP 3 hit by 4 drops to -1, so the crystal dies and the save step is
        // skipped.
        if (thisCrystal.CrystalHP <= 0) {
            Death();
        } else {
            GSInstance.CSInstance.SaveUsedCrystalData(thisCrystal.thisIndex);
        }
    }
}
