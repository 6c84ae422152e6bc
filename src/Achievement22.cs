/*
 * Achievement 22 gives background entry 12 (type 1), using image 7.
 */
using UnityEngine;

public class Achievement22 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 22;

        GetedType = 1;
        Item = 12;
        ImageIndex = 7;
    }

    public override void Checking()
    {
        int CrystalLevel8 = GSInstance.CSInstance.PlayerCrystalData[8].CrystalLevel;
        int CrystalLevel9 = GSInstance.CSInstance.PlayerCrystalData[9].CrystalLevel;
        int CrystalLevel10 = GSInstance.CSInstance.PlayerCrystalData[10].CrystalLevel;
        int CrystalLevel11 = GSInstance.CSInstance.PlayerCrystalData[11].CrystalLevel;

        // All four crystal records 8 through 11 must be at 50 or above. A single one at 49 blocks
        // the award.
        if (CrystalLevel8 >= 50 && CrystalLevel9 >= 50 && CrystalLevel10>=50 && CrystalLevel11>=50)
        {
            GoGetItem();
        }
    }
}
