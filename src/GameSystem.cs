/*
 * Holds the player record and ties the subsystems together. Awake loads the save, sets up ads and
 * resets the other systems; two seconds later it rebuilds the play screen and checks for a new
 * player. Each change method edits Player, writes it to PlayerPrefs as JSON under "Player", then
 * tells the screens to refresh. A rewarded video stores its index when shown, and AdsReturn uses
 * that index to route the reward once the ad listener reports a finished video.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GameSystem : MonoBehaviour
{
    /// <summary>
    /// When ticked in the inspector, Awake wipes all PlayerPrefs before loading, so the game starts
    /// from a fresh player.
    /// </summary>
    public bool DeleteAll;

    public ResourcesSystem RSInstance;
    public StringSystem SSInstance;
    public InterFaceSystem IFSInstance;
    public FishBoxSystem FBSInstance;
    public BallSystem BSInstance;
    public CrystalSystem CSInstance;
    public MessageSystem MSInstance;
    public AchievementSystem ASInstance;
    public SummonPage SP;

    public anysdk.AnySDKAds ads;

    public int Language;
    /// <summary>
    /// Index of the last rewarded video shown; AdsReturn reads it when the video finishes.
    /// </summary>
    public int AdsIndex;

    public Players Player;

    public static GameSystem GSInstance { get; private set; }

    #region Initialization

    /// <summary>
    /// Keeps one GameSystem: a later instance destroys its own GameObject and stops there, so
    /// GSInstance stays with the first.
    /// </summary>
    private void Awake()
    {
        // First we check if there are any other instances conflicting
        if (GSInstance != null && GSInstance != this)
        {
            // If that is the case, we destroy other instances
            Destroy(gameObject);
            return;
        }

        // Here we save our singleton instance
        GSInstance = this;

        //上線刪除玩家存檔指令
        DeleteAllData();

        //设置Ads
        SetAds();

        //讀取LocalPlayerData
        Load();

        //確定Player可以存取各項內容
        Player.Checking();

        // Keeps the screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // These resets read Player, so they must follow Load; ResourcesSystem also hands
        // GSInstance to Ball and Crystal before their data is reset.
        RSInstance.Reset();
        SSInstance.Reset();
        ASInstance.Reset();

        CSInstance.Reset();
        BSInstance.Reset();

        ResetAllPage();

        // Called by name after two seconds, so renaming _Initialization breaks this without a
        // compile error; the play screen is built only then.
        Invoke("_Initialization", 2.0f);
    }

    private void _Initialization()
    {
        // The play screen is rebuilt before the new-player check, so it is ready under any page
        // that check opens.
        FBSInstance.Reset();
        CheckNewPlayer();
    }

    #endregion Initialization

    #region Ads

    public void SetAds()
    {
        string appKey = "YOUR_ANYSDK_APP_KEY";
        string appSecret = "YOUR_ANYSDK_APP_SECRET";
        string privateKey = "YOUR_ANYSDK_PRIVATE_KEY";
        string oauthLoginServer = "http://oauth.anysdk.com/api/OauthLoginDemo/Login.php";

        anysdk.AnySDK.getInstance().init(appKey, appSecret, privateKey, oauthLoginServer);

        ads = anysdk.AnySDKAds.getInstance();

        // The SDK reports results by calling AdsExternalCall on this object by name, so that
        // method name must stay as it is.
        ads.setListener(this, "AdsExternalCall");

        // Preloads fullscreen and rewarded ads for indices 1 and 2, the indices later passed to
        // showAds.
        ads.preloadAds(anysdk.AdsType.AD_TYPE_FULLSCREEN, 1);
        ads.preloadAds(anysdk.AdsType.AD_TYPE_FULLSCREEN, 2);

        ads.preloadAds(anysdk.AdsType.AD_TYPE_REWARDED_VIDEO, 1);
        ads.preloadAds(anysdk.AdsType.AD_TYPE_REWARDED_VIDEO, 2);
    }

    public void AdsShowFULLSCREEN(int index)
    {
        ads.showAds(anysdk.AdsType.AD_TYPE_FULLSCREEN, index);
    }

    public void AdsShowRewardedVideo(int adsIndex)
    {
        // Stored before showing because the finished-video callback carries no index; a second
        // show before the first finishes overwrites it.
        AdsIndex = adsIndex;
        ads.showAds(anysdk.AdsType.AD_TYPE_REWARDED_VIDEO, adsIndex);
    }

    public void AdsReturn()
    {
        // 1 pays out through the play screen's ExtraMoney_Result and 2 through SP.Ads_Result; any
        // other value is only logged.
        switch (AdsIndex)
        {
            case 1:
                FBSInstance.ExtraMoney_Result();
                break;

            case 2:
                SP.Ads_Result();
                break;

            default:
                Debug.Log("Ads index error" + AdsIndex);
                break;
        }
    }

    public void AdsExternalCall(string msg)
    {
        Debug.Log("AdsExternalCall(" + msg + ")");
        // The message is split into key/value pairs, and only the code decides anything. Every
        // code except a finished rewarded video is ignored, so an ad that is closed or fails
        // grants nothing.
        Dictionary<string, string> pMap = anysdk.AnySDKUtil.stringToDictionary(msg);
        int code = Convert.ToInt32(pMap["code"]);
        string message = pMap["msg"];

        switch (code)
        {
            case (int)anysdk.AdsResultCode.AdsRewardedVideoResultCodeVideoPlayFinished:
                AdsReturn();
                break;
            default:
                break;
        }
    }

    #endregion Ads

    //設定玩家裝飾桌台背景
    public void SetBGImage(int Index)
    {
        Player.SetBGImage(Index);
        FBSInstance.ChangeBGImage(Index);
        Save();
    }

    public void CheckNewPlayer()
    {
        // New players land on page 9; returning players get a fullscreen ad at index 1 instead.
        if (ISNewPlayer())
        {
            IFSInstance.ChangePage(9);
        }
        else
        {
            AdsShowFULLSCREEN(1);
        }
    }

    public bool ISNewPlayer()
    {
        // A player counts as new while none of the first four balls is unlocked.
        for (int i = 0; i < 4; i++)
        {
            if (Player.CanUseBallList[i])
            {
                return false;
            }
        }

        return true;
    }

    public void ResetAllPage()
    {
        IFSInstance.ResetAllPage();
    }

    public void SetMusicList(int index, bool Change)
    {
        Player.SetMusicList(index, Change);
        Save();

        // All pages are reopened so they redraw from the changed Player.
        ResetAllPage();
    }

    public void SetBackgroundList(int index, bool Change)
    {
        Player.SetBackgroundList(index, Change);
        Save();

        ResetAllPage();
    }

    public void ResetString()
    {
        FBSInstance.ResetString();
    }

    #region 存檔系統

    private void DeleteAllData()
    {
        if (DeleteAll)
        {
            PlayerPrefs.DeleteAll();
        }
    }

    //儲存玩家存檔
    public void Save()
    {
        // Transforms to Json object
        string GameData = JsonUtility.ToJson(Player);
        // Sends to player prefs
        PlayerPrefs.SetString("Player", GameData);
    }

    //讀取玩家存檔
    public void Load()
    {
        // Recover
        string GameData = PlayerPrefs.GetString("Player");

        Player = JsonUtility.FromJson<Players>(GameData);

        // When no player object comes back, a reset Players is created and saved at once, so the
        // next load finds data.
        if (Player == null)
        {
            Player = new Players();
            Player.Reset();
            Save();
        }

        // Copies the saved language into the Language field; SetLanguage keeps the two in step.
        Language = Player.Language;
    }

    #endregion 存檔系統

    #region Player資料更新

    public void UpdateMaterial(int Index)
    {
        IFSInstance.UpdateMaterial(Index);
    }

    //水晶數相關
    public void UpdateCrystalMax()
    {
        FBSInstance.UpdateCrystal();
    }

    //錢相關
    public void UpdateMoney()
    {
        FBSInstance.UpdateMoney();
        IFSInstance.UpdateMoney();
        ASInstance.CheckMoney();
    }

    //等級相關
    public void UpdateLevel()
    {
        FBSInstance.UpdateLevel();
        IFSInstance.UpdateLevel();
        ASInstance.CheckPlayerLevel();
    }

    //經驗值相關
    public void UpdatePlayerExp()
    {
        FBSInstance.UpdateExp();
    }

    #endregion Player資料更新

    #region PlayerData/Save

    public void ChangePlayerMaterial(int index, int change)
    {
        Player.ChangePlayerMaterial(index, change);
        Save();
        UpdateMaterial(index);
    }

    public void ChangePlayerMoney(int change)
    {
        Player.ChangePlayerMoney(change);
        Save();
        UpdateMoney();
    }

    public void ChangePlayerExp(int change)
    {
        Player.ChangePlayerExp(change);

        // Leftover exp carries over: with a maximum of 100, 90 plus 30 leaves 20 at the next
        // level. The call with 0 repeats the check, so a gain worth several levels climbs one
        // level per pass, and each pass saves and refreshes.
        if (Player.PlayerExp >= Player.PlayerExpMax)
        {
            GSInstance.PlayOtherSound(3);
            Player.ChangePlayerExp(-Player.PlayerExpMax);
            Player.ChangePlayerLevel(1);

            CSInstance.CheckCanUseCrystalList();
            ChangePlayerExp(0);

            UpdateLevel();
            ResetAllPage();
        }
        Save();
        UpdatePlayerExp();
    }

    public void ChangeCrystalMax(int change)
    {
        Player.ChangeCrystalMax(change);

        // Used crystal slots are checked against the new maximum before the player is saved.
        CSInstance.CheckUsedCrystalMax();
        Save();

        ASInstance.CheckCanUseCrystalMax();

        UpdateCrystalMax();
    }

    public void ChangeUsedCrystaCount(int change)
    {
        Player.ChangeUsedCrystaCount(change);
        Save();
        UpdateCrystalMax();
    }

    public void SetUsedCrystaCount(int change)
    {
        Player.SetUsedCrystaCount(change);
        Save();
        UpdateCrystalMax();
    }

    //設定是否可以抽
    public void SetCanUseBall(int Index, bool change)
    {
        print(Index + "SetCanUseBall" + change);
        Player.SetCanUseBall(Index, change);

        // Mirrors the flag onto the in-memory Ball so it matches the saved player without a
        // reload.
        BSInstance.GetBall(Index).CanUsed = change;

        Save();

        ASInstance.CheckBallCount();
    }

    public void SetCanUseCrystal(int Index, bool change)
    {
        print(Index + "SetCanUseCrystal" + change);
        Player.SetCanUseCrystal(Index, change);

        Save();
    }

    #endregion PlayerData/Save

    #region 音樂系統

    public void SetMusicIndex(int Index)
    {
        Player.SetMusicIndex(Index);
        RSInstance.ChangeMusicIndex(Index);
        Save();
    }

    public void SetMusicVolume(float change)
    {
        Player.SetMusicVolume(change);
        RSInstance.ChangeMusicVolume(change);
        Save();
    }

    public void SetSoundVolume(float change)
    {
        Player.SetSoundVolume(change);
        RSInstance.ChangeSoundVolume(change);
        Save();
    }

    public void PlayOtherSound(int Index)
    {
        RSInstance.PlayOtherSound(Index);
    }

    public void SetLanguage(int Change)
    {
        // Both this field and Player.Language change; only the play screen's button texts are
        // refreshed here.
        Language = Change;

        Player.Language = Change;
        Save();

        ResetString();
    }

    //解鎖召喚
    public void SetCanSummon()
    {
        // Saved at once, so FishBoxSystem.CheckLevel shows the unlock message only the first time.
        Player.CanSummon = true;
        Save();
    }

    //解鎖額外賺錢
    public void SetCanExtraMoney()
    {
        Player.CanExtraMoney = true;
        Save();
    }

    #endregion 音樂系統
}
