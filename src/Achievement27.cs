/*
 * Achievement 27 gives ball 8 (type 2) with image 12.
 */
using UnityEngine;

public class Achievement27 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 27;

        GetedType = 2;
        Item = 8;
        ImageIndex = 12;
    }

    public override void Checking()
    {
        int GCrystalLevel22 = GSInstance.CSInstance.PlayerCrystalData[22].CrystalLevel;
        int RCrystalLevel23 = GSInstance.CSInstance.PlayerCrystalData[23].CrystalLevel;


        // Crystal records 22 and 23 must both be at level 50 or higher before the award.
        if (GCrystalLevel22 >= 50 && RCrystalLevel23 >= 50)
        {
            GoGetItem();
        }
    }
}
