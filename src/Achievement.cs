/*
 * Base for achievement components. Each subclass's Reset fills AchIndex, GetedType, Item and
 * ImageIndex, and its Checking calls GoGetItem whenever its condition holds. GoGetItem marks the
 * achievement in ASInstance, plays sound 3 and shows the message. It then passes Item and true to
 * one of four GameSystem setters, chosen by GetedType. All text is looked up through SSInstance by
 * AchIndex, GetedType or Item.
 */
using UnityEngine;

public abstract class Achievement : MonoBehaviour {

    public GameSystem GSInstance;

    public int AchIndex;
    public int GetedType;
    public int Item;
    public int ImageIndex;

    public abstract void Reset();

    public abstract void Checking();

    public string GetedMessage()
    {
        // GetGeted supplies the format string. Argument 0 is the achievement name and argument 1
        // is the reward text from GetItemShow.
        return string.Format(GetGeted(), GetName(), GetItemShow());
    }

    public void GoGetItem()
    {
        GSInstance.ASInstance.ChangeAchievementList(AchIndex, true);
        GSInstance.PlayOtherSound(3);
        // The message is requested before the reward switch runs. An unknown GetedType still marks
        // and announces the achievement, and only logs.
        GSInstance.ASInstance.GetAchievementMessage(this);

        switch(GetedType)
        {
            case 0:
                GoGetMusic();
                break;
            case 1:
                GoGetBG();
                break;
            case 2:
                GoGetBall();
                break;
            case 3:
                GoGetCrystal();
                break;
            default:
                Debug.Log("Something Error in GetedType " + gameObject.name);
                break;
        }
    }

    public Sprite GetImage()
    {
        return GSInstance.ASInstance.AchievementImageList[ImageIndex];
    }

    public void GoGetCrystal()
    {
        GSInstance.SetCanUseCrystal(Item, true);
    }

    public void GoGetBall()
    {
        GSInstance.SetCanUseBall(Item, true);
    }

    public void GoGetMusic()
    {
        GSInstance.SetMusicList(Item, true);
    }

    public void GoGetBG()
    {
        GSInstance.SetBackgroundList(Item, true);
    }

    public string GetItemShow()
    {
        // Types 0 and 1 show a label chosen by GetedType alone, so every music reward shows the
        // same text. Types 2 and 3 name the specific Item. Unknown types log and return null,
        // which string.Format prints as empty.
        switch (GetedType)
        {
            case 0:
                return GetItem();
            case 1:
                return GetItem();
            case 2:
                return GSInstance.SSInstance.GetBallName(Item);
            case 3:
                return GSInstance.SSInstance.GetCrystalName(Item);
            default:
                Debug.Log("Something Error in GetedType " + gameObject.name);
                return null;
        }
    }

    public string GetName()
    {
        return GSInstance.SSInstance.GetAchievementName(AchIndex);
    }

    public string GetInfo()
    {
        return GSInstance.SSInstance.GetAchievementInfo(AchIndex);
    }

    public string GetItem()
    {
        return GSInstance.SSInstance.GetAchievementItem(GetedType);
    }

    public string GetGeted()
    {
        return GSInstance.SSInstance.GetAchievementGeted();
    }

}
