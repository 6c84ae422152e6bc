/*
 * Achievement 8 gives background entry 4 (type 1) when CSInstance.GetCrystalLevelMax reaches 20.
 */
using UnityEngine;

public class Achievement8 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 8;

        GetedType = 1;
        Item = 4;
        ImageIndex = 2;
    }

    public override void Checking()
    {
        if (GSInstance.CSInstance.GetCrystalLevelMax() >= 20)
        {
            GoGetItem();
        }
    }
}
