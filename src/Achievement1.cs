/*
 * Achievement 1 gives ball 10 (type 2) through GoGetItem once Checking sees PlayerLevel of at
 * least 10.
 */
using UnityEngine;

public class Achievement1 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 1;

        GetedType = 2;
        Item = 10;
        ImageIndex = 0;
    }

    public override void Checking()
    {
        if (GSInstance.Player.PlayerLevel >= 10)
        {
            GoGetItem();
        }
    }
}
