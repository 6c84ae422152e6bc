/*
 * Achievement 5 gives music entry 2 (type 0) when BSInstance.GetBallLevelMax reaches 60.
 */
using UnityEngine;

public class Achievement5 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 5;

        GetedType = 0;
        Item = 2;
        ImageIndex = 1;
    }

    public override void Checking()
    {
        if (GSInstance.BSInstance.GetBallLevelMax() >= 60)
        {
            GoGetItem();
        }
    }
}
