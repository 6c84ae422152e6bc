/*
 * Achievement 7 gives music entry 3 (type 0) when BSInstance.GetBallLevelMax reaches 150.
 */
using UnityEngine;

public class Achievement7 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 7;

        GetedType = 0;
        Item = 3;
        ImageIndex = 1;
    }

    public override void Checking()
    {
        if (GSInstance.BSInstance.GetBallLevelMax() >= 150)
        {
            GoGetItem();
        }
    }
}
