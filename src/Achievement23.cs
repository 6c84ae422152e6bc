/*
 * Achievement 23 gives background entry 13 (type 1), using image 8.
 */
using UnityEngine;

public class Achievement23 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 23;

        GetedType = 1;
        Item = 13;
        ImageIndex = 8;
    }

    public override void Checking()
    {
        int CrystalLevel12 = GSInstance.CSInstance.PlayerCrystalData[12].CrystalLevel;
        int CrystalLevel13 = GSInstance.CSInstance.PlayerCrystalData[13].CrystalLevel;
        int CrystalLevel14 = GSInstance.CSInstance.PlayerCrystalData[14].CrystalLevel;
        int CrystalLevel15 = GSInstance.CSInstance.PlayerCrystalData[15].CrystalLevel;


        // All four crystal records 12 through 15 must be at 50 or above. Any single one below 50
        // blocks the award.
        if (CrystalLevel12>= 50 && CrystalLevel13 >= 50 && CrystalLevel14>=50 && CrystalLevel15 >= 50)
        {
            GoGetItem();
        }
    }
}
