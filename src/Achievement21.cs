/*
 * Achievement 21 gives background entry 11 (type 1) when the level stored in crystal record 17
 * reaches 50.
 */
using UnityEngine;

public class Achievement21 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 21;

        GetedType = 1;
        Item = 11;
        ImageIndex = 6;
    }

    public override void Checking()
    {
        int ACrystalLevel = GSInstance.CSInstance.PlayerCrystalData[17].CrystalLevel;      

        if (ACrystalLevel >=50)
        {
            GoGetItem();
        }
    }
}
