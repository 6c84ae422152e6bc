/*
 * Achievement 13 gives background entry 7 when Player.GetBallCount, the number of true ball flags,
 * reaches 10.
 */
using UnityEngine;

public class Achievement13 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 13;

        GetedType = 1;
        Item = 7;
        ImageIndex = 3;
    }

    public override void Checking()
    {
        if (GSInstance.Player.GetBallCount() >= 10)
        {
            GoGetItem();
        }
    }
}
