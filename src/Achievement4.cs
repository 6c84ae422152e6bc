/*
 * Achievement 4 gives background entry 2 (type 1) when BSInstance.GetBallLevelMax reaches 20.
 */
using UnityEngine;

public class Achievement4 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 4;

        GetedType = 1;
        Item = 2;
        ImageIndex = 1;
    }

    public override void Checking()
    {
        if (GSInstance.BSInstance.GetBallLevelMax() >= 20)
        {
            GoGetItem();
        }
    }
}
