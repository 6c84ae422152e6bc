/*
 * Achievement 14 gives background entry 8 when Player.GetBallCount, the number of true ball flags,
 * reaches 15.
 */
using UnityEngine;

public class Achievement14 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 14;

        GetedType = 1;
        Item = 8;
        ImageIndex = 3;
    }

    public override void Checking()
    {
        if (GSInstance.Player.GetBallCount() >= 15)
        {
            GoGetItem();
        }
    }
}
