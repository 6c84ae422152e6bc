/*
 * Achievement 15 gives background entry 9 at 20 usable balls, which is every entry of the 20-entry
 * list from Players.Reset.
 */
using UnityEngine;

public class Achievement15 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 15;

        GetedType = 1;
        Item = 9;
        ImageIndex = 3;
    }

    public override void Checking()
    {
        if (GSInstance.Player.GetBallCount() >= 20)
        {
            GoGetItem();
        }
    }
}
