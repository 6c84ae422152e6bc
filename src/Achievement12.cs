/*
 * Achievement 12 gives background entry 6 when Player.GetBallCount, the number of true ball flags,
 * reaches 4.
 */
using UnityEngine;

public class Achievement12 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 12;

        GetedType = 1;
        Item = 6;
        ImageIndex = 3;
    }

    public override void Checking()
    {
        if (GSInstance.Player.GetBallCount() >= 4)
        {
            GoGetItem();
        }
    }
}
