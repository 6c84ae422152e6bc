/*
 * Shows one crystal in the crystal list as unlocked or locked, based on the player's
 * CanUseCrystalList flag at the crystal's index. Unlocked crystals show their image and an enabled
 * button. Locked ones show the empty sprite with either a level requirement or the empty message.
 * Clicks go to the CrystalPage.
 */
using UnityEngine;
using UnityEngine.UI;

public class CrystalListItem : MonoBehaviour {
    public GameSystem GSInstance;//遊戲管理系統
    public Crystal thisCrystal;//這個水晶
    public CrystalPage CP;//水晶分頁
    public Image Crystalmage;//水晶圖片
    public Button CrystalImageBtn;//水晶圖片按鈕
    public Text CrystalInfoText;//水晶資訊文字

    public void Reset(CrystalPage cp, Crystal Crystal) {
        GSInstance = GameSystem.GSInstance;

        CP = cp;
        thisCrystal = Crystal;

        ResetInfo();
    }

    public void ResetInfo() {
        //是否可使用
        bool UseIt = GSInstance.Player.CanUseCrystalList[thisCrystal.thisCrystalData.CrystalIndex];
        // The button is disabled first, so only the unlocked branch turns it back on.
        CrystalImageBtn.interactable = false;

        if (UseIt) {//如果已經擁有了就可以使用了
            CrystalInfoText.text = GSInstance.SSInstance.GetBallListInfo(5);
            Crystalmage.sprite = GSInstance.RSInstance.CrystalImageList[thisCrystal.thisCrystalData.CrystalIndex];
            CrystalImageBtn.interactable = true;
        } else {
            Crystalmage.sprite = GSInstance.RSInstance.EmptyCrystal;
            CrystalImageBtn.interactable = false;
            // A LevelCondition of 0 would read as a level-zero requirement, so the plain empty
            // message is used instead.
            if (thisCrystal.LevelCondition != 0) {
                CrystalInfoText.text = string.Format(GSInstance.SSInstance.GetBallListInfo(3), thisCrystal.LevelCondition);
            } else {
                CrystalInfoText.text = GSInstance.SSInstance.GetBallListInfo(2);
            }
        }
    }

    /// <summary>
    /// Despite its name, this passes the crystal to CrystalPage.CrystalListItem_Click.
    /// </summary>
    public void BallListItem_Click() {
        GSInstance.PlayOtherSound(0);
        CP.CrystalListItem_Click(thisCrystal);
    }
}
