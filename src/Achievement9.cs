/*
 * Achievement 9 gives music entry 4 (type 0) when CSInstance.GetCrystalLevelMax reaches 60.
 */
using UnityEngine;

public class Achievement9 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 9;

        GetedType = 0;
        Item = 4;
        ImageIndex = 2;
    }

    public override void Checking()
    {
        if (GSInstance.CSInstance.GetCrystalLevelMax() >= 60)
        {
            GoGetItem();
        }
    }
}
