/*
 * Manages 24 crystal records plus a resizable set of growing-crystal slots, all stored as JSON in
 * PlayerPrefs. Reset loads the records and binds each to a Crystal from
 * GSInstance.RSInstance.CrystalList. It then loads as many slots as Player.CrystalMax allows.
 * DeathCrystal pays out a finished crystal's exp, money and materials and frees its slot.
 * CheckUsedCrystalMax extends the slots when CrystalMax rises, and CheckCanUseCrystalList unlocks
 * crystals by player level.
 */
using UnityEngine;

public class CrystalSystem : MonoBehaviour
{
    public GameSystem GSInstance;

    //인덱스에 해당하는 수정의 데이터 (레벨)
    public CrystalData[] PlayerCrystalData;
    /// <summary>
    /// Runs parallel to PlayerCrystalData: slot i holds the resource Crystal chosen by
    /// PlayerCrystalData[i].CrystalIndex.
    /// </summary>
    public Crystal[] PlayerCrystalInfo;
    /// <summary>
    /// The load, save and bind loops for crystal records all run exactly this many times.
    /// </summary>
    private const int CrystalCount = 24;

    // 성장 중인 수정들 
    public UsedCrystalData[] PlayerUsedCrystal;

    /// <summary>
    /// Crystal data must be loaded before LoadCrystal binds it, and the slot count comes from
    /// Player.CrystalMax, which must already be set.
    /// </summary>
    public void Reset()
    {
        LoadCrystalData();
        LoadCrystal();
        LoadUsedCrystalData();
    }

    public Crystal GetCrystal(int index)
    {
        return PlayerCrystalInfo[index];
    }

    public int GetCrystalLevelMax()
    {
        int level = 0;
        for (int i = 0; i < PlayerCrystalData.Length; i++)
        {
            if (PlayerCrystalData[i].CrystalLevel > level)
                level = PlayerCrystalData[i].CrystalLevel;
        }
        return level;
    }

    public void DeathCrystal(UsedCrystalData usedCrystalData)
    {
        // The slot's CrystalIndex indexes PlayerCrystalInfo directly.
        Crystal crystal = PlayerCrystalInfo[usedCrystalData.CrystalIndex];
        GSInstance.Player.ChangePlayerExp(crystal.Exp);
        GSInstance.Player.ChangePlayerMoney(crystal.Money);
        // GSInstance.Save runs after exp and money are applied, but before materials are added and
        // the slot is freed; the slot record is then stored separately.
        GSInstance.Save();
        for (int i = 0; i < crystal.MaterialIndex.Length; i++)
        {
            // Every listed material gets the same MaterialCount. Example: MaterialIndex {2, 5}
            // with MaterialCount 3 adds 3 to material 2 and 3 to material 5.
            GSInstance.Player.ChangePlayerMaterial(crystal.MaterialIndex[i], crystal.MaterialCount);
        }
        usedCrystalData.Used = false;
        // thisIndex is the slot's own position, so the record is written back under the key it was
        // loaded from.
        SaveUsedCrystalData(usedCrystalData.thisIndex);
    }

    public void SaveAllUsedCrystalData()
    {
        if (PlayerUsedCrystal == null)
            LoadUsedCrystalData();

        for (int i = 0; i < PlayerUsedCrystal.Length; i++)
        {
            string json = JsonUtility.ToJson(PlayerUsedCrystal[i]);
            PlayerPrefs.SetString("UsedCrystalData" + i.ToString(), json);
        }
    }
    public void SaveUsedCrystalData(int Index)
    {
        // A null slot triggers a full reload of every slot from storage before the save.
        if (PlayerUsedCrystal[Index] == null)
            LoadUsedCrystalData();
        string json = JsonUtility.ToJson(PlayerUsedCrystal[Index]);
        PlayerPrefs.SetString("UsedCrystalData" + Index.ToString(), json);
    }

    public void LoadUsedCrystalData()
    {
        int max = GSInstance.Player.CrystalMax;
        PlayerUsedCrystal = new UsedCrystalData[max];

        // Slot i is stored under "UsedCrystalData" plus i; a missing record becomes an unused slot
        // that knows its own index and is saved immediately.
        for (int i = 0; i < max; i++)
        {
            string loadString = PlayerPrefs.GetString("UsedCrystalData" + i.ToString());

            PlayerUsedCrystal[i] = JsonUtility.FromJson<UsedCrystalData>(loadString);
            if (PlayerUsedCrystal[i] == null) {
                PlayerUsedCrystal[i] = new UsedCrystalData();
                PlayerUsedCrystal[i].Used = false;
                PlayerUsedCrystal[i].thisIndex = i;
                SaveUsedCrystalData(i);
            }
        }
        // Rewrites every slot so each key holds the state that was just loaded.
        SaveAllUsedCrystalData();
    }

    public void CheckUsedCrystalMax()
    {
        int max = GSInstance.Player.CrystalMax;
        // The array only grows; if CrystalMax is not larger than its current length, nothing
        // changes.
        if (max > PlayerUsedCrystal.Length)
        {
            UsedCrystalData[] NewPlayerUsedCrystal = new UsedCrystalData[max];
            // Example: with 3 slots and CrystalMax 5, slots 0–2 are kept as they are, and slots 3
            // and 4 are loaded from storage or default to unused with their own index.
            for (int i = 0; i < max; i++)
            {
                if (i < PlayerUsedCrystal.Length)
                {
                    NewPlayerUsedCrystal[i] = PlayerUsedCrystal[i];
                }
                else
                {
                    print("PlayerUsedCrystal" + i);
                    string loadString = PlayerPrefs.GetString("UsedCrystalData" + i.ToString());

                    NewPlayerUsedCrystal[i] = JsonUtility.FromJson<UsedCrystalData>(loadString);
                    if (NewPlayerUsedCrystal[i] == null)
                    {
                        NewPlayerUsedCrystal[i] = new UsedCrystalData();
                        NewPlayerUsedCrystal[i].Used = false;
                        NewPlayerUsedCrystal[i].thisIndex = i;
                    }
                }
            }
            PlayerUsedCrystal = NewPlayerUsedCrystal;
            SaveAllUsedCrystalData();
        }
    }

    public void SaveAllCrystalData()
    {
        if (PlayerCrystalData == null)
            LoadCrystalData();

        for (int i = 0; i < CrystalCount; i++)
        {
            string json = JsonUtility.ToJson(PlayerCrystalData[i]);
            print(json);
            PlayerPrefs.SetString("CrystalData" + i.ToString(), json);
        }
    }

    public void SaveCrystalData(int Index)
    {
        if (PlayerCrystalData == null)
            LoadCrystalData();

        string json = JsonUtility.ToJson(PlayerCrystalData[Index]);
        print(json);
        PlayerPrefs.SetString("CrystalData" + Index.ToString(), json);
    }

    public void LoadCrystalData()
    {
        // A missing record defaults to its own index and level 1.
        PlayerCrystalData = new CrystalData[CrystalCount];
        for (int i = 0; i < CrystalCount; i++)
        {
            string loadString = PlayerPrefs.GetString("CrystalData" + i.ToString());

            PlayerCrystalData[i] = JsonUtility.FromJson<CrystalData>(loadString);
            if (PlayerCrystalData[i] == null)
            {
                PlayerCrystalData[i] = new CrystalData();
                PlayerCrystalData[i].CrystalIndex = i;
                PlayerCrystalData[i].CrystalLevel = 1;
            }
        }
    }

    // 상시에 loadcrystal로 업데이트 해주면됨.

    private void LoadCrystal()
    {
        if (PlayerCrystalData == null)
            LoadCrystalData();
        PlayerCrystalInfo = new Crystal[CrystalCount];

        for (int i = 0; i < CrystalCount; i++)
        {
            // Each Crystal is taken from RSInstance.CrystalList at the stored CrystalIndex and
            // receives its saved data through ResetCrystal.
            PlayerCrystalInfo[i] = GSInstance.RSInstance.CrystalList[PlayerCrystalData[i].CrystalIndex];
            PlayerCrystalInfo[i].ResetCrystal(PlayerCrystalData[i]);
        }
    }

    public void CheckCanUseCrystalList()
    {
        for (int i = 0; i < PlayerCrystalInfo.Length; i++)
        {
            // A LevelCondition of 0 is never unlocked here; any other crystal unlocks once
            // PlayerLevel reaches its condition.
            if (PlayerCrystalInfo[i].LevelCondition != 0 && GSInstance.Player.PlayerLevel >= PlayerCrystalInfo[i].LevelCondition)
            {
                // CanUseCrystalList is indexed by position i, and SetCanUseCrystal is called only
                // for crystals that are not yet usable.
                if (!GSInstance.Player.CanUseCrystalList[i])
                {
                    GSInstance.SetCanUseCrystal(i, true);
                }
            }
        }
    }
}
