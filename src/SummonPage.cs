/*
 * Summon shop. The player pays money for one or ten random pulls, or watches a rewarded ad for ten
 * free pulls, limited per day. Each pull picks a reward category by weight, grants the reward
 * through GSInstance and returns its text. The texts are joined and shown in a popup, which the
 * close handler hides. The daily ad count and its day are stored in PlayerPrefs under "ToDay" and
 * "ToDayCount".
 */
using UnityEngine;
using UnityEngine.UI;

public class SummonPage : Page
{
    public GameSystem GSInstance;
    public int[] ItemRange;
    public int ItemRangeMax;
    public int[] BallIndexList;
    public int[] CrystalIndexList;


    public Text OneTimesName;
    public Text OneTimesMoney;
    public Text TenTimesName;
    public Text TenTimesMoney;
    public Button AdsBtn;
    public Text AdsBtnName;

    public GameObject SummonInfoBox;
    public Image SummonImage;
    public Text SummonInfo;
    public Sprite GirlGodImage;
    public Sprite MoneyImage;
    public string[] ItemText;

    public int level;
    public int ToDayCount;
    public int ToDay;

    public override void open()
    {
        Reset();
    }

    public override void ResetString()
    {
    }

    public void Reset()
    {
        // Prices scale with the level captured here, so a level change after opening takes effect
        // only at the next Reset. At level 4, one pull costs 200 and ten cost 2000.
        level = GSInstance.Player.PlayerLevel;
        LoadToDayCount();

        OneTimesName.text = GSInstance.SSInstance.GetSummonText(0);
        OneTimesMoney.text = (level * 50).ToString();
        TenTimesName.text = GSInstance.SSInstance.GetSummonText(1);
        TenTimesMoney.text = (level * 500).ToString();
        UpdateAdsBtntext();
    }

    public void UpdateAdsBtntext()
    {
        AdsBtnName.text = string.Format(GSInstance.SSInstance.GetSummonText(2),ToDayCount);
        // The ad button works only while ad pulls remain for today.
        AdsBtn.interactable = ToDayCount>0;
    }

    public void LoadToDayCount()
    {
        // When the key has never been saved, GetInt returns 0, so the first run always counts as a
        // new day.
        ToDay = PlayerPrefs.GetInt("ToDay");
        // A yyyyMMdd date read as a number grows from day to day. A smaller stored value therefore
        // means a new day has begun, and the count resets to 10.
        int nowDate = int.Parse( System.DateTime.Now.ToString("yyyyMMdd"));
        if (ToDay < nowDate)
        {
            ToDay = nowDate;
            ToDayCount = 10;

            PlayerPrefs.SetInt("ToDay",ToDay);
            PlayerPrefs.SetInt("ToDayCount", ToDayCount);
        }
        else
        {
            ToDayCount = PlayerPrefs.GetInt("ToDayCount");
        }
    }

    public void ChangeToDayCount(int change)
    {
        ToDayCount += change;
        PlayerPrefs.SetInt("ToDayCount", ToDayCount);
        UpdateAdsBtntext();
    }

    public void OneTimes_Click()
    {
        if (GSInstance.Player.PlayerMoney >= level * 50)
        {
            GSInstance.ChangePlayerMoney(-level*50);
            TimesGetItem(1);
        }
        else
        {
            GSInstance.MSInstance.ShowMessageBox0(GSInstance.SSInstance.GetFishBoxMessage(6),0f);
        }
    }

    public void TenTimes_Click()
    {
        if (GSInstance.Player.PlayerMoney >= level * 500)
        {
            GSInstance.ChangePlayerMoney(-level * 500);
            TimesGetItem(10);
        }
        else
        {
            GSInstance.MSInstance.ShowMessageBox0(GSInstance.SSInstance.GetFishBoxMessage(6),0f);
        }
    }

    public void Ads_Click()
    {
        GSInstance.AdsShowRewardedVideo(2);
    }

    public void Ads_Result()
    {
        // Grants ten pulls and uses up one of today's ad pulls.
        TimesGetItem(10);
        ChangeToDayCount(-1);
    }

    public void TimesGetItem(int Times)
    {
        GSInstance.ASInstance.ChangeSummonCount(Times);
        // ItemText is replaced on every call and holds only this batch's results.
        ItemText = new string[Times];
        for (int i = 0; i < Times; i++)
        {
            ItemText[i] = RandomGetItem();
        }
        string Message=string.Empty;
        // With several pulls, only the last pull's sprite would remain, so the image is hidden and
        // the texts are listed one per line. A single pull shows its own sprite.
        if (Times>1)
        {
            for (int i = 0; i < Times; i++)
            {
                Message += "\n" + ItemText[i];
            }
            SummonImage.gameObject.SetActive(false);
        }
        else
        {
            SummonImage.gameObject.SetActive(true);
            Message = ItemText[0];
        }
        GSInstance.PlayOtherSound(2);
        Message = string.Format(GSInstance.SSInstance.GetFishBoxMessage(8), Message);
        ShowSummonInfo(Message);
    }

    public string RandomGetItem()
    {
        // Weighted pick: a value in [0, ItemRangeMax) is reduced by each weight until it falls below
        // 0. With weights {10,20} and a maximum of 30, the values 0 to 9 pick item 0 and 10 to 29
        // pick item 1.
        int Index = Random.Range(0, ItemRangeMax);
        string Item = "SomethingError";
        for (int i = 0; i < ItemRange.Length; i++)
        {
            Index -= ItemRange[i];
            if (Index < 0)
            {
                print("switchItem" + i);
                Item = switchItem(i);
                break;
            }
        }
        return Item;
    }

    public string switchItem(int i)
    {
        // The index matches a position in ItemRange: 0 material, 1 crystal, 2 ball, 3 money, 4
        // crystal capacity.
        switch (i)
        {
            case 0:
                return GetMaterial();
            case 1:
                return GetCrystal();
            case 2:
                return GetBall();
            case 3:
                return GetMoney();
            case 4:
                return GetCrystalMax();
            default:
                return "Something error";
        }
    }

    public string GetMaterial()
    {
        int Index = Random.Range(0, 4);
        // The count runs from 10 up to the player level, so at level 20 it is 10 to 20.
        int Count = Random.Range(10, GSInstance.Player.PlayerLevel + 1);
        print("MaterialIndex" + Index);
        SummonImage.sprite = GSInstance.RSInstance.MaterialList[Index];
        GSInstance.ChangePlayerMaterial(Index, Count);
        return GSInstance.SSInstance.GetMaterialName(Index) + "X" + Count;
    }

    public string GetCrystal()
    {
        int Index = CrystalIndexList[Random.Range(0, CrystalIndexList.Length)];
        // A crystal the player already owns turns into a material pull, so duplicates are never
        // granted.
        if (GSInstance.Player.CanUseCrystalList[Index])
        {
            return GetMaterial();
        }
        GSInstance.SetCanUseCrystal(Index, true);
        SummonImage.sprite = GSInstance.RSInstance.CrystalImageList[Index];
        return GSInstance.SSInstance.GetCrystalName(Index);
    }

    public string GetBall()
    {
        int Index = BallIndexList[Random.Range(0, BallIndexList.Length)];
        // Balls follow the same rule: an already owned ball turns into a material pull.
        if (GSInstance.Player.CanUseBallList[Index])
        {
            return GetMaterial();
        }
        GSInstance.SetCanUseBall(Index, true);
        SummonImage.sprite = GSInstance.RSInstance.BallImageList[Index];
        return GSInstance.SSInstance.GetBallName(Index);
    }

    public string GetMoney()
    {
        float level = GSInstance.Player.PlayerLevel;
        float ratio = Random.Range(50,101);
        // The base is 50 per level plus 10 times (level - 1) squared, scaled by 50 to 100 percent.
        // For example, level 3 at 50 percent gives (150 + 40) * 0.5 = 95, truncated to an int.
        int Money = (int)((50 * level + (level - 1) * (level - 1) * 10) * ratio/100);
        SummonImage.sprite = MoneyImage;
        GSInstance.ChangePlayerMoney(Money);
        return "$" + Money;
    }

    public string GetCrystalMax()
    {
        // At a capacity of 50 this falls back to a crystal pull, which may itself become a
        // material pull.
        if (GSInstance.Player.CrystalMax >= 50)
        {
            return GetCrystal();
        }
        GSInstance.ChangeCrystalMax(1);
        SummonImage.sprite = GirlGodImage;
        return GSInstance.SSInstance.GetSummonText(3);
    }

    public void ShowSummonInfo(string Message)
    {
        SummonInfo.text = Message;
        SummonInfoBox.SetActive(true);
    }
    public void AchievementInfoBox_Click()
    {
        // Closing the popup also hides the summon image.
        SummonInfoBox.SetActive(false);
        SummonImage.gameObject.SetActive(false);
    }
}
