/*
 * Holds the player's progress, settings and unlock flags. Reset builds a new player's defaults.
 * Checking allocates only the listed arrays that are null, keeping existing contents. The setters
 * write array slots directly, so an index outside an array's length throws. Achievements and balls
 * read level, money, CrystalMax and the ball flags from here.
 */
using UnityEngine;

public class Players
{
    public int BGindex;

    //Music and Sound Setting
    public int MusicIndex;
    public float MusicVolume;
    public float SoundVolume;

    public int Language;
    public int PlayerLevel;
    public int PlayerExp;
    public int PlayerExpMax;
    public int PlayerMoney;
    public int[] PlayerMaterial;
    public int CrystalMax;
    public int UsedCrystaCount;
    public bool CanSummon;
    public bool CanExtraMoney;
    public int[] UsedBallIndex;
    public int[] UsedCrystaIndex;
    public float[] UsedCrystaHP;
    public bool[] CanUseBallList;
    public bool[] CanUseCrystalList;
    public bool[] MusicList; 
    public bool[] BackgroundList;

    /// <summary>
    /// Counts true flags. For example, flags for balls 0, 6 and 10 set to true give 3.
    /// </summary>
    public int GetBallCount()
    {
        int Count = 0;

        for (int i = 0; i < CanUseBallList.Length; i++)
        {
            if (CanUseBallList[i])
            {
                Count++;
            }
        }

        return Count;
    }

    public void SetMusicList(int index, bool Change)
    {
        MusicList[index] = Change;
    }

    public void SetBackgroundList(int index, bool Change)
    {
        BackgroundList[index] = Change;
    }

    private void ResetMusicList()
    {
        MusicList = new bool[6];
        for (int i = 0; i < MusicList.Length; i++)
        {
            MusicList[i] = false;
        }

        // After a reset, only entry 0 of the six music entries is available.
        MusicList[0] = true;
    }

    private void ResetBackgroundList()
    {
        BackgroundList = new bool[18];
        for (int i = 0; i < BackgroundList.Length; i++)
        {
            BackgroundList[i] = false;
        }

        // After a reset, only entry 0 of the 18 background entries is available.
        BackgroundList[0] = true;
    }

    public void Reset()
    {
        //Music Setting
        MusicIndex = 0;
        MusicVolume = 0.5f;
        SoundVolume = 0.5f;

        PlayerLevel = 1;
        PlayerExp = 0;
        // PlayerLevel is set before ResetPlayerExpMax runs below, so the new maximum is computed
        // for level 1, giving 50.
        PlayerMoney = 100;
        CrystalMax = 30;

        // The ball-slot and material helpers allocate only when null, so an existing array and its
        // values survive Reset. The other three lists are always rebuilt.
        ResetUsedBallIndex();
        ResetPlayerMaterial();
        ResetCanUseBallList();
        ResetCanUseCrystalList();
        ResetPlayerExpMax();
        ResetMusicList();
        ResetBackgroundList();
    }

    public void Checking()
    {
        if (UsedBallIndex == null)
        {
           ResetUsedBallIndex();
        }

        if (PlayerMaterial == null)
        {
            ResetPlayerMaterial();
        }

        if (CanUseBallList == null)
        {
            ResetCanUseBallList();
        }

        if (CanUseCrystalList == null)
        {
            ResetCanUseCrystalList(); 
        }
    }

    private void ResetUsedBallIndex()
    {
        if (UsedBallIndex == null)
        {
            UsedBallIndex = new int[4];
            // All four slots start at -1, which is outside any array's index range.
            UsedBallIndex[0] = -1;
            UsedBallIndex[1] = -1;
            UsedBallIndex[2] = -1;
            UsedBallIndex[3] = -1;
        }
    }

    public void ChangePlayerMaterial(int index, int change)
    {
        PlayerMaterial[index] += change;
    }

    private void ResetPlayerMaterial()
    {
        if (PlayerMaterial==null)
        {
            PlayerMaterial = new int[4];
            PlayerMaterial[0] = 0;
            PlayerMaterial[1] = 0;
            PlayerMaterial[2] = 0;
            PlayerMaterial[3] = 0;
        }

    }

    public void ChangePlayerLevel(int Change)
    {
        PlayerLevel += Change;

        // Recomputed here so PlayerExpMax always tracks the new level.
        ResetPlayerExpMax();
    }

    public void ChangePlayerMoney(int change)
    {
        PlayerMoney += change;
    }

    public void ChangePlayerExp(int change)
    {
        PlayerExp += change;
    }

    public void ResetPlayerExpMax()
    {
        // The formula is 50·L + 10·(L−1)². Level 1 gives 50, and level 3 gives 150 + 40 = 190.
        PlayerExpMax = (50*PlayerLevel) + ((PlayerLevel - 1) * (PlayerLevel-1) * 10);
    }

    private void ResetCanUseBallList()
    {
        CanUseBallList = new bool[20];
        for (int i = 0; i < CanUseBallList.Length; i++)
        {
           CanUseBallList[i] = false;

       }
    }

    private void ResetCanUseCrystalList()
    {
        CanUseCrystalList = new bool[24];
        for (int i = 0; i < CanUseCrystalList.Length; i++)
        {
            CanUseCrystalList[i] = false;
        }

        // The first four crystals start usable, and the other 20 stay false.
        for (int i = 0; i < 4; i++)
        {
            CanUseCrystalList[i] = true;
        }
    }

    public void ChangeCrystalMax(int change)
    {
        CrystalMax += change;

        // The value is clamped from above, so 45 + 10 ends at 50.
        if(CrystalMax >50)
        {
            CrystalMax = 50;
        }
    }

    public void ChangeUsedCrystaCount(int change)
    {
        UsedCrystaCount += change;
       
        // The count is capped at the current CrystalMax. For example, with a max of 30, 28 + 5
        // gives 30.
        if(UsedCrystaCount > CrystalMax)
        {
            UsedCrystaCount = CrystalMax;
        }
    }

    public void SetUsedCrystaCount(int change)
    {
        UsedCrystaCount = change;

        // The same cap as ChangeUsedCrystaCount applies, so setting 40 with a max of 30 stores 30.
        if (UsedCrystaCount > CrystalMax)
        {
            UsedCrystaCount = CrystalMax;
        }
    }

    public void SetCanUseBall(int Index, bool change)
    {
        CanUseBallList[Index] = change;
    }

    public void SetCanUseCrystal(int Index, bool change)
    {
        CanUseCrystalList[Index] = change;
    }

    public void SetMusicVolume(float change)
    {
        MusicVolume = change;
    }

    public void SetSoundVolume(float change)
    {
        SoundVolume = change;
    }

    public void SetMusicIndex(int Index)
    {
        MusicIndex = Index;
    }

    public void SetBGImage(int Index)
    {
        BGindex = Index;
    }
}
