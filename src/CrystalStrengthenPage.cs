/*
 * Shows one crystal's name, level, image, stats and upgrade price, and lets the player spend money
 * to level it up. Reset must be given a crystal before anything else runs, because GetCrystalInfo,
 * ResetInfo and the click handler all read thisCrystal.
 */
using UnityEngine;
using UnityEngine.UI;

public class CrystalStrengthenPage : Page
{
    public GameSystem GSInstance;
    public Crystal thisCrystal;
    public Text CrystalName;
    public Text CrystalLevel;
    public Image CrystalImage;
    public Text MoneyCount;
    public Text StrengthenBtnText;

    public Text[] CrystalInfoStingText;
    public Text[] CrystalInfoDataText;
    public Text[] CrystalInfoBaseText;

    public override void open()
    {
        ResetString();
    }
    public override void ResetString()
    {
        // Seven fixed labels are filled, so CrystalInfoStingText needs at least seven entries.
        for (int i = 0; i < 7; i++)
        {
            CrystalInfoStingText[i].text = GSInstance.SSInstance.GetStrengthenCrystalInfo(i);
        }
    }

    public void Reset(Crystal Crystal)
    {
        thisCrystal=Crystal;

        ResetString();
        ResetInfo();
        GetCrystalInfo();
    }

    public void GetCrystalInfo()
    {
        CrystalName.text = thisCrystal.GetCrystalName();
        CrystalLevel.text = "LV." + thisCrystal.thisCrystalData.CrystalLevel;

        thisCrystal.GetCrystalInfo(CrystalInfoDataText, CrystalInfoBaseText);
    }

    public void StrengthenCrystalBtn_Click()
    {
        GSInstance.PlayOtherSound(0);
        int Money = thisCrystal.StrengthenMoney;
        // The price is read before the level-up, so the player pays the current cost. ResetInfo
        // then reads StrengthenMoney again and shows the cost of the next level.
        if (GSInstance.Player.PlayerMoney >= Money)
        {
            GSInstance.ChangePlayerMoney(-Money);
            thisCrystal.CrystalLevelUp();
            GSInstance.ASInstance.UpdateCrystalLevel();

            ResetInfo();
            GetCrystalInfo();
        }
        else
        {
            // When money is short, only a message appears and nothing is deducted.
            GSInstance.MSInstance.ShowMessageBox0(GSInstance.SSInstance.GetFishBoxMessage(6), 0.5f);
        }
    }

    public void ResetInfo()
    {
        MoneyCount.text = "X" + thisCrystal.StrengthenMoney;
        StrengthenBtnText.text = GSInstance.SSInstance.GetBallListInfo(4);
        CrystalImage.sprite = thisCrystal.GetCrystalImage();
    }

}
