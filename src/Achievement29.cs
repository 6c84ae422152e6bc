/*
 * Achievement 29 gives background entry 17 (type 1) with image 14 when crystal record 21's level
 * reaches 100.
 */
using UnityEngine;

public class Achievement29 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 29;

        GetedType = 1;
        Item = 17;
        ImageIndex = 14;
    }

    public override void Checking()
    {
        int DCrystalLevel = GSInstance.CSInstance.PlayerCrystalData[21].CrystalLevel;

        if (DCrystalLevel >=100)
        {
            GoGetItem();
        }
    }
}
