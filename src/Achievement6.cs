/*
 * Achievement 6 gives background entry 3 (type 1) when BSInstance.GetBallLevelMax reaches 100.
 */
using UnityEngine;

public class Achievement6 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 6;

        GetedType = 1;
        Item = 3;
        ImageIndex = 1;
    }

    public override void Checking()
    {
        if (GSInstance.BSInstance.GetBallLevelMax() >= 100)
        {
            GoGetItem();
        }
    }
}
