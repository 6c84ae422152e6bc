/*
 * Achievement 3 gives background entry 1 (type 1) once Checking sees PlayerLevel of at least 100.
 */
using UnityEngine;

public class Achievement3 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 3;

        GetedType = 1;
        Item = 1;
        ImageIndex = 0;
    }

    public override void Checking()
    {
        if (GSInstance.Player.PlayerLevel >= 100)
        {
            GoGetItem();
        }
    }
}
