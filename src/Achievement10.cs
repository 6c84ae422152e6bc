/*
 * Achievement 10 gives background entry 5 (type 1) when the highest crystal level from CSInstance
 * reaches 100.
 */
using UnityEngine;

public class Achievement10 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 10;

        GetedType = 1;
        Item = 5;
        ImageIndex = 2;
    }

    public override void Checking()
    {
        if (GSInstance.CSInstance.GetCrystalLevelMax() >= 100)
        {
            GoGetItem();
        }
    }
}
