/*
 * Tracks 30 achievement flags and a summon count, both stored in PlayerPrefs, with each flag saved
 * as a 1 or 0 int keyed by its index. It also shows achievement details in a shared info box.
 * Reset prepares each Achievement item, then loads the flags and the count. Indices 0–19 form five
 * chains of four tiers, and only the first unearned tier in a chain is passed to its item's
 * Checking. Indices 20–29 are each checked on their own until set. UpdateCrystalLevel,
 * UpdateBallLevel and ChangeSummonCount bundle these checks, and ChangeAchievementList stores one
 * flag, saves all flags and refreshes the page.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementSystem : MonoBehaviour
{
    /// <summary>
    /// The page is told to refresh its text whenever a flag changes, so it must be assigned before
    /// ChangeAchievementList is used.
    /// </summary>
    public AchievementPage AP;

    public GameObject AchievementInfoBox;
    public Image AchievementImage;
    public Text AchievementName;
    public Text AchievementInfo;

    public Sprite EmptyAchievement;

    public Sprite[] AchievementImageList;
    /// <summary>
    /// Items are indexed in step with AchievementList, and the check methods reach index 29, so
    /// this needs at least 30 entries.
    /// </summary>
    public Achievement[] AchievementItemList;
    public int SummonCount;

    /// <summary>
    /// LoadAchievementList always builds exactly 30 flags; once index i is true,
    /// AchievementItemList[i] is no longer checked.
    /// </summary>
    public bool[] AchievementList;



    /// <summary>
    /// Items are reset before the flags are loaded, and the flags must be loaded before any check
    /// method reads them.
    /// </summary>
    public void Reset()
    {
        ResetAchievementItemList();
        LoadAchievementList();
        LoadSummonCount();
    }

    public void ResetAchievementItemList()
    {
        for (int i = 0; i < AchievementItemList.Length; i++)
        {
            AchievementItemList[i].Reset();
        }
    }

    public void ChangeAchievementList(int index, bool change)
    {
        // The index is not range-checked, so anything outside 0–29 throws; every single change
        // rewrites all 30 stored flags.
        AchievementList[index] = change;
        SaveAchievementList();
        AP.ResetString();
    }

    public void SaveAchievementList()
    {
        // Writes each flag as 1 or 0 under "AchievementList" plus its index, so the array must
        // hold at least 30 entries.
        for (int i = 0; i < 30; i++)
            PlayerPrefs.SetInt("AchievementList" + i, AchievementList[i] ? 1 : 0);
    }

    public void LoadAchievementList()
    {
        AchievementList = new bool[30];
        for (int i = 0; i < 30; i++)
        {
            // Any stored value other than 1, including the 0 returned for an absent key, loads as
            // false.
            AchievementList[i] = PlayerPrefs.GetInt("AchievementList" + i) == 1;
        }
        // Writing the flags straight back means every one of the 30 keys exists afterwards, even
        // on a first run.
        SaveAchievementList();
    }

    public void SaveSummonCount()
    {
        PlayerPrefs.SetInt("SummonCount", SummonCount);
    }

    public void LoadSummonCount()
    {
        SummonCount = PlayerPrefs.GetInt("SummonCount");
        print(SummonCount);
    }

    public void ChangeSummonCount(int change)
    {
        // The change may be negative; the new total is saved before CheckSummonCount runs, so the
        // check sees the persisted value.
        SummonCount += change;
        print("SummonCount" + SummonCount);
        SaveSummonCount();
        CheckSummonCount();
    }

    
    /// <summary>
    /// Runs the tiered chain for indices 8–11 plus the single checks for 21, 22, 23, 27 and 29.
    /// </summary>
    public void UpdateCrystalLevel()
    {
        CheckOneCrystalLevel();
        CheckTreeCrystalLevel();
        CheckFourMCrystalLevel();
        CheckFourGodCrystalLevel();
        CheckCreatersCrystalLevel();
        CheckGodCrystalLevel();
    }

    /// <summary>
    /// Runs the tiered chain for indices 4–7 plus the single checks for 20, 24 and 25.
    /// </summary>
    public void UpdateBallLevel()
    {
        CheckOneBallLevel();
        CheckSunMoonBallLevel();
        CheckEmptyBallLevel();
        CheckFlashBallLevel();
    }

    /// <summary>
    /// Tiers 0–3 are walked in order, and only the first flag still false gets Checking called.
    /// Example: with flags 0 and 1 true and flag 2 false, only item 2 is checked; with all four
    /// true, nothing runs. The next four methods repeat this pattern for 4–7, 8–11, 12–15 and
    /// 16–19.
    /// </summary>
    public void CheckPlayerLevel()
    {
        if(AchievementList[0])
        {
            if(AchievementList[1])
            {
                if (AchievementList[2])
                {
                    if (!AchievementList[3])
                    {
                        AchievementItemList[3].Checking();
                    }
                }
                else
                {
                    AchievementItemList[2].Checking();
                }

            }
            else
            {
                AchievementItemList[1].Checking();
            }

        }
        else
        {
            AchievementItemList[0].Checking();
        }
    }

    public void CheckOneBallLevel()
    {
        if (AchievementList[4])
        {
            if (AchievementList[5])
            {
                if (AchievementList[6])
                {
                    if (!AchievementList[7])
                    {
                        AchievementItemList[7].Checking();
                    }
                }
                else
                {
                    AchievementItemList[6].Checking();
                }

            }
            else
            {
                AchievementItemList[5].Checking();
            }

        }
        else
        {
            AchievementItemList[4].Checking();
        }
    }

    public void CheckOneCrystalLevel()
    {
        if (AchievementList[8])
        {
            if (AchievementList[9])
            {
                if (AchievementList[10])
                {
                    if (!AchievementList[11])
                    {
                        AchievementItemList[11].Checking();
                    }
                }
                else
                {
                    AchievementItemList[10].Checking();
                }
            }
            else
            {
                AchievementItemList[9].Checking();
            }

        }
        else
        {
            AchievementItemList[8].Checking();
        }
    }

    public void CheckBallCount()
    {
        if (AchievementList[12])
        {
            if (AchievementList[13])
            {
                if (AchievementList[14])
                {
                    if (!AchievementList[15])
                    {
                        AchievementItemList[15].Checking();
                    }
                }
                else
                {
                    AchievementItemList[14].Checking();
                }
            }
            else
            {
                AchievementItemList[13].Checking();
            }

        }
        else
        {
            AchievementItemList[12].Checking();
        }
    }

    public void CheckMoney()
    {
        if (AchievementList[16])
        {
            if (AchievementList[17])
            {
                if (AchievementList[18])
                {
                    if (!AchievementList[19])
                    {
                        AchievementItemList[19].Checking();
                    }
                }
                else
                {
                    AchievementItemList[18].Checking();
                }

            }
            else
            {
                AchievementItemList[17].Checking();
            }

        }
        else
        {
            AchievementItemList[16].Checking();
        }
    }

    
    /// <summary>
    /// From here on, each method guards a single index from 20 to 29 and calls Checking only while
    /// that flag is still false.
    /// </summary>
    public void CheckSunMoonBallLevel()
    {
        if (!AchievementList[20])
        {
            AchievementItemList[20].Checking();
        }
    }

    public void CheckTreeCrystalLevel()
    {
        if (!AchievementList[21])
        {
            AchievementItemList[21].Checking();
        }
    }
    public void CheckFourMCrystalLevel()
    {
        if (!AchievementList[22])
        {
            AchievementItemList[22].Checking();
        }
    }
    public void CheckFourGodCrystalLevel()
    {
        if (!AchievementList[23])
        {
            AchievementItemList[23].Checking();
        }
    }
    public void CheckEmptyBallLevel()
    {
        if (!AchievementList[24])
        {
            AchievementItemList[24].Checking();
        }
    }
    public void CheckFlashBallLevel()
    {
        if (!AchievementList[25])
        {
            AchievementItemList[25].Checking();
        }
    }
    public void CheckCanUseCrystalMax()
    {
        if (!AchievementList[26])
        {
            AchievementItemList[26].Checking();
        }
    }
    public void CheckCreatersCrystalLevel()
    {
        if (!AchievementList[27])
        {
            AchievementItemList[27].Checking();
        }
    }
    public void CheckSummonCount()
    {
        if (!AchievementList[28])
        {
            AchievementItemList[28].Checking();
        }
    }
    public void CheckGodCrystalLevel()
    {
        if (!AchievementList[29])
        {
            AchievementItemList[29].Checking();
        }
    }

    /// <summary>
    /// Unlike ShowAchievement, this blanks the name line and uses the text from GetedMessage as the
    /// description.
    /// </summary>
    public void GetAchievementMessage(Achievement Ach)
    {
        AchievementImage.sprite = Ach.GetImage();
        AchievementName.text = string.Empty;
        AchievementInfo.text = Ach.GetedMessage();
        AchievementInfoBox.SetActive(true);
    }

    public void ShowAchievement(Achievement Ach)
    {
        AchievementImage.sprite = Ach.GetImage();
        AchievementName.text = Ach.GetName();
        AchievementInfo.text = Ach.GetInfo();
        AchievementInfoBox.SetActive(true);
    }

    /// <summary>
    /// Hides the shared box that both display methods open.
    /// </summary>
    public void AchievementInfoBox_Click()
    {
        AchievementInfoBox.SetActive(false);
    }
}
