/*
 * Achievement 11 gives music entry 5 (type 0) when the highest crystal level from CSInstance
 * reaches 150.
 */
using UnityEngine;

public class Achievement11 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 11;

        GetedType = 0;
        Item = 5;
        ImageIndex = 2;
    }

    public override void Checking()
    {
        if (GSInstance.CSInstance.GetCrystalLevelMax() >= 150)
        {
            GoGetItem();
        }
    }
}
